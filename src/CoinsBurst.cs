/*
 * Plays soft and hard coin particle bursts under coinsAnchor, creating each effect from its prefab
 * on first use and reusing it afterwards. Parenting with worldPositionStays false places the spawn
 * at the anchor's origin. Calling Stop and then Play restarts a burst even while the previous one
 * is still emitting.
 */
using UnityEngine;

public class CoinsBurst : MonoBehaviour {

    public GameObject coinsPrefab;
    public GameObject coinsHardPrefab;
    public Transform  coinsAnchor;

    GameObject        coins;
    GameObject        hardCoins;

	public void       ShowCoins()
    {
        if (coins == null)
        {
            coins = Instantiate(coinsPrefab, Vector3.zero, Quaternion.Euler(-90f, 0f, 0f));
            coins.transform.SetParent(coinsAnchor, false);
        }

        coins.GetComponent<ParticleSystem>().Stop();
        coins.GetComponent<ParticleSystem>().Play();
    }

    public void       ShowHardCoins()
    {
        if (hardCoins == null) {
            hardCoins = Instantiate(coinsHardPrefab, Vector3.zero, Quaternion.Euler(-90f, 0f, 0f));
            hardCoins.transform.SetParent(coinsAnchor, false);
        }

        hardCoins.GetComponent<ParticleSystem>().Stop();
        hardCoins.GetComponent<ParticleSystem>().Play();
    }
}
