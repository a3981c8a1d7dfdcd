/*
 * Defines the enumerations shared by the game code for screens, rooms, stores, chests, characters,
 * cards, duels, tutorials, server requests, server result codes and stored account settings.
 * Members without an explicit value are numbered from 0 in declaration order, so inserting or
 * reordering one shifts every later number. Many enums instead fix their numbers explicitly.
 * Several start at 1 or put Undefined or None at -1, and that choice decides what an uninitialised
 * field of the type reads as. UnityEngine is imported, but no member here refers to it.
 */
using UnityEngine;

namespace TubiEnums 
{

	/// <summary>
	/// Explicit 0 to 4, so these numbers do not shift if members are reordered.
	/// </summary>
	public enum ParameterId
	{
		VALUE = 0,
		DURATIONTIME = 1,
		ITEMID = 2,
		HARDC = 3,
		SOFTC = 4
	}

	/// <summary>
	/// Implicitly numbered: playroom_floor is 0 and none is the last member, 24. A default
	/// DecoFamily value is therefore playroom_floor, not none.
	/// </summary>
	public enum DecoFamily
	{
		playroom_floor,
		playroom_wall,
		playroom_poster,
		playroom_table,
		playroom_decks,
		playroom_chest,
		bedroom_floor,
		bedroom_wall,
		bedroom_toy,
		bedroom_bed,
		bedroom_furniture,
		bedroom_alarm,
		kitchen_floor,
		kitchen_wall,
		kitchen_table,
		kitchen_microwave,
		kitchen_beertap,
		bathroom_rug,
		bathroom_floor,
		bathroom_wall,
		bathroom_toilet,
		shower,
		sleep_bedroom_wall,
		visit_chest,
		none

	}

	public enum StateChangeReason
	{
		ACTION,
		STORY_EVENT,
		RANDOM_EVENT
	}
	
	public enum DressFamily
	{
		Shoes,
		Pants,
		Torso,
		Hat,
		Glasses,
		EarAccessory
	}

	/// <summary>
	/// normal is 0, so an unset field reads as normal.
	/// </summary>
	public enum CardManagerState
	{
		normal,
		editmode
	}

	public enum CardViewMode
	{
		Big,
		Small,
		Info
	}

	public enum CardViewDirection
	{
		Normal,
		UpsideDown
	}

	/// <summary>
	/// Numbered 0 (Start) to 17 (Complete) in declaration order, so any numeric comparison of two
	/// steps follows the order listed.
	/// </summary>
	public enum CardTutorialSteps
	{
		Start,
		Intro,
		Intro2,
		objetivo,
		duelointro,
		dueloturno,
		duelocarril1,
		duelocarril2,
		duelocarril3,
		duelcombat1,
		duelcombat2,
		duelcombat3,
		duelfinal,
		duelfinal2,
		duelfinal3,
		duelfinal4,
		duelfinal5,
		Complete
	}
	
	/// <summary>
	/// NONE is 0, so an unset GUIType field reads as NONE. Every other screen's number comes from
	/// its position, so inserting a member renumbers all the screens after it.
	/// </summary>
	public enum GUIType
	{
		NONE,
		HUD,

		TUTORIALMESSAGE,
		DUELWAITING,
		CARDSDUELINTRO,
		KITCHEN,
		HOME,
		CONTEXTUAL,
		SHOWER,
		CARDSDUEL,
		ENDDUELREWARD,
		ENDDUELWIN,
		ENDDUELLOSE,
		ENDDUELDRAW,
		TUBIINFO,
		DUELCHAT,
		ANOTHERHOUSE,		
		SELECTTUBI,
		SPLASHSCREEN,
		ALERTTEXT,
		WARDROPE,
		INVENTORY,
		ROOMDESIGN,		
		MAP,
		MANAGETUBI,
		MANAGEINFOTUBI,
		SOCIALRANK,
		SOCIALTUBIINFO,
		CONFIRMPURCHASEHARD,
		CARDMANAGER,
		CARDINFO,
		DECKSELECTOR,
		CHESTLOOT,
		SETUPSCREEN,		
		PROACTIVITY,
		ALERTINPUT,
		TUBICARDINFO,
		STORE,
		IAPSSTOREALERTSOFT,
		IAPSSSTOREALERTCHEST,
		UPGRADELEVEL,
		ELORANK,
		ELORANKTIER,
		USERPROFILE,
		CONFIRMPURCHASEHARDUNLOCK,
		ALERTVIDEOADD,
		USERPROFILEEXTENDED,
		NOTIFICATION,
		CARDUPGRADE,
		BOCADILLOIDEA,
		PREDUEL,
		STOREALERTSALE,
		OFFERALERT,
		RATEAPP,
		SEASONREWARD,
		ADDFRIENDS,
		ALERTDUELFRIEND,
		PRESENT,
		VISITHOUSE,
		TUBIBOT,
		MINIGAMES
	}

	public enum AnimatorEventType{
		ENTER,
		EXIT,
		UPDATE
	}

	/// <summary>
	/// Undefined is -1, below every child index the store screen looks up, so it selects none.
	/// </summary>
	public enum StoreIAPsType{
		Undefined = -1,
		Offers,
		Hard,
		Soft
	}

	/// <summary>
	/// Undefined is -1 and InApps is 0, so default(StoreType) is InApps.
	/// </summary>
	public enum StoreType{
		Undefined = -1,
		InApps,
		ChestHall,
		Market
	}
	
	public enum Notificationtype{
		private_message,
		system_news,
		gift,
		friends
	}
	
	/// <summary>
	/// FOOD is 0 through VIDEOADGIFT 9, by position.
	/// </summary>
	public enum Itemtype
	{
		FOOD,
		MATERIAL,
		DECO,
		DRESS,
		SOFT,
		HARD,
		CHEST,
		VIDEOADCHEST,
		TUBISLOT,
		VIDEOADGIFT
	}

	public enum PlayerRewards
	{
		BLADDER,
		RINSE,
		FATIGUE,
		HAPPINESS,
		HUNGER
	}

	public enum ActionType
	{
		ADDHYGIENE,
		ADDBLADDER,
		ADDHAPPINESS,
		STARTSLEEP,
		STOPSLEEP,
		CONSUME,
		RINSE

	}

	/// <summary>
	/// Numbering starts at 1, so a default-initialised ChestState (0) matches no named state. Stored
	/// and synced as ints. Free and duel chests go ChestWaitingTime (timer) to ChestLocked (free to
	/// claim); a won chest goes ChestLocked, ChestOpening, WaitingToOpen (ready), Opened (collected).
	/// </summary>
	public enum ChestState
	{
		ChestWaitingTime = 1,
		ChestLocked = 2,
		ChestOpening = 3,
		WaitingToOpen = 4,
		Opened = 5
	}

	/// <summary>
	/// Numbered 1 to 16 with no gaps, so a value of 0 names no chest type.
	/// </summary>
	public enum ChestType{
		Free = 1 ,
		Duel = 2,
		Level1 = 3,
		Level2 = 4,
		Level3 = 5,
		Silver = 6,
		Gold = 7,
		Platinum = 8,
		VideoAdFree = 9,
		TutorialDuel = 10,
		Gift = 11,
		Competition1 = 12,
		Competition2 = 13,
		Competition3 = 14,
		Competition4 = 15,
		TutorialDuelEpic = 16
	}

	/// <summary>
	/// Any is 0, as in CharComplexion and CharStage, so an unset value of these types reads as Any.
	/// </summary>
	public enum CharSex{
		Any = 0,
		Male = 1,
		Female = 2,
		Unisex = 3
	}

	/// <summary>
	/// Value order does not follow declaration order: values jump from 6 to 12 and 14, then back to
	/// 7. The numbers 8 to 11, 13 and 15 are unused, and Empty is 1, so 0 names nothing. Find
	/// members by value, not by position.
	/// </summary>
	public enum CharType{
		Empty = 1,
		Rubius = 2,
		Vegetta = 3,
		Willyrex = 4,
		PaulaGonu = 5,
		Goblin = 6,
		Gatete = 12,
		ChuckNorris = 14,
		Fernanfloo = 7,
		byViruZz = 16,
		BRKsEDU = 17,
		Evrelio = 18,
		Malena = 19,
		Rato = 20
	}

	public enum CharComplexion{
		Any = 0,
		Strong = 1,
		Slim = 2,
		Fat = 3,
		Icon = 4
	}

	public enum CharStage{
		Any = 0,
		Egg = 1,
		Baby = 2,
		Kid = 3,
		Young = 4,
		Adult = 5,
		Old = 6,
		Zombie = 7,
	}

	/// <summary>
	/// Explicit 0 to 23. The right-side parts sit at 19 to 22, after FootBody (18), so a left part
	/// and its right counterpart are not adjacent: ArmBodyLeft 0 pairs with ArmBodyRight 19.
	/// </summary>
	public enum CharPartType{
		ArmBodyLeft = 0,
		TorsoBody = 1,
		HandBody = 2,
		LegBodyLeft = 3,
		HipsBody = 4,
		Head = 5,
		Ear = 6,
		Nose = 7,
		Eyes = 8,
		Mouth = 9 ,
		ArmClothLeft = 10,
		TorsoCloth = 11,
		HipsCloth = 12,
		LegsClothLeft = 13,
		FootCloth = 14,
		EarComplement = 15,
		HatComplement = 16,
		GlassesComplement = 17,
		FootBody = 18,
		ArmBodyRight = 19,
		ArmClothRight = 20,
		LegsClothRight = 21,
		LegBodyRight = 22,
		Custom = 23
	}

	/// <summary>
	/// Explicit 0 to 21 with no gaps.
	/// </summary>
	public enum CurrencyItemType{
		purchase = 0,
		coinsShop = 1,
		chestsShop = 2,
		cardEnhance = 3,
		chestReward = 4,
		inventory = 5,
		houseEnhance = 6,
		dressTubi = 7,
		mapGrindPoint = 8,
		characterLike = 9,
		piggyBank = 10,
		tubiActions = 11,
		foodShop = 12,
		syncAccount = 13,
		tubiSlot = 14,
		cardOffer = 15,
		materialOffer = 16,
		tierReward = 17,
		levelCapReward = 18,
		visitTubi = 19,
		videoad = 20,
		minigame = 21
	}

	/// <summary>
	/// None is -1 and Playroom is 0, so default(RoomType) is Playroom. Shower, Wardrobe and LevelUp
	/// (4 to 6) follow the four rooms.
	/// </summary>
	public enum RoomType{
		None = -1,
		Playroom = 0,
		Kitchen = 1,
		Bathroom = 2,
		Bedroom = 3, 
		Shower = 4,
		Wardrobe = 5,
		LevelUp = 6
	}

	/// <summary>
	/// Starts at 1 and skips 7: Map_Local_Cine is 6 and Map_Local_house_01 is 8. So house_n has
	/// value n + 7 (house_05 is 12, house_14 is 21), and the four grind points are 24 to 27.
	/// </summary>
	public enum MapBuildingType{
		Map_Local_shop_baby = 1,
        Map_Local_shop_fruit = 2,
        Map_Local_shop_candy = 3,
        Map_Local_shop_fast = 4,
        Map_Local_shop_delicatesse = 5,
        Map_Local_Cine = 6,
        Map_Local_house_01 = 8,
        Map_Local_house_02 = 9,
        Map_Local_house_03 = 10,
        Map_Local_house_04 = 11,
        Map_Local_house_05 = 12,
        Map_Local_house_06 = 13,
        Map_Local_house_07 = 14,
        Map_Local_house_08 = 15,
        Map_Local_house_09 = 16,
        Map_Local_house_10 = 17,
        Map_Local_house_11 = 18,
        Map_Local_house_12 = 19,
        Map_Local_house_13 = 20,
        Map_Local_house_14 = 21,
        Map_Local_Airport = 22,
        Map_Local_Auction = 23,
        Map_Grind_01 = 24,
        Map_Grind_02 = 25,
        Map_Grind_03 = 26,
        Map_Grind_04 = 27
	}

	/// <summary>
	/// Implicit numbering from None (0); each request's number depends only on its position in the
	/// list.
	/// </summary>
	public enum ServerRequests{
		None,
		Login,
        ProcessActionBuffer,
        SyncPlayerData,
        RegisterCharacter,
        SocialRanking,
        SocialFollower,
        SocialFollowing,
        SocialStartFollow,
        SocialStopFollow,
        LikeScore,
        CreateCharacter,
        BuyItem,
        SoftCurrency,
        HardCurrency,
        Equip,
        SetDecks,
        StartDuel,
        OpenChest,
        OpenFreeChest,
        SendGrind,
        GiveReward,
        SellItem,
        UploadSaveData,
        ConsumeItem,
        UpdateCard,
        BuyChest,
        GrindItem,
        UpgradeLevel,
        EloRanking,
        UserProfile,
        testdarcofre,
        DownloadAsset,
        TutorialChest,
        Notifications,
        StartOpeningChest,
        GetOffer,
        BuyOffer,
        Friends,
        UserSettings,
        VisitTubi,
        DuelFriend,
        Jumper
	}

	/// <summary>
	/// Result codes the server sends; values are exchanged, so they are explicit. Errors run up
	/// from 500 in order (523 unused); login reads 500, 524, 700, 800 and 999, buys 516 and 517.
	/// </summary>
	public enum ServerExitCode{
		/// <summary>
		/// VersionIncorrect (2) and VersionIncorrect_ (800) are distinct codes. Casting an int the
		/// enum does not list, such as 523, gives an unnamed value rather than an error, so a
		/// switch over this enum sends it to the default branch.
		/// </summary>
		Ok = 0,
		AccountNoSynchronized = 1,
		VersionIncorrect = 2,
		InMaintenance = 3,
		DataFormatError = 4,
		Redirect = 5,
		SessionExpired = 6,
		AccountNoFound = 500,
		AccountAlreadyExists = 501,
		AccountKeyNoMatch = 502,
		DeviceIDNoMatch = 503,
		CharacterNotPossessed = 504,
		ItemNoDecreased = 505,
		SessionInexistent = 506,
		LikeAlreadyExist = 507,
		CharacterNotExists = 508,
		CharacterPossessed = 509,
		DecksNotMatch = 510,
		ChestAlreadyOpened = 511,
		ChestOpeningTooSoon = 512,
		DoesNotExistDeck = 513,
		UpgradeCardNotPossessed = 514,
		ClothingNotPossessed = 515,
		AccountDoesnHaveSoftenough = 516,
		AccountDoesnHaveHardenough = 517,
		AccountDoesnHaveCardssenough = 518,
		ItemDoesNotExists = 519,
		NoMaterialsEnough = 520,
		NoMoneyEnoughItem = 521,
		NoMoneyEnoughGroup = 522,
		AccountMerge = 524,
		AccountNotCreated = 525,
		AccountBlocked = 526,
		AccountBanned = 700,
		VersionIncorrect_ = 800,
		KeyException = 999
	}

	public enum NotificationOperation{
		GET,
		SEND,
		DELETE,
		CONSUME,
		READ
	}

	public enum DuelPopup{
		Retando,
		Retado,
		DueloCancelado,
		Ocupado
	}

	/// <summary>
	/// none is last (4), so default(DuelOperations) is DuelFriend.
	/// </summary>
	public enum DuelOperations{
		DuelFriend,
		CancelDuel,
		DuelAccepted,
		Ocupado,
		none
	}

	/// <summary>
	/// Numbered 0 (ChestManager) to 11 (DeckManager) by position.
	/// </summary>
	public enum TutorialSections{
		ChestManager,
		ChestManagerPopup,
		ChestManagerReturn,
		Inventory,
		InventoryPopup,
		Wardrobe,
		PreWardrobe,
		Decoration,
		Ranking,
		Store,
		IAPStore,
		DeckManager
	}

	/// <summary>
	/// Start is 0 and Complete is 15; the steps in between take their numbers from their order.
	/// </summary>
	public enum TutorialSteps{
		Start,
		Hungry,
		ShowXP,
		Bladder,
		ShowXPBladder,
		Hygiene,
		ShowSoap,
		ShowBubbles,
		ShowShower,
		ShowWater,
		Happiness,
		Acariciar,
		Sleep,
		Cerdito,
		Despertarse,
		Complete
	}

	/// <summary>
	/// Undefined is -1 and Baby is 0, so a ShowStoreEvent built without a market carries Baby.
	/// </summary>
	public enum MarketType
	{
		Undefined = -1,
		Baby,
		Fruit,
		Candy,
		FastFood,
		Delicatessen
	}

	public enum itemstates
	{
		Equip,
		Ready,
		ToBuy,
		ToUpgrade,
		Schedule
	}

	public enum materialstates
	{
		enought,
		notenought,
		allreadybuy
	}

	/// <summary>
	/// matquality, cardquality and pathquality give the same four grades the same numbers 0 to 3,
	/// so a cast between them keeps the grade.
	/// </summary>
	public enum matquality{
		common	=	0,
		rare	=	1,
		epic	=	2,
		legendary=	3
	}

	public enum cardquality{
		common	=	0,
		rare	=	1,
		epic	=	2,
		legendary=	3
	}

	public enum pathquality{
		Common		=	0,
		Rare		=	1,
		Epic		=	2,
		Legendary	=	3
	}
	
	/// <summary>
	/// dead has no explicit value and takes the next number after inhand, which is 3.
	/// </summary>
	public enum cardState{
		removed		=	0,
		inplay		=	1,
		inhand		=	2,
		dead
	}
	
	public enum cardTarget{
		ALL_RAIL,
		THEIR_DIRECTION,
		RIVAL,
		MINE_RANDOM,
		MINE_DIRECTION,
		PLAYER,
		ALL,
		BOTH
	}
	
	public enum cardTypeEffects{
		ROUND,
		AURA,
		TURN
	}
	
	public enum cardtype{
		celebrity	=	0,
		action		=	1,
		super		=	2
	}
	
	/// <summary>
	/// Explicit ids start at 1, with gaps at 5, 14 to 16, 22 and 33. A value of 0, or a cast from a
	/// missing id, gives an unnamed value.
	/// </summary>
	public enum cardSkills{
		Paralisis				=	1,
		Doble_Ataque			=	2,
		Ataque_Rapido			=	3,
		Oraculo					=	4,
		Cura					=	6,
		Cura_Boss				=	7,
		Bonus_Atq_Salud			=	8,
		Ataque					=	9,
		Vida					=	10,
		Explosion				=	11,			
		Ultimo_Aliento			=	12,
		Ultimo_Elixir			=	13,
		Aura_Vida_Ataque		=	17,	
		Hot_Ataque				=	18,
		Elixir_Gratis			=	19,
		Dot_Veneno				=	20,
		Dot_Ataque				=	21,			
		Escudo_Humano			=	23,
		Ninja_Frontal			=	24,
		Atacante_Carril			=	25,
		Primer_Espejo			=	26,
		Ojo_por_ojo				=	27,
		Vengador				=	28,
		Damage_Amo_Siervo		=	29,
		Backstab				=	30,
		Un_poco_traidor			=	31,
		Absorber_Vida			=	32,
		Clon_Ninja				=	34,
		Imparable				=	35,
		Reductor_Costes			=	36,
		Reductor_Damage			=	37,
		Roba_Elixires			=	38,
		Explosion_de_cura		=	39,
		Harlem_Shake			=	40,
		Fus_Ro_Dah				=	41,
		Escudo_para_todos		=	42,
		Cura_de_izquierdas		=	43,
		Potenciador_de_derechas	=	44,
		Escudo_propio			=	45,
		Super_Ataque			=	46,
		Ditto					=	47,		
		Elixires_en_tablero		=	48,
		Daño_Elixir				=	49,
		Escudo_para_ti			=	50

	}
	
	/// <summary>
	/// _NO is last (4), so default(cardActive) is BEGIN.
	/// </summary>
	public enum cardActive{
		BEGIN,
		ATTACK,
		DIE,
		REMOVE,
		_NO
	}
	
	public enum cardGameAction{
		attack,
		activeskill,
		removecards,
		playcard,
		deactiveskill
	}
	
	public enum cardGameState{
		start,
		play,	
		waiting,
		end
	}
	
	public enum cardGameSubState{
		preparation,
		waiting_rival,
		processing
	}
	
	/// <summary>
	/// None is last (4), so default(cardGameTurnState) is animating, not None.
	/// </summary>
	public enum cardGameTurnState{
		animating,
		waiting,
		done,
		harryup,
		None
	}
	
	/// <summary>
	/// OK is 0, so an unset value reads as OK.
	/// </summary>
	public enum needIdeas
	{
		OK,
		Hungry,
		Pee,
		Dirty,
		Sad,
		Asleep,
		Happy,
		ReallySad
	}
	
	public enum tutorialAction{
		Showdialog,
		Showhand,
		PositionCard,
		Endtutorial,
		IluminateLine,
		Empty
	}
	
	public enum tutorialHandType{
		Click,
		Drag
	}
	
	public enum tutorialNextStep{
		Click,
		ClickCard,
		EndTurnClick,
		LeaveCard,
		EndOfTurn
	}
	
	/// <summary>
	/// Player side is 0 to 3, rival side 4 to 7, and Any is 8. Each rival card slot is its player
	/// slot plus 3 (PlayerCard2 is 2, RivalCard2 is 5), and the two tubi slots sit at the outer
	/// ends, 0 and 7.
	/// </summary>
	public enum slotPosition
	{
		PlayerTubi		=	0,
		PlayerCard1		=	1,
		PlayerCard2		=	2,
		PlayerCard3		=	3,
		RivalCard1		=	4,
		RivalCard2		=	5,
		RivalCard3		=	6,
		RivalTubi		=	7,
		Any				=	8
	}

	public enum social{
		ranking,
		follower,
		following
	}
	
	/// <summary>
	/// all is 0, so an unset value reads as all.
	/// </summary>
	public enum syncplayer{
		all,
		account,
		character,
		cards,
		chest,
		inventory
	}
	
	/// <summary>
	/// The TutorialSection entries are named after TutorialSections members but ordered
	/// differently: DeckManager comes before Decoration here but is last there. No single numeric
	/// offset maps one enum onto the other; the names after the prefix do match.
	/// </summary>
	public enum accountConfigEntries{
        InventoryHasNewItems,
        DressHasNewItems,
        HasNewDecoMaterials,
        FTUEComplete,
        TotalMatches,
        TotalTubiActions,
        TotalAdsWatched,
        LastSessionMatches,
        LastSessionTubiActions,
        LastSessionAdsWatched,
        TutorialSectionChestManager,
        TutorialSectionChestManagerPopup,
        TutorialSectionChestManagerReturn,
        TutorialSectionInventory,
        TutorialSectionInventoryPopup,
        TutorialSectionWardrobe,
        TutorialSectionPreWardrobe,
        TutorialSectionDeckManager,
        TutorialSectionDecoration,
		TutorialSectionRanking,
        TutorialSectionStore,
        TutorialSectionIAPStore,
		GameBaseGetLastTime
	}
	
	/// <summary>
	/// Starts at 1, so 0 names no loot kind.
	/// </summary>
	public enum assignedLoot{
		softmoney	=	1,
		hardmoney	=	2,
		material	=	3,
		card		=	4,
		food		=	5
	}

	public enum duelChatMessage{
		hello,
		threat,
		angry,
		like,
		smile,
		cry,
		thanks,
		gg,
		wow,
		oops
	}

	/// <summary>
	/// Explicit 0 to 7; extralife and shield follow mareo (5) as 6 and 7.
	/// </summary>
	public enum attributes{
		attack			=	0,
		health			=	1,
		elixir			=	2,
		extraEscudo		=	3,
		paralisis		=	4,
		mareo			=	5,
	
		extralife		=	6,
		shield			=	7
	}
	
	/// <summary>
	/// Explicit 0 to 5.
	/// </summary>
	public enum levelupbox{
		hard		=	0,
		soft		=	1,
		tubi		=	2,
		dress		=	3,
		food		=	4,
		card		=	5
	}

	/// <summary>
	/// Explicit, so Normal stays 0 and Aura 1.
	/// </summary>
	public enum effectType{
		Normal		=	0,
		Aura		=	1
	}
	
	/// <summary>
	/// own is 0, oponent 1 and hand 2, all explicit.
	/// </summary>
	public enum duelside{
		own			=	0,
		oponent		=	1,
		hand		=	2
	}
	
	public enum userProfileTab
	{
		Inbox,
		Friends,
		Missions,
		Logros,
		None
	}
	
	public enum BotDificutlty{
		Easy, Medium, Hard
	}

	public enum lane{
		Lane1,
		Lane2,
		Lane3
	}
	
	public enum LimitType{
		IN_RANGE,
		FULL,
		NOT_ENOUGH
	}

	public enum CalendarDateType{
		FRIENDLY_MATCH,
		ESL_TOURNAMENT_MATCH,		
		TRASH_UPDATE,
		DELIVERY,
		NOTIFICATION
	}

	/// <summary>
	/// none is last (4), so default(videoReward) is freechest.
	/// </summary>
	public enum videoReward{
		freechest,
		speed_sleep,
		speed_minigame,
		freegift,
		none
	}

	/// <summary>
	/// Stored in account_map.viewed, where 0 means not yet seen.
	/// </summary>
	public enum BuildingMapStateEnum{
		SEEN = 1
	}

	/// <summary>
	/// Names are the account_progress ids (read through ToString), so renaming breaks saved rows.
	/// </summary>
	public enum Account_process_types{
		ap_tutorial
	}

	/// <summary>
	/// Compared with the stored character stage; same numbers as CharStage (Egg 1 to Zombie 7).
	/// </summary>
	public enum CharacterStages{
		Begin = 1,
		Initiation = 2,
		Oathing = 3,
		Knight = 4,
		StreetKnight = 5,
		ChampionKnight = 6,
		GrandKnight = 7
	}

	/// <summary>
	/// Chest result codes from the server: the ServerExitCode values ItemDoesNotExists and
	/// ChestAlreadyOpened, which reach the caller with ok set.
	/// </summary>
	public enum ErrorTypes{
		CHEST_NOT_FOUND = 519,
		CHEST_BAD_STATE = 511
	}
}
