/*
 * Generic item prop: it becomes clickable on Init, and a click does only the base interaction plus
 * a log line.
 */
using UnityEngine;

public class GamePropItem : GamePropBase
{

    public override void Init()
    {
        Debug.Log("init item");
        CanClickOnState = true;
    }

    public override void Click()
    {
        base.Click();
        Debug.Log("item clicked");

    }
}
