/*
 * Bedroom alarm prop whose sprite follows the equipped bedroom_alarm decoration and switches to
 * its night variant while the player sleeps. Init subscribes to the sleep start and stop events,
 * marks the prop clickable and draws the current decoration, using night mode if the player is
 * already in StateSleep. OnDestroy removes both subscriptions, and a click raises a
 * ToggleBedEvent.
 */
using DB;
using UnityEngine;

public class GamePropAlarm : GamePropBase
{
    public Transform cosmetics;

    public override void Init()
    {
        Debug.Log("init bed");

        GameMode_EventManager.AddListener<StartSleepEvent>(StartSleep);
        GameMode_EventManager.AddListener<StopSleepEvent>(StopSleep);

        CanClickOnState = true;

        // The first draw is skipped when no current character is loaded yet; the sleep handlers
        // below read currentChar without this check.
        if (DAO.characters !=null && DAO.characters.currentChar!=null)
        {
            var eq = DAO.character_deco.getDecoEquiped(DAO.characters.currentChar.id, TubiEnums.RoomType.Bedroom, TubiEnums.DecoFamily.bedroom_alarm);
            // With no alarm decoration equipped, the sprite is left as it is.
            if (eq != null)
            {
                var den = DAO.deco_items.getByid(eq.item_id);
                UpdateCosmetics(den, GameMode_Base.Get().Player.getCurrentState() is StateSleep);
            }
        }
    }

    void StartSleep(StartSleepEvent ev)
    {
        var eq = DAO.character_deco.getDecoEquiped(DAO.characters.currentChar.id, TubiEnums.RoomType.Bedroom, TubiEnums.DecoFamily.bedroom_alarm);
        if (eq != null)
        {
            var den = DAO.deco_items.getByid(eq.item_id);
            UpdateCosmetics(den, true);
        }
    }

    void StopSleep(StopSleepEvent ev)
    {
        var eq = DAO.character_deco.getDecoEquiped(DAO.characters.currentChar.id, TubiEnums.RoomType.Bedroom, TubiEnums.DecoFamily.bedroom_alarm);
        if (eq != null)
        {
            var den = DAO.deco_items.getByid(eq.item_id);
            // night_mode defaults to false, so waking restores the day sprite.
            UpdateCosmetics(den);
        }
    }

    public void UpdateCosmetics(Cdeco_items decorationDef, bool night_mode = false)
    {
        // Sprites are left untouched while the player is in StateModRoom.
        if (cosmetics != null && !GameMode_Base.Get().Player.IsInState(StateModRoom.Name))
        {
            SpriteRenderer sr = cosmetics.GetComponent<SpriteRenderer>();
            if (sr != null)
            {
                sr.sprite = DAO.deco_items.getSprite(decorationDef, night_mode);
            }
        }
    }

    private void OnDestroy()
    {
        GameMode_EventManager.RemoveListener<StartSleepEvent>(StartSleep);
        GameMode_EventManager.RemoveListener<StopSleepEvent>(StopSleep);
    }

    public override void Click()
    {
        base.Click();
        Debug.Log("alarm clicked");

        GameMode_EventManager.TriggerEvent(new ToggleBedEvent());
    }
}
