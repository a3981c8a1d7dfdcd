using System.Collections.Generic;
using DB;
using UnityEngine;

/// <summary>
/// The visited player's pet, shown in the house during a visit.
/// </summary>
public class VisitedTubi : MonoBehaviour
{
	public CosmeticsManager cosmetics_manager;

	public void CreateNewChar(Cyoutuber_list you, TubiEnums.CharStage stage, Dictionary<TubiEnums.DressFamily, Cdress_items> dressitems)
	{
		TubiEnums.CharComplexion complexion = (TubiEnums.CharComplexion)you.base_body;
		cosmetics_manager.InstantiateCosmetics(stage, (TubiEnums.CharSex)you.sex, complexion);
		cosmetics_manager.customizer.CustomizeChar(you, stage, complexion, dressitems);
	}

	/// <summary>
	/// The visit is over: the pet leaves the house.
	/// </summary>
	public void DeleteChar()
	{
		Destroy(gameObject);
	}
}
