/*
 * Draws the main menu with immediate-mode GUI, scaling rectangles laid out for a 1280 by 800
 * screen to the real one. Music and sound choices live in PlayerPrefs as "True" or "False" under
 * MusicOn and SoundOn: Start normalises them, the buttons flip them, and Update applies music to
 * the menu audio object. Escape toggles a quit panel that replaces the main buttons. The mission
 * button loads scene 1, and ads, more games and rating go through AdsManager.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Collections;
using UnityEngine;



[Serializable]public class menu : MonoBehaviour
{
    /// <summary>
    /// Reference size the Rect fields are authored in. OnGUI scales by screen size divided by
    /// these, so on a 1920 by 1200 screen every rect is drawn 1.5 times larger.
    /// </summary>
    public float width = 1280F;
    public float height = 800F;
    public GUIStyle missionBtn;
    public Rect missionBtnR;
	
	public GUIStyle musicOnText;
    public Rect musicOnR;
    public GUIStyle musicOffText;
    public Rect musicOffR;
	
    public GUIStyle texShare;
    public Rect ShareR;
    public GUIStyle texApp;
    public Rect texAppR;
    public GUIStyle texSoundOn;
    public Rect SoundOnR;
    public GUIStyle texSoundOff;
    public Rect SoundOffR;
	public Texture texTitle;
    public Rect TitleR;
	
	public Texture texBGQuit;
    public Rect texBGQuitR;
    public GUIStyle texQuit;
    public Rect texQuitR;
    public GUIStyle texNo;
    public Rect texNoR;
    /// <summary>
    /// Toggled by Escape in Update and cleared by the No button.
    /// </summary>
    public static bool isQuit;
    public GUISkin mySkin;
	
    public Share shareClass;
    public int playerHealth;

    /// <summary>
    /// Set when the mission button is pressed; it is static, so it can still be read after the
    /// scene changes.
    /// </summary>
    public static bool isPlay;

    private float SW, SH;

    private Rect rectTryMe;
    private bool istexTryMe;

    public GameObject MenuAudio;

    public static AndroidJavaClass pluginClass;
    public static AndroidJavaObject jObject;

    private bool isPause;
    
    public menu()
    {

        SW = Screen.width;
        SH = Screen.height;

        // Square at the bottom-left with a side of 25.6% of screen height. On an 800-pixel-high
        // screen, the side is 204.8 and the square starts at y 595.2.
        rectTryMe = new Rect(0, Screen.height - Screen.height * 0.256f, Screen.height * 0.256f, Screen.height * 0.256f);

        istexTryMe = true;
    }

    public virtual void Start()
    {
        // Any value other than "False", including an unset key, is written back as "True", so
        // later code compares only against those two strings.
        if (PlayerPrefs.GetString("MusicOn") == "False")
        {
            PlayerPrefs.SetString("MusicOn", "False");
            PlayerPrefs.Save();
        }
        else
        {
            PlayerPrefs.SetString("MusicOn", "True");
            PlayerPrefs.Save();
        }
        
        if (PlayerPrefs.GetString("SoundOn") == "False")
        {
            PlayerPrefs.SetString("SoundOn", "False");
            PlayerPrefs.Save();
        }
        else
        {
            PlayerPrefs.SetString("SoundOn", "True");
            PlayerPrefs.Save();
        }
        LoadMyResources();
        
    }

    public virtual void OnEnable()
    {
		// Each time the menu is enabled, it initialises ads and requests banner and full-screen
		// ads.
		AdsManager.GetInstance().InitiateAds();
        AdsManager.OnEnable();
        AdsManager.ShowBannerAd();
        AdsManager.ShowBannerBC();
        AdsManager.ShowAd();
    }
    
    public virtual void Update()
    {
		// Escape flips between the main buttons and the quit panel.
		if (Input.GetKeyDown(KeyCode.Escape))
            isQuit = !isQuit;
		
        // Applied every frame, so a music button press takes effect on the next frame.
        if(PlayerPrefs.GetString("MusicOn") == "True")
        MenuAudio.gameObject.SetActive(true);	
            if (PlayerPrefs.GetString("MusicOn") == "False")
                MenuAudio.gameObject.SetActive(false);
        
    }

    public virtual void OnGUI()
    {
        // width is a float, so this is float division even though Screen.width is an int.
        float rx = Screen.width / width;
        float ry = Screen.height / height;

		// Scales everything drawn below, so all Rect fields are in 1280 by 800 units.
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(rx, ry, 1));

        if (!isQuit)
        {
            GUI.DrawTexture(TitleR, texTitle);
        // Only the button for the current state is drawn. Clicking it flips and saves the
        // preference, and the opposite button appears on the next GUI pass.
        if (PlayerPrefs.GetString("MusicOn") == "True")
        {
            if (GUI.Button(musicOnR, string.Empty, musicOnText))
            {
                PlayerPrefs.SetString("MusicOn", "False");
                PlayerPrefs.Save();
            }
        }
        else
        {
            if (GUI.Button(musicOffR, string.Empty, musicOffText))
            {
                PlayerPrefs.SetString("MusicOn", "True");
                PlayerPrefs.Save();
            }
        }
		
        if (PlayerPrefs.GetString("SoundOn") == "True")
        {
            if (GUI.Button(SoundOnR, string.Empty, texSoundOn))
            {
                PlayerPrefs.SetString("SoundOn", "False");
                PlayerPrefs.Save();
            }
        }
        else
        {
            if (GUI.Button(SoundOffR, string.Empty, texSoundOff))
            {
                PlayerPrefs.SetString("SoundOn", "True");
                PlayerPrefs.Save();
            }
        }
			
			 if (GUI.Button(missionBtnR, string.Empty, missionBtn))
            {
                // Load only starts the activity indicator, and LoadLevel(1) loads the scene at
                // build index 1.
                StartCoroutine(Load());
                Application.LoadLevel(1);
                isPlay = true;
            }
		

		if (GUI.Button(texAppR, string.Empty, texApp)) AdsManager.ShowMoreGames();
		if (GUI.Button(ShareR, string.Empty, texShare)) AdsManager.ShowRate();
			}
        else
        {
			GUI.DrawTexture(texBGQuitR, texBGQuit);
            // The quit button hands off to AdsManager.Update instead of quitting here.
            if (GUI.Button(texQuitR, string.Empty, texQuit)) AdsManager.Update();
            if (GUI.Button(texNoR, string.Empty, texNo))
                isQuit = false;
        }
    }

    public virtual void LoadMyResources()
    {

        
    }




    /// <summary>
    /// Shows the large activity indicator while the next scene loads; nothing here stops it.
    /// </summary>
    public virtual IEnumerator Load()
    {
        Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
        Handheld.StartActivityIndicator();
        
        
        yield return new WaitForSeconds(0);
    }

    public virtual void Main()
    {
    }
}
