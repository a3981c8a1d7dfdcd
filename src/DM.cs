/*
 * Returns the data manager held by the current game mode, logging an error and returning null when
 * it is unset.
 */
using UnityEngine;

public class DM : MonoBehaviour
{
    public static GameMode_DataManager Get()
    {
        if( GameMode_Base.Get().DataManager != null )
        {
            return GameMode_Base.Get().DataManager;
        }
        else
        {
            UDebug.LogError("Failed to access DataManager");
            return null;
        }
    }

}
