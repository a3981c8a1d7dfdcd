/*
 * Shows a character through its own camera. CreateNewChar rebuilds the rig through
 * cosmetics_manager, CreateRenderTexture sends the camera's output into a texture, and
 * PointCameraToHead frames the head. The animation methods fire triggers on the current
 * customizer's animator along with matching sounds.
 */
using System.Collections.Generic;
using UnityEngine;

public class TubiOnCamera : MonoBehaviour
{
    public Camera                 cam;
    public CosmeticsManager       cosmetics_manager;

    RenderTexture                 texture;

    public Transform              babyAnchorHead;
    public Transform              adultAnchorHead;
    
    /// <summary>
    /// InstantiateCosmetics must run first because it replaces cosmetics_manager.customizer with
    /// the new rig's. The layer is set afterwards so that the freshly created parts also land on
    /// the Tubi layer. The sex is cast from the record's integer.
    /// </summary>
    public void CreateNewChar(DB.Cyoutuber_list you, TubiEnums.CharStage stage, TubiEnums.CharComplexion complexion, Dictionary<TubiEnums.DressFamily, DB.Cdress_items> dressitems)
    {
        //MINITUBI
        cosmetics_manager.InstantiateCosmetics(stage, (TubiEnums.CharSex)you.sex, complexion);
        cosmetics_manager.customizer.CustomizeChar(you, stage, complexion, dressitems);

        cosmetics_manager.gameObject.SetLayerRecursively(LayerMask.NameToLayer("Tubi"));
    }

    public Texture CreateRenderTexture(int w, int h)
    {
        // Each call creates a new texture with no depth buffer and assigns it to cam before the
        // camera is enabled.
        texture = new RenderTexture(w, h, 0);
        cam.targetTexture = texture;
        cam.gameObject.SetActive(true);
        return texture;
    }

    public void PointCameraToHead(){
        // Baby uses a tighter orthographic size of 4.6 around its own head anchor; every other
        // stage uses 6 around the adult anchor.
        if (this.cosmetics_manager.customizer.stage == TubiEnums.CharStage.Baby){
            cam.orthographicSize = 4.6f;
            cam.gameObject.transform.position = babyAnchorHead.position;
        }
        else{
            cam.orthographicSize = 6.0f;
            cam.gameObject.transform.position = adultAnchorHead.position;
        }
    }

    //METODOS ANIM
    public void HappyAnim(){
        this.cosmetics_manager.customizer.animator.SetTrigger("Happy");
        SoundManager.playVoice("v_action_happy");
    }

    public void SadAnim(){
        this.cosmetics_manager.customizer.animator.SetTrigger("Sad");
        SoundManager.playVoice("v_complain_bored");
    }

    public void ThugLifeAnim(){
        this.cosmetics_manager.customizer.animator.SetTrigger("Thug_life");
        SoundManager.playSound("Thug_life");
        SoundManager.stopMusic();
        // Invoke calls the method by name, so renaming playMusicAgain would stop the music from
        // resuming two seconds later.
        Invoke("playMusicAgain",2f);
    }

    public void StartEvolution()
    {
        this.cosmetics_manager.customizer.animator.SetTrigger("Evolution");

        // When the stored stage is 1, the chest sound is played with 0.5 passed as a second
        // argument and no voice; for any other stage, the sound plays plus the evolve voice.
        if (DB.DAO.characters.currentChar.stage == 1)
        {
            SoundManager.playSound("chest_reward_epic", 0.5f);
        }
        else{
            SoundManager.playSound("chest_reward_epic");
            SoundManager.playVoice("v_action_evolve_in");
        }
    }

    public void EndEvolution()
    {
        this.cosmetics_manager.customizer.animator.SetTrigger("Evolution_in");
    }

    public void ToLevelUp()
    {
        SoundManager.playSound("chest_reward_rare");
        this.cosmetics_manager.customizer.animator.SetTrigger("LevelUp");
    }

    void playMusicAgain(){
        SoundManager.playMusic();
    }

    public void AngryAnim()
    {
        this.cosmetics_manager.customizer.animator.SetTrigger("Angry");
        SoundManager.playVoice("v_action_angry");
    }

}
