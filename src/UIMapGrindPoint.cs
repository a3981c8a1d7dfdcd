/*
 * Map grind point button that switches between a waiting state with a countdown and a ready state
 * that can be clicked for loot. Fill loads the account's map record and the grind settings for
 * this building id, then picks a state by comparing the time since last_time_open with
 * time_between_activations. While waiting, Update refreshes the countdown every frame and switches
 * to ready once the interval has passed. A click asks account_map.grindNewItem for loot, spawns an
 * effect matching its type under this button and plays the click animation.
 */
using System.Collections;
using System.Collections.Generic;
using TubiEnums;
using TMPro;
using UnityEngine;
using DB;
using UnityEngine.UI;

public class UIMapGrindPoint : UIMapButton {

	private Caccount_map grind;
	private Cgrind_points_items grind_item;

	/// <summary>
	/// True only in the waiting state; it gates the per-frame countdown in Update.
	/// </summary>
	private bool show_time;

	public GameObject grindPointWaiting;
	public GameObject grindPointReady;

	public GameObject grindItem;
	public GameObject coinsItem;
	public GameObject hardCoinsItem;

	public Animator anim;

	public override void Fill()
	{
		base.Fill();

		int id = (int)this.type;

		grind = DAO.account_map.getByid(id);
		grind_item = DAO.grind_points_items.getByid(id);
		// Both records are read directly, so each must exist for this building id.
		long diff = GameMode_Base.Get().ActionManager.ServerInstance.GetTime() - grind.last_time_open;
		// E.g. with time_between_activations 3600 and an opening 1000 ago, diff 1000 < 3600 gives
		// waiting with 2600 left; a diff of 3600 or more gives ready.
		if (diff < grind_item.time_between_activations)
		{
			goToWait();
		}
		else
		{
			goToReady();
		}
	}

	public override void OnClickButton()
	{
		// Miramos a ver el prox objeto que hay que enseñar
		Cchests_asigned_loot assigned_loot;
        bool valid=true;
		// A true result sends the point back to waiting; any loot that comes back is shown below
		// whatever the result.
		if(DAO.account_map.grindNewItem(grind, grind_item, out assigned_loot,out valid))
		{
            goToWait();
		}



		if(assigned_loot!=null)
		{
			// Visualizamos el item
			TubiEnums.assignedLoot loottype = (TubiEnums.assignedLoot)assigned_loot.item;

            // Loot reported as not valid shows food and material as soft money instead; hard money
            // keeps its own effect.
            if (!valid)
            {
                if ((loottype == assignedLoot.food) || (loottype == assignedLoot.material))
                    loottype = assignedLoot.softmoney;
            }

            switch (loottype)
			{
			case TubiEnums.assignedLoot.softmoney:
				{
                        Debug.Log("SOFTCOIN!!!!!");

                        // The coin effect is spawned tilted -90 on X and parented without keeping
                        // its world position, then moved one unit above the button; Stop before
                        // Play restarts the particles from the start.
                        GameObject softcoinFX = GameObject.Instantiate(coinsItem, this.gameObject.transform.position, Quaternion.Euler(-90, 0, 0));
                        softcoinFX.transform.SetParent(this.gameObject.transform,false);

                        softcoinFX.transform.position = new Vector3(this.gameObject.transform.position.x, this.gameObject.transform.position.y + 1, this.gameObject.transform.position.z);
                        softcoinFX.transform.localScale = new Vector3(1, 1, 1);

                        ParticleSystem ps = softcoinFX.GetComponent <ParticleSystem> ();
                        ps.Stop();
                        ps.Play();
                        if(!softcoinFX.activeSelf)
                            softcoinFX.SetActive(true);
                    }
				break;

			case TubiEnums.assignedLoot.food:
				{
                        SoundManager.playSound("Collect_Material");
                        Debug.Log("FOOOODDDD!!!!!");
                        // The grindItem prefab is cloned as a floating icon with the food's
                        // sprite; it rises two units over one second while FadeImage fades it and
                        // then destroys it.
                        GameObject softcoin = GameObject.Instantiate(grindItem, this.gameObject.transform.position, this.gameObject.transform.rotation);
                        Image softcoinImg= softcoin.GetComponent<Image>();
                        softcoin.transform.SetParent(this.gameObject.transform);
                        softcoin.transform.position = new Vector3(this.gameObject.transform.position.x, this.gameObject.transform.position.y + 1, this.gameObject.transform.position.z);
                        softcoin.transform.localScale = new Vector3(1, 1, 1);

                        softcoinImg.sprite = DAO.food_items.GetFoodSprite(assigned_loot.item_id);

                        StartCoroutine(FadeImage(softcoinImg, true));
                        LeanTween.move(softcoin, new Vector3(softcoin.transform.position.x, softcoin.transform.position.y + 2, softcoin.transform.position.z), 1).setEase(LeanTweenType.easeInQuad);
                    }
				break;

			case TubiEnums.assignedLoot.hardmoney:
				{
                        Debug.Log("HARDMONEY!!!!!");
                        GameObject softcoinFX = GameObject.Instantiate(hardCoinsItem, this.gameObject.transform.position, Quaternion.Euler(-90, 0, 0));
                        softcoinFX.transform.SetParent(this.gameObject.transform);

                        softcoinFX.transform.position = new Vector3(this.gameObject.transform.position.x, this.gameObject.transform.position.y + 1, this.gameObject.transform.position.z);
                        softcoinFX.transform.localScale = new Vector3(1, 1, 1);

                        ParticleSystem ps = softcoinFX.GetComponent<ParticleSystem>();
                        ps.Stop();
                        ps.Play();
                        if (!softcoinFX.activeSelf)
                            softcoinFX.SetActive(true);

                    
				}
				break;

			case TubiEnums.assignedLoot.material:
				{
                        SoundManager.playSound("Collect_Material");
                        Debug.Log("MATERIAL!!!!!!!");
                        GameObject softcoin = GameObject.Instantiate(grindItem, this.gameObject.transform.position, this.gameObject.transform.rotation);
                        Image softcoinImg = softcoin.GetComponent<Image>();
                        softcoin.transform.SetParent(this.gameObject.transform);
                        softcoin.transform.position = new Vector3(this.gameObject.transform.position.x, this.gameObject.transform.position.y + 1, this.gameObject.transform.position.z);
                        softcoin.transform.localScale = new Vector3(1, 1, 1);

                        softcoinImg.sprite = DAO.material_items.GetMaterialSprite(assigned_loot.item_id);

                        LeanTween.move(softcoin, new Vector3(softcoin.transform.position.x, softcoin.transform.position.y + 2, softcoin.transform.position.z), 1).setEase(LeanTweenType.easeInQuad);
                        StartCoroutine(FadeImage(softcoinImg, true));
                    }
				break;

			default:
				{
				}
				break;
			}

            // This activates the grindItem prefab field itself, not the clones spawned above.
            grindItem.SetActive(true);
            goToClick();
        }
		else
		{
			// Reached when no loot record came back: nothing is spawned, and the state stays as
			// grindNewItem left it.
			Debug.LogError("esto no deberia estar pasadno// grind:" + grind + " grind_item:" + grind_item + " assigned_loot:" + assigned_loot);
		}
	}


	void Update()
	{
		// Script que espere a que llegue la hora para refreshear botonaco
		if (show_time)
		{
			long diff = GameMode_Base.Get().ActionManager.ServerInstance.GetTime()- grind.last_time_open;
			if (diff < grind_item.time_between_activations)
			{
				  // The remaining interval goes to formatHoursTimeLeft; e.g. a diff of 1000 out of
				  // 3600 shows 2600.
				  long timeleft = grind_item.time_between_activations - diff;
				  nameText.text = LocaleManager.formatHoursTimeLeft(timeleft);
			}
			else
			{
				goToReady();
			}
		}
	}

	private void goToWait()
	{
		Debug.Log("go to wait!!!!!!!");
		// Starts the countdown and blocks clicks until Update sees the interval pass.
		show_time = true;
		thisButton.interactable = false;
		grindPointWaiting.SetActive(true);
		grindPointReady.SetActive(false);

		// cambiamos el tema del icono
		Debug.Log("go to wait ya deberia haber cambiado el icono.!!!!!!!");

        // corremos la animacion del reloj parpadeado
        if(this.gameObject.activeSelf)
            StartCoroutine("PlayWait");       
	}

	private void goToReady()
	{
        // cambiamos el tema del icono
        Debug.Log("voy al ready");
		// Replaces the countdown text with the localized grind label.
		nameText.text = LocaleManager.getLiteral("_grind");
		thisButton.interactable =  true;
		show_time = false;
		grindPointWaiting.SetActive(false);
		grindPointReady.SetActive(true);

		// As in goToWait, the animation starts only on an active object, because Unity can't start
		// a coroutine on an inactive GameObject; the coroutine waits for the end of the frame
		// before playing.
		if (this.gameObject.activeSelf)
			StartCoroutine("PlayReady"); 
	}

	private void goToClick()
	{
		anim.Play("GrindPointClick");
	}


    IEnumerator PlayWait()
    {
        // The DebugLog won't show up until the next frame.
        yield return new WaitForEndOfFrame();
        Debug.Log("play del waitpoint");
        anim.Play("GrindPointWaiting");
    }

    IEnumerator PlayReady()
    {
        // The DebugLog won't show up until the next frame.
        yield return new WaitForEndOfFrame();
        Debug.Log("play delready");
        anim.Play("GrindPointReady");
    }


    /// <summary>
    /// Unlike UIMapGrindMaterial.FadeImage, this fade destroys the image's GameObject once alpha
    /// drops below zero, which is how the spawned icons are removed.
    /// </summary>
    IEnumerator FadeImage(Image img,bool fadeAway)
    {
        // fade from opaque to transparent
        if (fadeAway)
        {
            // loop over 1 second backwards
            for (float i = 1; i >= 0; i -= Time.deltaTime)
            {
                // set color with i as alpha
                img.color = new Color(1, 1, 1, i);
                yield return null;
            }
        }
        // fade from transparent to opaque
        else
        {
            // loop over 1 second
            for (float i = 0; i <= 1; i += Time.deltaTime)
            {
                // set color with i as alpha
                img.color = new Color(1, 1, 1, i);
                yield return null;
            }
        }
        Destroy(img.gameObject);

    }
}
