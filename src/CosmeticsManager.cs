/*
 * Rebuilds the character's cosmetic rig under the cosmetics transform for a given stage, sex and
 * complexion, then repoints customizer at the new rig so that callers such as TubiOnCamera can
 * customize it right away.
 */
using UnityEngine;

public class CosmeticsManager : MonoBehaviour
{
    //el cosmetic que guarde a cada personaje
    public Transform cosmetics;
    public CharacterCustomizer customizer;

    public void InstantiateCosmetics(TubiEnums.CharStage stage,TubiEnums.CharSex sex, TubiEnums.CharComplexion complexion) {

        //delete last
        if (cosmetics.childCount > 0) {
            // Only the first child is removed, and Destroy takes effect at the end of the frame,
            // so until then the old rig coexists with the new one.
            Destroy(cosmetics.GetChild(0).gameObject);
        }

        //Instantiate new
        GameObject cosmetic_cuts;

        // Egg and Baby have their own rigs. Kid, every male and every non-slim female use the
        // adult male rig; only a slim female gets the adult female one.
        if (stage == TubiEnums.CharStage.Egg) {
            cosmetic_cuts = TSResources.PawnBodies.CosmeticsEgg.Instantiate();
        }else if (stage == TubiEnums.CharStage.Baby) {
            cosmetic_cuts = TSResources.PawnBodies.CosmeticsBaby.Instantiate();
        }else if (stage == TubiEnums.CharStage.Kid) {
            cosmetic_cuts = TSResources.PawnBodies.CosmeticsAdultMale.Instantiate();
        }else if (sex == TubiEnums.CharSex.Male) {
            cosmetic_cuts = TSResources.PawnBodies.CosmeticsAdultMale.Instantiate();
        }else if (complexion == TubiEnums.CharComplexion.Slim) {
            cosmetic_cuts = TSResources.PawnBodies.CosmeticsAdultFemale.Instantiate();
        } else {
            cosmetic_cuts = TSResources.PawnBodies.CosmeticsAdultMale.Instantiate();
        }

        cosmetic_cuts.transform.localPosition = Vector3.zero;
        cosmetic_cuts.transform.SetParent(cosmetics, false);

        // Young is scaled to 0.97 and Kid to 0.9 on X and Y; other stages keep the prefab's scale.
        if (stage == TubiEnums.CharStage.Young)
        {
            cosmetic_cuts.transform.localScale = new Vector3(0.97f, 0.97f, 1);
        }
        else
        if (stage == TubiEnums.CharStage.Kid)
        {
            cosmetic_cuts.transform.localScale = new Vector3(0.9f, 0.9f, 1);
        }

        //Ref Customizer
        customizer = cosmetic_cuts.GetComponent<CharacterCustomizer>();
    }
}
