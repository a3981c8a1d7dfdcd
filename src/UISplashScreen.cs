/*
 * Keeps one loading canvas alive across scene loads and shows loading progress through a static
 * entry point that forwards to the live instance. Progress updates a localized subtitle and a
 * slider. At 100% the canvas destroys itself, plays an alert sound when the current character's
 * proactivity is at or below the balance threshold, and clears the server session expiry state.
 * Awake prepares the four alert windows and hides them.
 */
using UnityEngine;
using TMPro;
using UnityEngine.UI;

public class UISplashScreen : MonoBehaviour {
    [SerializeField]
    TextMeshProUGUI loadingPercent;
    [SerializeField]
    Slider progressSlider;
    [SerializeField]
    public UIAlertText alertWindow;
    [SerializeField]
    public UIAlertText inputWindow;
    [SerializeField]
    public UIAlertAccountConflict conflictWindow;
    [SerializeField]
    public UIAlertAlreadyHaveAccount alreadyWindow;

    public static UISplashScreen m_instance = null;
    static float last_time;
    void Awake()
    {
        //Controlamos que el canvador de loge + splash se instancia solo una vez.
        if (m_instance == null)
        {
            m_instance = this;
            //Sino esta la instancia principal, la creamos y le decimos que no se destruya.
            GameObject.DontDestroyOnLoad(this.gameObject);
        }
        else
        {
            // A second copy is destroyed, and the return keeps it from preparing or hiding its own
            // windows.
            GameObject.Destroy(this.gameObject);
            return;
        }

        alertWindow.FillData();
        inputWindow.FillData();
        alreadyWindow.FillData();
        alertWindow.gameObject.SetActive(false);
        inputWindow.gameObject.SetActive(false);
        conflictWindow.gameObject.SetActive(false);
        alreadyWindow.gameObject.SetActive(false);
    }
    /// <summary>
    /// Static so loaders need no reference. When no instance exists, only the time is recorded.
    /// Unity treats a destroyed instance as null, so calls after completion are ignored.
    /// </summary>
    public static void setPercent(float percent)
    {
        last_time = Time.realtimeSinceStartup;
        if (m_instance != null)
        {
            m_instance.setInstancePercent(percent);
        }
    }

    void setInstancePercent(float percent)
    {
        percent = Mathf.Clamp01(percent);

        // Picks one of ten subtitle literals. For example, 0.37 gives 37/10 + 1 = 4, 0 gives 1,
        // and 1.0 gives 11, which is clamped to 10.
        loadingPercent.text = LocaleManager.getLiteral("_ui_splashscreen_loading_subtitle_" + (Mathf.Clamp(((int)(100 * percent) / 10) + 1, 1, 10)));
        progressSlider.value = percent;

        if (percent >= 1f)
        {
            // Destroy takes effect at the end of the frame, so the rest of this block still runs.
            GameObject.Destroy(gameObject);
            DB.Ccharacters current_character = DB.DAO.characters.currentChar;
            if (current_character != null)
            {
                float proactivity = DB.DAO.proactivity_reward.calculateProactivityValue(current_character);
                proactivity = Mathf.Clamp(proactivity, 0, 100f);
                if (proactivity <= DB.DAO.game_balance.gb_proactivity_alert.value)
                {
                    SoundManager.playSound("Proactivity_Alert", 0.5f);
                }
            }
            ServerController._instance.currentSessionExpireTime = 0.0f;
            ServerController._instance.sessionExpired = false;
        }
    }

    public void ShowAlreadyHaveAccount()
    {
        alreadyWindow.gameObject.SetActive(true);
    }
}
