/*
 * Tags a point with a character stage and turns all its direct children on or off at once; deeper
 * descendants simply follow their parent.
 */
using UnityEngine;

public class CharacterSpawnPoint : MonoBehaviour
{
    public TubiEnums.CharStage stage;

    public void enableChilds()
    {
        for (int i = 0; i < transform.childCount; i++){
            transform.GetChild(i).gameObject.SetActive(true);
        }
    }

    public void disableChilds()
    {
        for (int i = 0; i < transform.childCount; i++){
            transform.GetChild(i).gameObject.SetActive(false);
        }
    }
}
