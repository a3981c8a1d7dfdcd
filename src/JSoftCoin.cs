/*
 * Coin pickup in the jumper: the amount for the current stage is read at Start. The first trigger
 * contact credits it, removes the collider, floats the coin up and destroys it.
 */
using UnityEngine;

public class JSoftCoin : MonoBehaviour
{
    int amount;
    bool picked;

    void Start()
    {
        amount = DB.DAO.minigame_jumper.getSoftAmountbyStage(JGameController.instance.current_stage);
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (picked == false)
        {
            picked = true;
            ///El evento puede romperse si el player choca contra mas de un trigger
            //animacion SOFTCOIN
            JGameController.instance.UpdateCoins(amount);
            // With the collider removed, no further trigger calls arrive.
            UnityEngine.Object.Destroy(this.GetComponent<CircleCollider2D>());
            // Moves up 1 unit over 0.25 s; the destroy runs in the tween's completion callback.
            LeanTween.move(this.gameObject, new Vector2(this.gameObject.transform.position.x, this.gameObject.transform.position.y + 1.0f), 0.25f).setOnComplete((object destroy) =>
            {
                Destroy(this.gameObject);
            });

            if(SoundManager.instance != null)
            {
                SoundManager.playSound("Coin", 0f);
            }
            
        }
    }
}
