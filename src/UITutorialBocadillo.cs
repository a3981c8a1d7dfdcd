/*
 * Shows a tutorial speech bubble whose localized text is typed out word by word. The static
 * setNextMessage stores the literal, position and mirroring, then disables and reshows the
 * TUTORIALMESSAGE screen. FillData places and flips the bubble from that stored state, and
 * ShowData starts showTypeWriterText. That coroutine splits the text at spaces and rich-text tags
 * and passes each span to showTextUpTo, which types one character per character_show_delay and
 * signals completion through the static allword flag. A mouse release during typing shows the
 * whole text at once by setting allmessage, which both loops check.
 */
using System.Collections;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class UITutorialBocadillo : UIScreenBase
{
    private static string nextMessage = null;
    private static string nextMessageKey = null;
    private static int positionx = 0;
    private static int positiony = 0;
    private static bool invert = false;

    public TextMeshProUGUI message;
    public RectTransform bocadillo;
    public Image bocadillo_image;
    public float character_show_delay = .02f;
    public bool showingmessage;
    private static bool allmessage = false;
    private static bool allword = true;
    private GameObject mano;
    private string color_show = "#444";

    private GamePropBase TableAnchors;

    public UITutorialBocadillo() : base()
    {
    }

    public void Awake()
    {
        Debug.Log("registrando");

        InputManager.RegisterMouseUp(mouseUp);
    }

    public void OnDestroy()
    {
        Debug.Log("desregistrando");

        InputManager.UnRegisterMouseUp(mouseUp);
    }

    public void HideTempMessage()
    {
        bocadillo.gameObject.SetActive(false);
    }

    public void ShowMessage()
    {
        bocadillo.gameObject.SetActive(true);
    }

    public static void setNextMessage(string m)
    {
        UITutorialBocadillo.setNextMessage(m, 0, 0, false);
    }

    public static void setNextMessage(string m, int px, int py, bool _invert = false)
    {
        // The reshow is skipped when the same key is requested and the screen is already open, so
        // typing does not restart. A new key or a closed screen goes through.
        if (m != nextMessageKey || !GM.Get().IsScreenOpen(TubiEnums.GUIType.TUTORIALMESSAGE))
        {
            nextMessageKey = m;
            invert = _invert;
            nextMessage = LocaleManager.getLiteral(m);
            positionx = px;
            positiony = py;
            GM.Get().DisableGUI(TubiEnums.GUIType.TUTORIALMESSAGE);
            GM.Get().ShowGUI(TubiEnums.GUIType.TUTORIALMESSAGE);
        }
    }

    public override void ShowData()
    {
        allmessage = false;
        StartCoroutine(showTypeWriterText());
    }

    public void mouseUp(int button, Vector3 pos)
    {
        if (showingmessage)
        {
            message.text = "<color=" + color_show + ">" + nextMessage + "</color>";
            allmessage = true;
            if (isActiveAndEnabled)
            {
                StartCoroutine(showingfalse());
            }
        }
    }

    public override void FillData()
    {
        message.text = string.Empty;
                
        bocadillo.anchoredPosition = new Vector2(positionx, positiony);

        Vector3 lscale = this.bocadillo_image.transform.localScale;    
        // Abs comes first so repeated fills do not stack flips. invert then mirrors the bubble,
        // and the text receives the same scale.
        lscale.x = Mathf.Abs(lscale.x);
        if (invert)
        {
            lscale.x = -lscale.x;
        }
        this.bocadillo_image.transform.localScale = lscale;
        this.message.transform.localScale = lscale;
    }

    private void nextTag(out int ini, out int end, int index)
    {
        // Finds the next tag's '<' and '>' from index. With no tag left, ini becomes the text
        // length so every later space falls before it, and end is -1.
        ini = nextMessage.IndexOf('<', index);
        if (ini == -1)
        {
            ini = nextMessage.Length;
            end = -1;
        }
        else
        {
            end = nextMessage.IndexOf('>', ini);
        }
    }

    IEnumerator showTypeWriterText()
    {
        showingmessage = true;
        // Sizes the text box for the full message at width 420 before typing starts, so the bubble
        // does not grow as words appear.
        Vector2 size = this.message.GetPreferredValues(nextMessage, 420, 0);
        this.message.gameObject.GetComponent<LayoutElement>().preferredHeight = size.y;
        int ini_tag, end_tag;
        nextTag(out ini_tag, out end_tag, 0);
        int lasti = 0;
        int i = nextMessage.IndexOf(' ');
        if (i == -1)
        {
            i = nextMessage.Length;
        }
        while (i < nextMessage.Length && !allmessage)
        {
            int showTo, fromTo;
            // A space before the next tag ends a word, so typing stops at the space and resumes
            // after it. Otherwise typing stops at the tag and jumps past it. For "Hi <b>you</b>
            // there" the spans are "Hi", an empty span before <b>, "you" up to </b>, and then
            // "there". Tags enter the text whole and are not typed out.
            if (i < ini_tag)
            {
                showTo = i;
                fromTo = i + 1;
            }
            else
            {
                showTo = ini_tag;
                fromTo = end_tag + 1;
                nextTag(out ini_tag, out end_tag, fromTo);
            }
            allword = false;
            StartCoroutine(showTextUpTo(lasti, showTo));

            while (!allword) { yield return null; }

            lasti = fromTo;
            i = nextMessage.IndexOf(' ', lasti);
            if (i == -1)
            {
                i = nextMessage.Length;
            }
        }

        if (!allmessage)
        {
            StartCoroutine(showTextUpTo(lasti, nextMessage.Length));
        }
        showingmessage = false;
        yield return null;
    }

    IEnumerator showTextUpTo(int start_white, int end_white)
    {
        // Everything before start_white, tags included, is already shown in color_show. Only the
        // current span's untyped remainder follows, in white.
        string str0 = "<color=" + color_show + ">" + nextMessage.Substring(0, start_white);
        int len = end_white - start_white;
        string str1 = nextMessage.Substring(start_white, len);

        for (int i = 0; i < len && !allmessage; ++i)
        {
            str0 += str1[0];
            str1 = str1.Remove(0, 1);

            message.text = str0 + "</color><color=white>" + str1;
            yield return new WaitForSeconds(character_show_delay);
        }
        allword = true;
        yield return null;
    }

    IEnumerator showingfalse()
    {
        yield return new WaitForSeconds(0.1f);
        showingmessage = false;
    }

    public void HideMessage()
    {
        this.CloseScreen();
    }

    public override void CloseScreen()
    {
        // Stops the typing coroutines so they stop writing to the closing screen.
        StopAllCoroutines();
        base.CloseScreen();
    }

    public string GetNextMessageKey()
    {
        return nextMessageKey;
    }
}
