using UnityEngine;

/// <summary>
/// Travel screen shown from the house menu: its travel button starts a visit to another player's
/// pet, as the visited house's "visit another" button does; its close button goes back.
/// </summary>
public class UIVisitHouse : UIScreenBase
{
	public override void FillData()
	{
	}

	public override void ShowData()
	{
	}

	public void OnVisitButton()
	{
		CloseScreen ();
		GameMode_Base.Get ().Player.ManageEvent (new goToVisitTubi ());
		GameMode_Base.Get ().ActionManager.visiting = true;
	}
}
