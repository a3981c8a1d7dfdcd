/*
 * Keeps game balance rows in a dictionary keyed by their id and exposes many of them as public
 * fields that are filled in after a load. load stores each row through save, then looks up each
 * named field by an id string that is the same as the field's name. save, Delete and clear all set
 * the cached list to null, and fill rebuilds that list only when it is next asked for. The lookups
 * by value or description scan every row and return the first match in dictionary enumeration
 * order. The public fields hold references to row objects, so they do not follow later changes to
 * the dictionary until load runs again.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using DB;
namespace DB
{
	/// <summary>
	/// In-memory table of Cgame_balance rows keyed by id. It offers lookup by id, by value and by
	/// description, plus a list view of all rows that is built once and reused until something
	/// changes.
	/// </summary>
	public class Cgame_balanceDAO
	{
		/// <summary>
		/// The primary store, one row per id. save writes through the indexer, so when two rows
		/// share an id the one saved last replaces the earlier one instead of raising an error.
		/// </summary>
		private Dictionary<string, Cgame_balance> datos;
		/// <summary>
		/// Cached snapshot of datos.Values that fill builds. A null here means the cache is stale;
		/// save, Delete and clear reset it to null so the next fill rebuilds it.
		/// </summary>
		private List<Cgame_balance> listaDatos = null;
		/// <summary>
		/// A compile-time constant, so its value is copied into any code that reads it.
		/// </summary>
		public const bool isReadOnly = true;

		/// <summary>
		/// Each of these fields is set by load from the row whose id is the same as the field name.
		/// Before load, or when the loaded table has no row with that id, the field is null, so
		/// callers have to check for null before reading the row.
		/// </summary>
		public Cgame_balance gb_needs_reduction_time_happiness;
		public Cgame_balance gb_needs_reduction_time_hunger;
		public Cgame_balance gb_needs_reduction_time_hygiene;
		public Cgame_balance gb_needs_reduction_time_bladder;
		public Cgame_balance gb_needs_reduction_time_fatigue;
		public Cgame_balance gb_needs_reduction_hunger_match;
		public Cgame_balance gb_needs_adds_happiness_duels;
		public Cgame_balance gb_needs_adds_happiness_duels_win;
		public Cgame_balance gb_needs_adds_happiness_pet;
		public Cgame_balance gb_needs_happiness_salute;
		public Cgame_balance gb_needs_adds_fatigue_sleep;
		public Cgame_balance gb_needs_adds_hygiene_minigame;
		public Cgame_balance gb_needs_adds_bladder_minigame;
		public Cgame_balance gb_needs_fatigue_max;
		public Cgame_balance gb_needs_fatigue_min_bladder;
		public Cgame_balance gb_needs_fatigue_max_bladder;
		public Cgame_balance gb_needs_hygiene_dirty;
		public Cgame_balance gb_needs_hygiene_bad_smell;
		public Cgame_balance gb_experience_base;
		public Cgame_balance gb_experience_exponent;
		public Cgame_balance gb_experience_multiplier;
		public Cgame_balance gb_experience_total_actions;
		public Cgame_balance gb_experience_actions_multiplier;
		public Cgame_balance gb_experience_actions_exponent;
		public Cgame_balance gb_experience_legend_total_actions;
		public Cgame_balance gb_experience_legend_actions_multiplier;
		public Cgame_balance gb_experience_legend_actions_exponent;
		public Cgame_balance gb_inventory_init;
		public Cgame_balance gb_inventory_total;
		public Cgame_balance gb_inventory_acum;
		public Cgame_balance gb_bladder_reward;
		public Cgame_balance gb_happiness_reward;
		public Cgame_balance gb_hygiene_reward;
		public Cgame_balance gb_fatigue_reward;
		public Cgame_balance gb_hunger_reward;
		public Cgame_balance gb_needs_min_reward;
		public Cgame_balance gb_resale_food;
		public Cgame_balance gb_resale_common;
		public Cgame_balance gb_resale_rare;
		public Cgame_balance gb_resale_epic;
		public Cgame_balance gb_resale_legend;
		public Cgame_balance gb_hmoney_common;
		public Cgame_balance gb_hmoney_rare;
		public Cgame_balance gb_hmoney_epic;
		public Cgame_balance gb_hmoney_legend;
		public Cgame_balance gb_socialranking_like_reward;
		public Cgame_balance gb_socialranking_like_day;
		public Cgame_balance gb_socialranking_num_follow_evo1;
		public Cgame_balance gb_socialranking_num_follow_evo2;
		public Cgame_balance gb_socialranking_num_follow_evo3;
		public Cgame_balance gb_socialranking_num_follow_evo4;
		public Cgame_balance gb_socialranking_num_follow_evo5;
		public Cgame_balance gb_socialranking_followers_soft;
		public Cgame_balance gb_socialranking_factor_anterior;
		public Cgame_balance gb_pvpranking_list_num;
		public Cgame_balance gb_map_grindtime_min;
		public Cgame_balance gb_map_grindtime_max;
		public Cgame_balance gb_map_quantity;
		public Cgame_balance gb_card_deck_limit_elixir;
		public Cgame_balance gb_card_deck_limit_cards;
		public Cgame_balance gb_card_common_max_level;
		public Cgame_balance gb_card_rare_max_level;
		public Cgame_balance gb_card_epic_max_level;
		public Cgame_balance gb_card_legend_max_level;
		public Cgame_balance gb_card_common_upgrade;
		public Cgame_balance gb_card_rare_upgrade;
		public Cgame_balance gb_card_epic_upgrade;
		public Cgame_balance gb_card_legend_upgrade;
		public Cgame_balance gb_duel_extra_time;
		public Cgame_balance gb_duel_low_life;
		public Cgame_balance gb_duel_turn_time;
		public Cgame_balance gb_duel_start_elixir;
		public Cgame_balance gb_duel_max_elixir;
		public Cgame_balance gb_duel_rounds;
		public Cgame_balance gb_duel_turn_elixir;
		public Cgame_balance gb_duel_rounds_ending;
		public Cgame_balance gb_duel_turn_elixir_ending;
		public Cgame_balance gb_duel_friend_wait;
		public Cgame_balance gb_level_cap;
		public Cgame_balance gb_evolve_2;
		public Cgame_balance gb_evolve_3;
		public Cgame_balance gb_evolve_4;
		public Cgame_balance gb_evolve_5;
		public Cgame_balance gb_evolve_2_base_health;
		public Cgame_balance gb_evolve_3_base_health;
		public Cgame_balance gb_evolve_4_base_health;
		public Cgame_balance gb_evolve_5_base_health;
		public Cgame_balance gb_base_soft;
		public Cgame_balance gb_base_hard;
		public Cgame_balance gb_experience_win_match;
		public Cgame_balance gb_experience_lose_match;
		public Cgame_balance gb_ranking_tier_1;
		public Cgame_balance gb_ranking_tier_2;
		public Cgame_balance gb_ranking_tier_3;
		public Cgame_balance gb_ranking_tier_4;
		public Cgame_balance gb_ranking_tier_5;
		public Cgame_balance gb_wellness_speed;
		public Cgame_balance gb_proactivity_anim_poor;
		public Cgame_balance gb_proactivity_anim_med;
		public Cgame_balance gb_proactivity_anim_full;
		public Cgame_balance gb_max_num_actions_allowed;
		public Cgame_balance gb_chest_shop_upgrade_chestlevel1;
		public Cgame_balance gb_chest_shop_upgrade_chestlevel2;
		public Cgame_balance gb_chest_shop_upgrade_chestlevel3;
		public Cgame_balance gb_needs_indicator_yellow;
		public Cgame_balance gb_needs_indicator_red;
		public Cgame_balance gb_ranking_div_tier_1;
		public Cgame_balance gb_ranking_div_tier_2;
		public Cgame_balance gb_ranking_div_tier_3;
		public Cgame_balance gb_ranking_div_tier_4;
		public Cgame_balance gb_ranking_div_tier_5;
		public Cgame_balance gb_ranking_factor_tier_1;
		public Cgame_balance gb_ranking_factor_tier_2;
		public Cgame_balance gb_ranking_factor_tier_3;
		public Cgame_balance gb_ranking_factor_tier_4;
		public Cgame_balance gb_ranking_factor_tier_5;
		public Cgame_balance gb_ranking_min_elo;
		public Cgame_balance gb_ranking_max_elo;
		public Cgame_balance gb_card_common_resale;
		public Cgame_balance gb_card_rare_max_resale;
		public Cgame_balance gb_card_epic_max_resale;
		public Cgame_balance gb_card_legend_max_resale;
		public Cgame_balance gb_card_drop_collected;
		public Cgame_balance gb_card_drop_collected_plus;
		public Cgame_balance gb_card_drop_variety_chest_1;
		public Cgame_balance gb_card_drop_variety_chest_2;
		public Cgame_balance gb_card_drop_variety_chest_3;
		public Cgame_balance gb_card_drop_variety_chest_4;
		public Cgame_balance gb_card_drop_variety_chest_5;
		public Cgame_balance gb_card_drop_variety_chest_6;
		public Cgame_balance gb_card_drop_variety_chest_7;
		public Cgame_balance gb_card_drop_variety_chest_8;
		public Cgame_balance gb_card_drop_variety_chest_9;
		public Cgame_balance gb_card_drop_variety_chest_10;
		public Cgame_balance gb_soft_to_hard;
		/// <summary>
		/// These video ad fields have no gb_ prefix, but load still looks them up by an id
		/// identical to the field name.
		/// </summary>
		public Cgame_balance videoads_max_videos_per_time_period;
		public Cgame_balance videoads_time_period_minutes;
		public Cgame_balance videoads_chest_loot_id;
		public Cgame_balance gb_proactivity_alert;
		public Cgame_balance gb_videoadd_blockedneed_duration;
		public Cgame_balance gb_videoadd_blockedneed_time_available;
		public Cgame_balance gb_videoadd_hard_money;
		public Cgame_balance gb_videoadd_soft_money;
		public Cgame_balance gb_videoadd_hard_chance;
		public Cgame_balance gb_videoadd_fatigue_hours;
		public Cgame_balance gb_videoadd_time_next_reward;
		public Cgame_balance gb_videoadd_time_reward_avaible;
		public Cgame_balance gb_videoadd_blockedneed_numvideos;
		public Cgame_balance gb_videoadd_sleep_numvideos;
		public Cgame_balance gb_videoadd_hard_money_give;
		public Cgame_balance gb_videoadd_hard_numvideos;
		public Cgame_balance gb_videoadd_soft_lowmoney;
		public Cgame_balance gb_videoadd_soft_numvideos;
		public Cgame_balance gb_early_unlock;
		public Cgame_balance gb_early_slot_unlock;
		public Cgame_balance gb_season_duration;
		public Cgame_balance gb_popup_daily_offer_time;
		public Cgame_balance gb_review_popup_time;
		public Cgame_balance gb_daily_offer_level_6;
		public Cgame_balance gb_daily_offer_level_12;
		public Cgame_balance gb_daily_offer_level_20;
		public Cgame_balance gb_daily_offer_new;
		public Cgame_balance gb_travel_price;
		public Cgame_balance gb_travel_reward_chance;
		public Cgame_balance gb_travel_sleep;
		public Cgame_balance gb_travel_like_reward;
		public Cgame_balance gb_travel_like_count;
		public Cgame_balance gb_travel_star_per_like;
		public Cgame_balance gb_travel_star_per_visit;
		public Cgame_balance gb_travel_star_per_like_it;
		/// <summary>
		/// Like the others, this field is resolved by its exact name, so the loaded table needs a
		/// row with this id or the field stays null.
		/// </summary>
		public Cgame_balance feat_friend_duels_enabled;
		public Cgame_balance gb_minigame_sleep;

		int au = 1;
		/// <summary>
		/// Starts with an empty dictionary and a null cache, so a fill before any load returns an
		/// empty list, not null.
		/// </summary>
		public Cgame_balanceDAO()
		{
			datos = new Dictionary<string, Cgame_balance>();
		}
		/// <summary>
		/// Empties the rows and drops the cached list, but the public named fields are left alone.
		/// They keep pointing at the old row objects until the next load assigns them again.
		/// </summary>
		public void clear()
		{
			datos.Clear ();
			listaDatos = null;
		}		
		/// <summary>
		/// Merges a table into the store and then resolves every named field against the whole
		/// store. This includes rows kept from earlier loads if clear was not called first.
		/// </summary>
		public void load(List<Cgame_balance> tabla)
		{
			// A null table returns at once, before any field is touched, so the named fields keep
			// whatever an earlier load gave them.
			if (tabla == null) {
				return;
			}
			// Rows are saved before any field lookup because getByid reads only datos. If two rows
			// share an id, the later one in the table wins. For example, two "gb_duel_rounds" rows
			// leave the second in the store and in gb_duel_rounds.
			foreach (var o in tabla) {
				save (o);
			}
			// Each of these lines is an independent lookup that gives null on a miss. Loading a
			// table that holds only "gb_level_cap" and "gb_base_soft" sets just those two fields
			// and leaves every other named field null.
			gb_needs_reduction_time_happiness = getByid("gb_needs_reduction_time_happiness");
			gb_needs_reduction_time_hunger = getByid("gb_needs_reduction_time_hunger");
			gb_needs_reduction_time_hygiene = getByid("gb_needs_reduction_time_hygiene");
			gb_needs_reduction_time_bladder = getByid("gb_needs_reduction_time_bladder");
			gb_needs_reduction_time_fatigue = getByid("gb_needs_reduction_time_fatigue");
			gb_needs_reduction_hunger_match = getByid("gb_needs_reduction_hunger_match");
			gb_needs_adds_happiness_duels = getByid("gb_needs_adds_happiness_duels");
			gb_needs_adds_happiness_duels_win = getByid("gb_needs_adds_happiness_duels_win");
			gb_needs_adds_happiness_pet = getByid("gb_needs_adds_happiness_pet");
			gb_needs_happiness_salute = getByid("gb_needs_happiness_salute");
			gb_needs_adds_fatigue_sleep = getByid("gb_needs_adds_fatigue_sleep");
			gb_needs_adds_hygiene_minigame = getByid("gb_needs_adds_hygiene_minigame");
			gb_needs_adds_bladder_minigame = getByid("gb_needs_adds_bladder_minigame");
			gb_needs_fatigue_max = getByid("gb_needs_fatigue_max");
			gb_needs_fatigue_min_bladder = getByid("gb_needs_fatigue_min_bladder");
			gb_needs_fatigue_max_bladder = getByid("gb_needs_fatigue_max_bladder");
			gb_needs_hygiene_dirty = getByid("gb_needs_hygiene_dirty");
			gb_needs_hygiene_bad_smell = getByid("gb_needs_hygiene_bad_smell");
			gb_experience_base = getByid("gb_experience_base");
			gb_experience_exponent = getByid("gb_experience_exponent");
			gb_experience_multiplier = getByid("gb_experience_multiplier");
			gb_experience_total_actions = getByid("gb_experience_total_actions");
			gb_experience_actions_multiplier = getByid("gb_experience_actions_multiplier");
			gb_experience_actions_exponent = getByid("gb_experience_actions_exponent");
			gb_experience_legend_total_actions = getByid("gb_experience_legend_total_actions");
			gb_experience_legend_actions_multiplier = getByid("gb_experience_legend_actions_multiplier");
			gb_experience_legend_actions_exponent = getByid("gb_experience_legend_actions_exponent");
			gb_inventory_init = getByid("gb_inventory_init");
			gb_inventory_total = getByid("gb_inventory_total");
			gb_inventory_acum = getByid("gb_inventory_acum");
			gb_bladder_reward = getByid("gb_bladder_reward");
			gb_happiness_reward = getByid("gb_happiness_reward");
			gb_hygiene_reward = getByid("gb_hygiene_reward");
			gb_fatigue_reward = getByid("gb_fatigue_reward");
			gb_hunger_reward = getByid("gb_hunger_reward");
			gb_needs_min_reward = getByid("gb_needs_min_reward");
			gb_resale_food = getByid("gb_resale_food");
			gb_resale_common = getByid("gb_resale_common");
			gb_resale_rare = getByid("gb_resale_rare");
			gb_resale_epic = getByid("gb_resale_epic");
			gb_resale_legend = getByid("gb_resale_legend");
			gb_hmoney_common = getByid("gb_hmoney_common");
			gb_hmoney_rare = getByid("gb_hmoney_rare");
			gb_hmoney_epic = getByid("gb_hmoney_epic");
			gb_hmoney_legend = getByid("gb_hmoney_legend");
			gb_socialranking_like_reward = getByid("gb_socialranking_like_reward");
			gb_socialranking_like_day = getByid("gb_socialranking_like_day");
			gb_socialranking_num_follow_evo1 = getByid("gb_socialranking_num_follow_evo1");
			gb_socialranking_num_follow_evo2 = getByid("gb_socialranking_num_follow_evo2");
			gb_socialranking_num_follow_evo3 = getByid("gb_socialranking_num_follow_evo3");
			gb_socialranking_num_follow_evo4 = getByid("gb_socialranking_num_follow_evo4");
			gb_socialranking_num_follow_evo5 = getByid("gb_socialranking_num_follow_evo5");
			gb_socialranking_followers_soft = getByid("gb_socialranking_followers_soft");
			gb_socialranking_factor_anterior = getByid("gb_socialranking_factor_anterior");
			gb_pvpranking_list_num = getByid("gb_pvpranking_list_num");
			gb_map_grindtime_min = getByid("gb_map_grindtime_min");
			gb_map_grindtime_max = getByid("gb_map_grindtime_max");
			gb_map_quantity = getByid("gb_map_quantity");
			gb_card_deck_limit_elixir = getByid("gb_card_deck_limit_elixir");
			gb_card_deck_limit_cards = getByid("gb_card_deck_limit_cards");
			gb_card_common_max_level = getByid("gb_card_common_max_level");
			gb_card_rare_max_level = getByid("gb_card_rare_max_level");
			gb_card_epic_max_level = getByid("gb_card_epic_max_level");
			gb_card_legend_max_level = getByid("gb_card_legend_max_level");
			gb_card_common_upgrade = getByid("gb_card_common_upgrade");
			gb_card_rare_upgrade = getByid("gb_card_rare_upgrade");
			gb_card_epic_upgrade = getByid("gb_card_epic_upgrade");
			gb_card_legend_upgrade = getByid("gb_card_legend_upgrade");
			gb_duel_extra_time = getByid("gb_duel_extra_time");
			gb_duel_low_life = getByid("gb_duel_low_life");
			gb_duel_turn_time = getByid("gb_duel_turn_time");
			gb_duel_start_elixir = getByid("gb_duel_start_elixir");
			gb_duel_max_elixir = getByid("gb_duel_max_elixir");
			gb_duel_rounds = getByid("gb_duel_rounds");
			gb_duel_turn_elixir = getByid("gb_duel_turn_elixir");
			gb_duel_rounds_ending = getByid("gb_duel_rounds_ending");
			gb_duel_turn_elixir_ending = getByid("gb_duel_turn_elixir_ending");
			gb_duel_friend_wait = getByid("gb_duel_friend_wait");
			gb_level_cap = getByid("gb_level_cap");
			gb_evolve_2 = getByid("gb_evolve_2");
			gb_evolve_3 = getByid("gb_evolve_3");
			gb_evolve_4 = getByid("gb_evolve_4");
			gb_evolve_5 = getByid("gb_evolve_5");
			gb_evolve_2_base_health = getByid("gb_evolve_2_base_health");
			gb_evolve_3_base_health = getByid("gb_evolve_3_base_health");
			gb_evolve_4_base_health = getByid("gb_evolve_4_base_health");
			gb_evolve_5_base_health = getByid("gb_evolve_5_base_health");
			gb_base_soft = getByid("gb_base_soft");
			gb_base_hard = getByid("gb_base_hard");
			gb_experience_win_match = getByid("gb_experience_win_match");
			gb_experience_lose_match = getByid("gb_experience_lose_match");
			gb_ranking_tier_1 = getByid("gb_ranking_tier_1");
			gb_ranking_tier_2 = getByid("gb_ranking_tier_2");
			gb_ranking_tier_3 = getByid("gb_ranking_tier_3");
			gb_ranking_tier_4 = getByid("gb_ranking_tier_4");
			gb_ranking_tier_5 = getByid("gb_ranking_tier_5");
			gb_wellness_speed = getByid("gb_wellness_speed");
			gb_proactivity_anim_poor = getByid("gb_proactivity_anim_poor");
			gb_proactivity_anim_med = getByid("gb_proactivity_anim_med");
			gb_proactivity_anim_full = getByid("gb_proactivity_anim_full");
			gb_max_num_actions_allowed = getByid("gb_max_num_actions_allowed");
			gb_chest_shop_upgrade_chestlevel1 = getByid("gb_chest_shop_upgrade_chestlevel1");
			gb_chest_shop_upgrade_chestlevel2 = getByid("gb_chest_shop_upgrade_chestlevel2");
			gb_chest_shop_upgrade_chestlevel3 = getByid("gb_chest_shop_upgrade_chestlevel3");
			gb_needs_indicator_yellow = getByid("gb_needs_indicator_yellow");
			gb_needs_indicator_red = getByid("gb_needs_indicator_red");
			gb_ranking_div_tier_1 = getByid("gb_ranking_div_tier_1");
			gb_ranking_div_tier_2 = getByid("gb_ranking_div_tier_2");
			gb_ranking_div_tier_3 = getByid("gb_ranking_div_tier_3");
			gb_ranking_div_tier_4 = getByid("gb_ranking_div_tier_4");
			gb_ranking_div_tier_5 = getByid("gb_ranking_div_tier_5");
			gb_ranking_factor_tier_1 = getByid("gb_ranking_factor_tier_1");
			gb_ranking_factor_tier_2 = getByid("gb_ranking_factor_tier_2");
			gb_ranking_factor_tier_3 = getByid("gb_ranking_factor_tier_3");
			gb_ranking_factor_tier_4 = getByid("gb_ranking_factor_tier_4");
			gb_ranking_factor_tier_5 = getByid("gb_ranking_factor_tier_5");
			gb_ranking_min_elo = getByid("gb_ranking_min_elo");
			gb_ranking_max_elo = getByid("gb_ranking_max_elo");
			gb_card_common_resale = getByid("gb_card_common_resale");
			gb_card_rare_max_resale = getByid("gb_card_rare_max_resale");
			gb_card_epic_max_resale = getByid("gb_card_epic_max_resale");
			gb_card_legend_max_resale = getByid("gb_card_legend_max_resale");
			gb_card_drop_collected = getByid("gb_card_drop_collected");
			gb_card_drop_collected_plus = getByid("gb_card_drop_collected_plus");
			gb_card_drop_variety_chest_1 = getByid("gb_card_drop_variety_chest_1");
			gb_card_drop_variety_chest_2 = getByid("gb_card_drop_variety_chest_2");
			gb_card_drop_variety_chest_3 = getByid("gb_card_drop_variety_chest_3");
			gb_card_drop_variety_chest_4 = getByid("gb_card_drop_variety_chest_4");
			gb_card_drop_variety_chest_5 = getByid("gb_card_drop_variety_chest_5");
			gb_card_drop_variety_chest_6 = getByid("gb_card_drop_variety_chest_6");
			gb_card_drop_variety_chest_7 = getByid("gb_card_drop_variety_chest_7");
			gb_card_drop_variety_chest_8 = getByid("gb_card_drop_variety_chest_8");
			gb_card_drop_variety_chest_9 = getByid("gb_card_drop_variety_chest_9");
			gb_card_drop_variety_chest_10 = getByid("gb_card_drop_variety_chest_10");
			gb_soft_to_hard = getByid("gb_soft_to_hard");
			// These ids carry a videoads_ prefix instead of gb_, so a row added under a gb_ style
			// name would not reach these fields.
			videoads_max_videos_per_time_period = getByid("videoads_max_videos_per_time_period");
			videoads_time_period_minutes = getByid("videoads_time_period_minutes");
			videoads_chest_loot_id = getByid("videoads_chest_loot_id");
			gb_proactivity_alert = getByid("gb_proactivity_alert");
			gb_videoadd_blockedneed_duration = getByid("gb_videoadd_blockedneed_duration");
			gb_videoadd_blockedneed_time_available = getByid("gb_videoadd_blockedneed_time_available");
			gb_videoadd_hard_money = getByid("gb_videoadd_hard_money");
			gb_videoadd_soft_money = getByid("gb_videoadd_soft_money");
			gb_videoadd_hard_chance = getByid("gb_videoadd_hard_chance");
			gb_videoadd_fatigue_hours = getByid("gb_videoadd_fatigue_hours");
			gb_videoadd_time_next_reward = getByid("gb_videoadd_time_next_reward");
			gb_videoadd_time_reward_avaible = getByid("gb_videoadd_time_reward_avaible");
			gb_videoadd_blockedneed_numvideos = getByid("gb_videoadd_blockedneed_numvideos");
			gb_videoadd_sleep_numvideos = getByid("gb_videoadd_sleep_numvideos");
			gb_videoadd_hard_money_give = getByid("gb_videoadd_hard_money_give");
			gb_videoadd_hard_numvideos = getByid("gb_videoadd_hard_numvideos");
			gb_videoadd_soft_lowmoney = getByid("gb_videoadd_soft_lowmoney");
			gb_videoadd_soft_numvideos = getByid("gb_videoadd_soft_numvideos");
			gb_early_unlock = getByid("gb_early_unlock");
			gb_early_slot_unlock = getByid("gb_early_slot_unlock");
			gb_season_duration = getByid("gb_season_duration");
			gb_popup_daily_offer_time = getByid("gb_popup_daily_offer_time");
			gb_review_popup_time = getByid("gb_review_popup_time");
			gb_daily_offer_level_6 = getByid("gb_daily_offer_level_6");
			gb_daily_offer_level_12 = getByid("gb_daily_offer_level_12");
			gb_daily_offer_level_20 = getByid("gb_daily_offer_level_20");
			gb_daily_offer_new = getByid("gb_daily_offer_new");
			gb_travel_price = getByid("gb_travel_price");
			gb_travel_reward_chance = getByid("gb_travel_reward_chance");
			gb_travel_sleep = getByid("gb_travel_sleep");
			gb_travel_like_reward = getByid("gb_travel_like_reward");
			gb_travel_like_count = getByid("gb_travel_like_count");
			gb_travel_star_per_like = getByid("gb_travel_star_per_like");
			gb_travel_star_per_visit = getByid("gb_travel_star_per_visit");
			gb_travel_star_per_like_it = getByid("gb_travel_star_per_like_it");
			// The lookup uses the exact string shown, so renaming the row id in the data leaves
			// this field null.
			feat_friend_duels_enabled = getByid("feat_friend_duels_enabled");
			// This is the last named lookup. A new balance value needs its own field, plus a
			// matching line here, before it can be read as a field.
			gb_minigame_sleep = getByid("gb_minigame_sleep");
		}

		void autoincrement(Cgame_balance o)
		{
		}
		/// <summary>
		/// Stores or replaces the row under o.id and makes the cached list stale. A null o fails
		/// when o.id is read. A null id is rejected by the dictionary indexer with
		/// ArgumentNullException.
		/// </summary>
		public void save(Cgame_balance o)
		{
			autoincrement (o);
			datos[o.id] = o;
			// Dropping the cache means the next fill sees this row. A list returned by an earlier
			// fill is a separate object and still shows the old contents.
			listaDatos = null;
		}
		/// <summary>
		/// Removes by id, not by object identity, so a different object with the same id removes
		/// the stored row. Returns false, and leaves the cache as it is, when the id is absent.
		/// Named fields that point at the removed row keep that reference.
		/// </summary>
		public bool Delete(Cgame_balance o)
		{
			// ContainsKey and Remove each look up the id, and only the true branch makes the cache
			// stale, so a failed delete leaves the cached list in place.
			if (datos.ContainsKey(o.id)) {
				datos.Remove(o.id);
				listaDatos = null;
				return true;
			}
			return false;
		}
		/// <summary>
		/// Returns the row stored under _pk, or null when there is none. A null _pk is rejected by
		/// the dictionary with ArgumentNullException, not returned as null.
		/// </summary>
		public Cgame_balance getByid(string _pk)
		{
			Cgame_balance o = null;
			// TryGetValue sets o to null on a miss, so the bool it returns is not needed here.
			datos.TryGetValue(_pk,out o);
			return o;
		}		
		/// <summary>
		/// Returns the cached list, building it from datos.Values the first time or after a change.
		/// Repeated calls give back the same list instance, so adding or removing items in it
		/// changes what later callers get, but not datos.
		/// </summary>
		public List<Cgame_balance> fill()
		{
			if (listaDatos == null) {
				// ToList copies the current values into a new list, whose order follows dictionary
				// enumeration.
				listaDatos = datos.Values.ToList ();
			}
			return listaDatos;
		}
		/// <summary>
		/// Scans every row in turn and returns the first whose value equals _value, or null when
		/// none does. The order is dictionary enumeration order, so when several rows share a value
		/// the code does not define which one is returned; use fillByvalue to get all of them.
		/// </summary>
		public Cgame_balance getByvalue(int _value)
		{
			foreach (KeyValuePair<string, Cgame_balance> kvp in datos)
			{
				// The cost is linear in the number of rows on every call, because there is no
				// index by value.
				if (kvp.Value.value == _value) {
					return kvp.Value;
				}
			}
			return null;
		}
		/// <summary>
		/// Scans all rows and returns the first whose description equals _description, or null if
		/// none match. With several matches, which one is returned depends on dictionary
		/// enumeration order.
		/// </summary>
		public Cgame_balance getBydescription(string _description)
		{
			foreach (KeyValuePair<string, Cgame_balance> kvp in datos)
			{
				// The == comparison against the string argument is exact, so case and surrounding
				// spaces must match.
				if (kvp.Value.description == _description) {
					return kvp.Value;
				}
			}
			return null;
		}		
		/// <summary>
		/// Collects every row whose value equals _value into a new list on each call. When nothing
		/// matches, the result is an empty list, never null.
		/// </summary>
		public List<Cgame_balance> fillByvalue(int _value)
		{
			List<Cgame_balance> list = new List<Cgame_balance>();
			// The results come out in dictionary enumeration order. The caller owns the returned
			// list, and changing it does not affect the store or the cache.
			foreach (KeyValuePair<string, Cgame_balance> kvp in datos) {
				if (kvp.Value.value == _value) {
					list.Add (kvp.Value);
				}
			}
			return list;
		}
		/// <summary>
		/// Same collect-all scan as fillByvalue, matching on description instead. It returns a
		/// fresh, possibly empty list, in enumeration order.
		/// </summary>
		public List<Cgame_balance> fillBydescription(string _description)
		{
			List<Cgame_balance> list = new List<Cgame_balance>();
			foreach (KeyValuePair<string, Cgame_balance> kvp in datos) {
				// The same exact string comparison as getBydescription, so both methods agree on
				// which rows match.
				if (kvp.Value.description == _description) {
					list.Add (kvp.Value);
				}
			}
			return list;
		}
				
		/// <summary>
		/// Static, so one flag is shared by every instance of this class, and clear does not reset
		/// it.
		/// </summary>
		public static bool blocked = false;
	}

}
