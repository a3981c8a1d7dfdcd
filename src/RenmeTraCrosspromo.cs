using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class RenmeTraCrosspromo : MonoBehaviour
{
	#if UNITY_ANDROID
	public static string PLATFORM = "android";
	#elif UNITY_IOS
	public static string PLATFORM = "ios";
	#elif UNITY_WINRT
	public static string PLATFORM = "winrt";
	#elif UNITY_PLAYSTATION4
	public static string PLATFORM = "ps4";
	#elif UNITY_STADIA
	public static string PLATFORM = "stadia";
	#else
	public static string PLATFORM = "generic";
	#endif
		
	public int gameID;

	[HideInInspector]
	public bool isReadyToShow = false;

	//Objects asigned manually in editor
	public Image promoImage;
	public Text descriptionText;
	public Text titleText;
	public GameObject promoPanel;
	public GameObject newInfo;
	public GameObject playButton;
	public GameObject okButton;
	public GameObject cancelButton;
	public RectTransform panelTransform;
	public float height_with_desc;
	public float height_without_desc;

	public static RenmeTraCrosspromo Instance = null;

	string id_banner;
	string titulo;
	string descripcion;
	bool has_image;
	bool has_url;
	System.DateTime install_start_time;

	public bool show_auto = true;
	public int hour_cap = 1;
	public int first_session_hours_cap = 2;
	
	void Awake ()
	{
	  	//Check if instance already exists
        if (Instance != null && Instance != this) 
            {      
                Destroy(gameObject);      
                return;    
            }          

        Instance = this;
   		DontDestroyOnLoad(gameObject);

		string install_time = PlayerPrefs.GetString("first_install_time", string.Empty);
		if( install_time == string.Empty )
		{
			install_start_time = System.DateTime.UtcNow.ToLocalTime();
			PlayerPrefs.SetString("first_install_time", install_start_time.ToString("yyyy/MM/dd HH:mm:ss"));
		}
		else
		{
			install_start_time = System.DateTime.Parse(install_time);
		}
	}

	void Start ()
	{
		preloadPromo();
	}
	
	void preloadPromo ()
	{
		try
		{
			string version = Application.version;
			int testing = 0;
			
			string bannerSeen = PlayerPrefs.GetString("CrossPromoBannersSeen", string.Empty);
			string url = "http://www.promo-server.example/banner_server.php?id_producto="+gameID+"&accion=impresion&platform="+PLATFORM+"&version=3&lang="+Application.systemLanguage.ToString()+"&seen="+bannerSeen+"&gversion="+version+"&test="+testing;
			
			WWW www = new WWW(url);
			while (!www.isDone) { }
			string response = www.text;
			bool resul = false;
			Dictionary<string, object> responseJson = (Dictionary<string, object>)fastJSON.JsonParser.JsonDecode(response, ref resul);
			if (resul) {
				if(responseJson["codigo"].ToString()=="1")
				{
					//cargo parametros
					id_banner = responseJson["id_banner"].ToString();
					titulo = responseJson["titulo"].ToString();
					descripcion = responseJson["descripcion"].ToString();
					has_image = responseJson["has_image"].ToString() == "1";
					has_url = !string.IsNullOrEmpty(responseJson["url"].ToString());
					
					//si el aviso visto tiene  imagen
					promoImage.gameObject.SetActive(has_image);
					//si el aviso visto tiene  url
					cancelButton.SetActive(has_url);
					
					//modifico tamaño del panel
					if (string.IsNullOrEmpty(descripcion))
					{
						descriptionText.gameObject.SetActive(false);
						Vector2 new_size = panelTransform.sizeDelta;
						new_size.y=height_without_desc;
						panelTransform.sizeDelta = new_size;
						playButton.SetActive (false);
					}
					else
					{
						descriptionText.text = descripcion;
						descriptionText.gameObject.SetActive(true);
						Vector2 new_size = panelTransform.sizeDelta;
						new_size.y=height_with_desc;
						panelTransform.sizeDelta = new_size;
						
						playButton.SetActive (false);
					}
					
					if(!has_image)
					{
						//Si hay imagen, el alto del panel no se modifica
						Vector2 new_size = panelTransform.sizeDelta;
						new_size.y-= promoImage.rectTransform.sizeDelta.y;
						panelTransform.sizeDelta = new_size;
					}
					
					//si el aviso tiene titulo
					if (string.IsNullOrEmpty(titulo))
					{
						newInfo.SetActive(false);
					}
					else
					{
						newInfo.SetActive(true);
						titleText.text = titulo;
					}
					
					//si no lo vi
					int bannerWasShown = PlayerPrefs.GetInt("CrossPromoShown"+id_banner, 0); 
					
					if (testing == 1)
					{
						bannerWasShown = 0;
					}
					
					if(bannerWasShown == 0 && CanSeePromoTimeRestriction() )
					{
						StartCoroutine(fetchImageAsyncTask ("http://www.promo-server.example/images/banners/banner"+id_banner+".png"));
					}					
					else
					{
						id_banner=string.Empty;
					}
				}
			}
		}
		catch (System.Exception ex)
		{
			Debug.LogWarning(ex.Message+ex.StackTrace);
			id_banner=string.Empty;
		}
	}

	IEnumerator fetchImageAsyncTask (string url)
	{
		WWW connector = new WWW(url);
		yield return connector;
		
		bool success = string.IsNullOrEmpty(connector.error);
		Texture2D tex = null;
		
		if (success) {
			
			tex = connector.texture;
			
			Sprite s = Sprite.Create(tex, new Rect(0, 0, tex.width, tex.height), new Vector2(0, 0), 128.0f);    
			promoImage.sprite = s;	
			
			isReadyToShow = true;	
			if (show_auto) 
			{
				showPanel();
			}
			
		} 
		
		connector.Dispose();
	}

	public void showPanel (){
		if(isReadyToShow)
		{
			promoPanel.SetActive(true);
			
		}
	}

	public void buttonOKClicked() {
		string version = Application.version;
		int testing = 0;
		//si tiene un url open de clic
		if(has_url)
		{
			string url = "http://www.promo-server.example/banner_server.php?id_banner="+id_banner+"&id_producto="+gameID+"&accion=click&platform="+PLATFORM+"&version=3&lang="+Application.systemLanguage.ToString()+"&gversion="+version+"&test="+testing;	
			Application.OpenURL(url);		
		}
		PlayerPrefs.SetInt("CrossPromoShown"+id_banner, 1);
		PlayerPrefs.Save();
		string bannerSeen = PlayerPrefs.GetString("CrossPromoBannersSeen", string.Empty);
		if (bannerSeen != string.Empty) {
			bannerSeen += ",";
		}
		bannerSeen += string.Empty + id_banner;
		PlayerPrefs.SetString("CrossPromoBannersSeen", bannerSeen);
		
		id_banner = string.Empty;
		
		promoPanel.SetActive(false);
		isReadyToShow = false;

		RegisterPromoSeen();
	}

	public void buttonCancelClicked() {
		promoPanel.SetActive(false);
		isReadyToShow = false;
		RegisterPromoSeen();
	}				

	public void RegisterPromoSeen()
	{
		PlayerPrefs.SetString("CrossPromoShown-lasttime", System.DateTime.UtcNow.ToLocalTime().ToString("yyyy/MM/dd HH:mm:ss"));
	}

	public bool FirstSessionCap()
	{
		int minutes_since_install = Mathf.Abs((int)(System.DateTime.UtcNow.ToLocalTime().Subtract(install_start_time).TotalMinutes));
		if( minutes_since_install >= (first_session_hours_cap*60) )
			{
				return true;
			}

		return false;
	}

	public bool CanSeePromoTimeRestriction()
	{
		string lastseen = PlayerPrefs.GetString("CrossPromoShown-lasttime", string.Empty);
		if( !string.IsNullOrEmpty(lastseen) )
		{
			//calculo tiempo
			System.DateTime lastseenDateTime = System.DateTime.Parse(lastseen);
			int minutes_since_lastseen = Mathf.Abs((int)(System.DateTime.UtcNow.ToLocalTime().Subtract(lastseenDateTime).TotalMinutes));
			if ( minutes_since_lastseen > (hour_cap*60) ) 
				{
					if(FirstSessionCap())
						return true;
					return false;
				}
			else {
				return false;
			}
		}
		else 
		{
			if (FirstSessionCap())
				return true;
			return false;
		}
	}
}
