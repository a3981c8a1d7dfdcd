/*
 * Runs the in-duel emote chat: a bottom panel of quick-message buttons sends one of the
 * duelChatMessage values through the card game controller and shows it as a bubble on the player's
 * own side, and the same display path shows messages flagged as the rival's on the other side.
 * FillData must run first, because it hides the panel, looks up the CardGameController from the
 * duel viewer screen and wires every button. Each send is throttled on the server clock. selfEmoti
 * then starts the processEmoti coroutine for a text or icon bubble and, for four of the messages,
 * a Tubi animation. The open button is locked while a sent bubble is on screen and unlocked when
 * the bubble clears.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using TMPro;

/// <summary>
/// Clase principal de la ventana de chat del duelo.
/// </summary>
public class UIDuelChat : UIScreenBase
{

    [Space(20)]
    public Button openButton;
    [Header("Bottom Panel")]
    public GameObject bottomPanel;
    public Button closePanelButton;
    public Button muteButton;
    public Image muteImage;
    public Button likeButton;
    public Button angryButton;
    public Button cryButton;
    public Button smileButton;
    public Button thanksButton;
    public Button wellPlayedButton;
    public Button hiButton;
    public Button wowButton;
    public Button opsButton;
    public Button threatButton;
    /// <summary>
    /// Animator on bottomPanel, cached in FillData. ClosePanel fires its Out trigger, so FillData
    /// must run before any close.
    /// </summary>
    Animator animBottomPanel = null;
    
    [Header("Tubi Answer")]
    public GameObject tubiAnswerIconGo ;
    public Image tubiAnswerImage;
    public  GameObject tubiAnswerTextGo;
    public  TextMeshProUGUI tubiAnswerText;
    [Header("Rival Answer")]
    public GameObject rivalAnswerIconGo;
    public Image rivalAnswerImage;
    public GameObject rivalAnswerTextGo;
    public TextMeshProUGUI rivalAnswerText;


    /// <summary>
    /// Controller of the running duel, taken from the UIDuelViewer on the CARDSDUEL screen. It
    /// sends the messages and holds the mute flag and the duel viewer with both Tubi objects.
    /// </summary>
    CardGameController cgc =null;


    [Space(20)]
    public Sprite likeSprite;
    public Sprite angrySprite;
    public Sprite crySprite;
    public Sprite smileSprite;
    public Sprite muteSprite;
    public Sprite unmuteSprite;
    /// <summary>
    /// Server time of the last accepted send. It starts at 0, so the first send passes once
    /// GetTime() is above 2.
    /// </summary>
    long lastmessagetime;

    /// <summary>
    /// Carga los datos necesario para utilizar los eventos en pantalla.
    /// </summary>
    public override void FillData()
    {
        // Starts with the panel hidden, so only the open button shows.
        defaultUI();
        cgc = GM.Get().GetGUI(TubiEnums.GUIType.CARDSDUEL).screen.GetComponent<UIDuelViewer>().gamecontroller;
           
        animBottomPanel = bottomPanel.GetComponent<Animator>();

        // Every button clears its listeners before adding one, so calling FillData again does not
        // stack handlers that would fire twice per click.
        openButton.onClick.RemoveAllListeners();
        openButton.onClick.AddListener(() =>
        {
            openPanel();
        });

        muteButton.onClick.RemoveAllListeners();
        muteButton.onClick.AddListener(() =>
        {
            mute();
        });

        likeButton.onClick.RemoveAllListeners();
        likeButton.onClick.AddListener(() =>
        {
            sendmsg(TubiEnums.duelChatMessage.like);
        });

        angryButton.onClick.RemoveAllListeners();
        angryButton.onClick.AddListener(() =>
        {
            sendmsg(TubiEnums.duelChatMessage.angry);
        });

        cryButton.onClick.RemoveAllListeners();
        cryButton.onClick.AddListener(() =>
        {
            sendmsg(TubiEnums.duelChatMessage.cry);
        });

        smileButton.onClick.RemoveAllListeners();
        smileButton.onClick.AddListener(() =>
        {
            sendmsg(TubiEnums.duelChatMessage.smile);
        });

        thanksButton.onClick.RemoveAllListeners();
        thanksButton.onClick.AddListener(() =>
        {
            sendmsg(TubiEnums.duelChatMessage.thanks);
        });

        wellPlayedButton.onClick.RemoveAllListeners();
        wellPlayedButton.onClick.AddListener(() =>
        {
            sendmsg(TubiEnums.duelChatMessage.gg);
        });

        hiButton.onClick.RemoveAllListeners();
        hiButton.onClick.AddListener(() =>
        {
            sendmsg(TubiEnums.duelChatMessage.hello);
        });

        wowButton.onClick.RemoveAllListeners();
        wowButton.onClick.AddListener(() =>
        {
            sendmsg(TubiEnums.duelChatMessage.wow);
        });

        opsButton.onClick.RemoveAllListeners();
        opsButton.onClick.AddListener(() =>
        {
            sendmsg(TubiEnums.duelChatMessage.oops);
        });

        threatButton.onClick.RemoveAllListeners();
        threatButton.onClick.AddListener(() =>
        {
            sendmsg(TubiEnums.duelChatMessage.threat);
        });


        // Closing without sending takes the delayed path, which hides the panel after the Out
        // animation and re-enables the open button.
        closePanelButton.onClick.RemoveAllListeners();
        closePanelButton.onClick.AddListener(() =>
        {
            ClosePanel(false);
        });

        // The icon is set from the sprite only; mute() keeps it in step with cgc.mute after each
        // toggle.
        muteImage.sprite = unmuteSprite;
    }

    public override void ShowData()
    {
       
    }

    private void openPanel()
    {
        bottomPanel.SetActive(true);
    }

    private void defaultUI()
    {
        bottomPanel.SetActive(false);
    }

    /// <summary>
    /// Flips the controller's mute flag and shows the icon for the new state, e.g. false to true
    /// shows muteSprite.
    /// </summary>
    private void mute()
    {
        cgc.mute = !cgc.mute;
        if (cgc.mute)
        {
            muteImage.sprite = muteSprite;
        }
        else
        {
            muteImage.sprite = unmuteSprite;
        }
    }

    void sendmsg(TubiEnums.duelChatMessage msg)
    {
        
        // Sends only when the server clock has moved more than 2 since the last accepted send.
        // With lastmessagetime 100, a click at 102 is dropped and one at 103 goes through. A
        // dropped click leaves the panel open.
        if (ServerController._instance.GetTime()- lastmessagetime> 2)
        {
            lastmessagetime = ServerController._instance.GetTime();
            if (cgc != null)
            {
                cgc.sendMsg(msg.ToString());
                // Unity compares a destroyed object as equal to null, so this stops the bubble
                // from being shown if the screen was destroyed during the send.
                if (this != null && this.gameObject != null)
                {
                    selfEmoti(true, msg);
                }
            }
            
            // Sent path: the panel plays Out and the open button stays locked. processEmoti
            // re-enables the button and, for own messages, hides the panel once the bubble clears.
            ClosePanel(true);
        }

    }

    /// <summary>
    /// Shows a message as a bubble on the own side when own is true and on the rival side
    /// otherwise. like, angry, smile and cry show an icon; the other handled values show a
    /// localized text. Each call starts its own coroutine, so overlapping calls share the same
    /// bubble widgets.
    /// </summary>
    public void selfEmoti(bool own, TubiEnums.duelChatMessage msg)
    {
        Debug.Log("mostramos el mensaje por pantalla , propio:"+own);
        // Same destroyed-object guard as in sendmsg. StartCoroutine needs a live component.
        if (this == null || this.gameObject == null)
        {
            return;
        }
            switch (msg)
            {
                case TubiEnums.duelChatMessage.hello:
                    StartCoroutine(processEmoti( own, null, LocaleManager.getLiteral("_ui_duel_emote_salute")));
                    break;
                case TubiEnums.duelChatMessage.threat:
                    StartCoroutine(processEmoti(own, null, LocaleManager.getLiteral("_ui_duel_emote_threaten")));

                break;
                case TubiEnums.duelChatMessage.angry:
                    StartCoroutine(processEmoti( own, angrySprite, LocaleManager.getLiteral(string.Empty)));
                break;
                case TubiEnums.duelChatMessage.like:
                    StartCoroutine(processEmoti( own, likeSprite, LocaleManager.getLiteral(string.Empty)));
                break;
                case TubiEnums.duelChatMessage.smile:
                StartCoroutine(processEmoti(own, smileSprite, LocaleManager.getLiteral(string.Empty)));
                break;
                case TubiEnums.duelChatMessage.cry:
                    StartCoroutine(processEmoti( own, crySprite, LocaleManager.getLiteral(string.Empty)));
                break;
                case TubiEnums.duelChatMessage.thanks:
                    StartCoroutine(processEmoti( own, null, LocaleManager.getLiteral("_ui_duel_emote_thanks")));

                break;
                case TubiEnums.duelChatMessage.gg:
                    StartCoroutine(processEmoti( own, null, LocaleManager.getLiteral("_ui_duel_emote_wellplayed")));
                break;
                case TubiEnums.duelChatMessage.wow:
                    StartCoroutine(processEmoti(own, null, LocaleManager.getLiteral("_ui_duel_emote_wow")));
                break;
                case TubiEnums.duelChatMessage.oops:
                    StartCoroutine(processEmoti(own, null, LocaleManager.getLiteral("_ui_duel_emote_oops")));
                break;
            }

        // Runs after the switch for every value, including values with no case. Only the four
        // values that map to animations have an effect.
        LaunchTubiAnim(own, msg);
    }


    /// <summary>
    /// Picks the rival's or the own Tubi from the duel viewer on the controller. Nothing happens if
    /// any link in that chain is null.
    /// </summary>
    void LaunchTubiAnim(bool own, TubiEnums.duelChatMessage msg) {
        if (!own)
        {
            //mensaje del rival
            if (cgc != null && cgc.udv !=null && cgc.udv.rival_tubi != null)
            {
                LaunchTubiAnim( cgc.udv.rival_tubi.GetComponent<TubiOnCamera>(),  msg);
            }
        } else
        {
            if (cgc != null && cgc.udv != null && cgc.udv.own_tubi != null)
            {
                LaunchTubiAnim( cgc.udv.own_tubi.GetComponent<TubiOnCamera>(),  msg);
            }
        }
    }


    /// <summary>
    /// Maps angry, smile, cry and wow to the angry, happy, sad and ThugLife animations. Any other
    /// message plays none.
    /// </summary>
    void LaunchTubiAnim( TubiOnCamera tubi, TubiEnums.duelChatMessage msg)
    {
        if (tubi == null)
        {
            return;
        }
        if (msg == TubiEnums.duelChatMessage.angry)
        {
            tubi.AngryAnim();
        } else if (msg == TubiEnums.duelChatMessage.smile)
        {
            tubi.HappyAnim();
        }
        else if (msg == TubiEnums.duelChatMessage.cry)
        {
            tubi.SadAnim();
        }
        else if (msg == TubiEnums.duelChatMessage.wow)
        {
            tubi.ThugLifeAnim();
        }
    }

    /// <summary>
    /// Every close plays the Out trigger. With isSend true, the panel object stays active and the
    /// open button stays locked until processEmoti releases it. With false, the panel is hidden
    /// after 0.5 seconds.
    /// </summary>
    private void ClosePanel(bool isSend = false)
    {
        animBottomPanel.SetTrigger("Out");
        if (isSend)
        {
            openButton.interactable = false;// lo reactivamos al final de la animacion (tiempo)
        }
        else
        {
            StartCoroutine(waitToClose());
        }
        
    }

    /// <summary>
    /// Waits for the Out animation before deactivating the panel. Deactivating the GameObject at
    /// once would stop its Animator mid-animation.
    /// </summary>
    private IEnumerator waitToClose()
	{
		// Buscamos el lapso de tiempo
		yield return new WaitForSeconds(0.5f);
        bottomPanel.SetActive(false);
        openButton.interactable = true;
    }

    /// <summary>
    /// Waits 0.5 s, then shows the text and/or icon on the chosen side; each part is skipped when
    /// it is empty or null. The bubble stays 3 s and then both parts of that side are hidden, for a
    /// total lifetime of 3.5 s.
    /// </summary>
    IEnumerator processEmoti(bool own, Sprite img, string str)
    {

        // Buscamos el lapso de tiempo
        yield return new WaitForSeconds(0.5f);

        if (own) {
            if (!string.IsNullOrEmpty(str))
            {
                this.tubiAnswerTextGo.SetActive(true);
                this.tubiAnswerText.text = str;
            }
            if (img != null)
            {
                this.tubiAnswerIconGo.SetActive(true);
                this.tubiAnswerImage.sprite = img;
            }
            
           
        } else
        {
            if (!string.IsNullOrEmpty(str))
            {
                this.rivalAnswerTextGo.SetActive(true);
                this.rivalAnswerText.text = str;
            }
            if (img != null)
            {
                this.rivalAnswerIconGo.SetActive(true);
                this.rivalAnswerImage.sprite = img;
            }
        }

        yield return new WaitForSeconds(3);

        // Released on both sides, so a rival bubble ending also unlocks the open button.
        openButton.interactable = true;
        if (own)
        {
            this.tubiAnswerTextGo.SetActive(false);
            this.tubiAnswerIconGo.SetActive(false);
            // Only own bubbles close the panel, which completes the isSend path of ClosePanel.
            bottomPanel.SetActive(false);
        } else
        {
            this.rivalAnswerIconGo.SetActive(false);
            this.rivalAnswerTextGo.SetActive(false);
        }
    }
}
