/*
 * Each time the popup is enabled, waits for the end of the frame and then starts the inventory
 * popup tutorial section for it.
 */
using UnityEngine;
using System.Collections;

public class UIInventoryPopup : MonoBehaviour
{
    public UIInventoryPopup()
    {
        
    }

    private void OnEnable()
    {
        StartCoroutine(startTutorial());
    }

    private IEnumerator startTutorial()
    {
        yield return new WaitForEndOfFrame();
        TutorialSectionsManager.startTutorial(TubiEnums.TutorialSections.InventoryPopup, this);
    }
}
