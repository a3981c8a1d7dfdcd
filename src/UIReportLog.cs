/*
 * Keeps recent log messages in a circular buffer, created with size 100 and fed by Unity's log
 * callback. It uploads them as a form post, along with device and account details, when an
 * exception is logged, when a watched timeout runs out or when SendReport is called. Awake keeps
 * the first instance as a persistent singleton and destroys later copies before they subscribe. A
 * PlayerPrefs setting, which defaults to automatic, decides whether a detected problem uploads at
 * once or only marks a report as pending.
 */
using System;
using System.Collections;
using System.Linq;
using UnityEngine;

using TubiEnums;


/// <summary>
/// Class for handle log file that is sended to server in case of crash, exception or timeout
/// </summary>
public class UIReportLog : MonoBehaviour
{
	public enum Reason
	{
		None,
		Crashed,	
		Exception,
		Timeout
	};

	public static UIReportLog instance = null;
	/// <summary>
	/// Once set, HandleException ignores all later messages, so the buffer keeps the lines leading
	/// up to the first problem.
	/// </summary>
	public bool exception_found;
	
	CircularBuffer<string> logs;
	public Reason currentReason;
	private bool checkingTimeout = false;
    private float lastActionTime;
    private float timeoutLimit = 15f;



    /// <summary>
    /// Creates the buffer the first time a message arrives. An exception adds its stack trace as a
    /// second entry and triggers an upload or a pending report only once, because of the flag.
    /// </summary>
    void HandleException(string condition, string stackTrace, LogType type)
	{
		if (exception_found)
			return;
		if (logs == null)		
            logs = new CircularBuffer<string>(100);
        logs.Put(type.ToString() + " " + condition);
		
        if (type == LogType.Exception)
		{
            logs.Put(stackTrace);
            exception_found = true;
			
			if (PlayerPrefs.GetInt("SendReportsAutomatically", 1) == 1)
			{
                currentReason = Reason.Exception;
                StartUpload("Automatic Exception report");
					
			}
			else
            {
                EnableLogSenderButton(Reason.Exception);
				
			}
		}
	}
	
    /// <summary>
    /// Returns true if any non-null buffered entry contains the substring, and false when no buffer
    /// exists yet.
    /// </summary>
    private bool logsContains(string data)
    {
        if (logs!=null)
        {
            string[] logsarray = logs.ToArray();
            for (int i=0; i<logsarray.Length; i++)
            {
                if (logsarray[i] != null && logsarray[i].Contains(data))
                {
                    return true;
                }
            }
        }
        return false;
    }

	
	void OnApplicationQuit()
	{
		PlayerPrefs.SetInt("GameStartedCheck", 0);

        PlayerPrefs.Save();

    }

    /// <summary>
    /// Uses realtimeSinceStartup, which is not affected by timeScale. For example, with
    /// lastActionTime 10 and a limit of 15, the check fires at 25.0 because the difference is no
    /// longer below the limit.
    /// </summary>
    void Update()
    {
		if (!checkingTimeout)
			return;
		
		var now = Time.realtimeSinceStartup;
        var diference = now - lastActionTime;

        if (diference < timeoutLimit)
			    return;
		
		// Turned off before the report goes out, so one timeout produces one upload until
		// startTimeoutCheck is called again.
		checkingTimeout = false;
		
	   if (PlayerPrefs.GetInt("SendReportsAutomatically", 1) == 1) {
           currentReason = Reason.Timeout;
           StartUpload("Automatic timeout detected");
       }
       else
       {
           EnableLogSenderButton(Reason.Timeout);
       }
    }
	
	public void SendReport(string desc)
	{
		// Reason None still takes the branch that attaches the buffered logs.
		this.currentReason = Reason.None;
		this.StartUpload(desc);
	}

    public void startTimeoutCheck(float timeout)
    {         
        timeoutLimit = timeout;
        // Resets the timestamp before enabling the check, so an old lastActionTime cannot trigger
        // a timeout straight away.
        updateTimeout();
		checkingTimeout = true;
        Debug.Log("started");
    }

    public void stopTimeoutCheck()
    {
		checkingTimeout = false;
    }

    public void updateTimeout()
    {
        lastActionTime = Time.realtimeSinceStartup;
    }
	
	void Awake()
	{
		if(UIReportLog.instance == null)
		{
			UIReportLog.instance = this;
			DontDestroyOnLoad(gameObject);
		}
		else
		{
			Destroy(gameObject);
			return;
		}
		
		Application.logMessageReceived += HandleException;
		// This overrides the field's initial 15 seconds; startTimeoutCheck later replaces it with
		// its own argument.
		timeoutLimit = 30f;

    }
    
    void OnDestroy()
    {
    }
	
	public void EnableLogSenderButton(Reason r)
	{
		exception_found = true;
        currentReason = r;		
    }	

	void StartUpload(string desc)
    {
        StartCoroutine(UploadLevel(desc));
    }
	
	IEnumerator UploadLevel(string desc) 
    {
        WWWForm form = new WWWForm();
        form.AddField("action", "level upload");
		string appversion = Application.version;

        string username = string.Empty;
        // The device's unique ID is used only when no account is loaded; otherwise the account's
        // user ID replaces it in the "email" field.
        string userid = ServerController.getUniqueID();
        if (DB.DAO.accounts != null && DB.DAO.accounts.userAccount != null)
        {
            username = DB.DAO.accounts.userAccount.nickname;
            userid = DB.DAO.accounts.userAccount.userid;
        }

		form.AddField("user", username);
        form.AddField("email", userid);
        form.AddField("description", desc);
		form.AddField("lang", LocaleManager.currentLanguage);
        
		// Memory sizes are converted from megabytes to gigabytes, so 2048 becomes 2.
		form.AddField("system", SystemInfo.deviceType + " " + SystemInfo.deviceModel + " " + SystemInfo.deviceName + "\n"
									+ SystemInfo.graphicsDeviceName + "/" + SystemInfo.graphicsDeviceVersion + 
									"/Memory=" + SystemInfo.graphicsMemorySize / 1024.0f + "Gb\n"+ 
									SystemInfo.operatingSystem + "\n" + SystemInfo.processorType + "/ RAM=" + 
									SystemInfo.systemMemorySize / 1024.0f + "Gb");

        form.AddField("version", appversion);
        form.AddField("game", Application.productName);
        form.AddField("reason", this.currentReason.ToString());

		string filename = string.Empty;
		byte[] bytes = new byte[0];
		if (this.currentReason == Reason.Timeout ||this.currentReason == Reason.Exception || this.currentReason == Reason.None)
		{
			#region valvorio_crashreport
			if (logs != null)
						{
							string texto = string.Empty;
				
							var _logArray = logs.ToArray();
				
							for (int i=0; i<_logArray.Length; ++i)
							{
								if(_logArray[i] != null)
									texto+=_logArray[i]+"\n";
							}
			
							// ASCII encoding turns any non-ASCII character in the log into '?'.
							bytes = System.Text.Encoding.ASCII.GetBytes(texto);
						
							filename= "logs.txt";
					
							Debug.Log( filename + " " +bytes.Length );				
              
							form.AddField("logs", "file");
							form.AddBinaryData("logs", bytes, filename, "application/yls");
						}				
			 #endregion valvorio_crashreport
			}
			else if (this.currentReason == Reason.Crashed)
			{
				filename = "logs.txt";
				// For a crash, the last Unity crash report is sent instead of the buffer. When
				// there is none, a line giving the report count is sent.
				if (CrashReport.lastReport != null)
				{
					bytes = System.Text.Encoding.ASCII.GetBytes(CrashReport.lastReport.text);
				}
				else
				{
					bytes = System.Text.Encoding.ASCII.GetBytes("No crash report num reports=" + CrashReport.reports.Length);
				}

				Debug.Log( filename + " " +bytes.Length);
				form.AddField("logs", "file");
                form.AddBinaryData("logs", bytes, filename, "application/yls");
			}		

        WWW w = new WWW("https://www.reports-server.example/levelupload.php", form);
        // Waits until the request finishes; a non-null error is printed and nothing is retried.
        yield return w;
        if (w.error != null)
        {
            print(w.error);
        }
        else
        {
            if (w.uploadProgress == 1 && w.isDone == true)
            {
                print("upload ok");
            }
            print("bye");
        }
    }
	
	/// <summary>
	/// Joins the buffered entries with a newline after each one, as the upload does. Returns empty
	/// when nothing has been logged.
	/// </summary>
	public string dumplogs()
	{
	
	   if (logs != null)
        {
            string texto = string.Empty;
            var _logArray = logs.ToArray();
            
            for (int i=0; i<_logArray.Length; ++i)
            {
                if(_logArray[i] != null)
                    texto+=_logArray[i]+"\n";
            }
            return texto;
        }
        return string.Empty;
	}
}
