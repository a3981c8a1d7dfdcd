/*
 * Fills one evolution page. It places up to three evolution cards into the three parent slots, and
 * a null character leaves its slot empty.
 */
using DB;
using UnityEngine;

public class UITubiManagerEvolutionPage : MonoBehaviour
{
    [SerializeField]
    private Transform[] parentTrans;

    public void InitPage(Ccharacters char0, Ccharacters char1, Ccharacters char2)
    {
        InstantiateChar(char0, parentTrans[0]);
        InstantiateChar(char1, parentTrans[1]);
        InstantiateChar(char2, parentTrans[2]);
    }

    private void InstantiateChar(Ccharacters cchar, Transform trans)
    {
        if (cchar == null)
            return;

        GameObject o = Instantiate(TSResources.GUI.TubiManager.GUI_TubiManager_EvolutionBox.Load());
        o.transform.SetParent(trans, false);

        o.GetComponent<UITubiManagerEvolutionBox>().InitChar(cchar);
    }
}
