/*
 * Runs the main menu. It schedules one Google Play sign-in per app run, decides whether a
 * cross-promotion ad is due, and picks the left and right weapon objects from the saved Weapon
 * value. playGame fades the menu, shows the chosen weapons and plays a clip. After 0.4 s,
 * startGame switches on the gameplay objects and hides the menu. connectCount and
 * crossPromoAdCount are static, so their values survive when the menu scene reloads.
 */
using UnityEngine;
using ChartboostSDK;
using UnityEngine.UI;

public class loadgame : MonoBehaviour {
	
	/// <summary>
	/// Inside this class the name TouchControl refers to this field, not to the TouchControl class
	/// that other scripts read the score from.
	/// </summary>
	public GameObject TouchControl;
	
	public GameObject MainMenu;
	
	//Weapons 
	public GameObject GunLeft;
	public GameObject GunRight;
	/// <summary>
	/// These are the candidate weapon pairs. Start copies one pair into GunLeft and GunRight, and
	/// playGame activates whichever pair ends up there.
	/// </summary>
	public GameObject HandGunLeft;
	public GameObject HandGunRight;
	public GameObject PepperboxGunLeft;
	public GameObject PepperboxGunRight;
	public GameObject MuzzleGunLeft;
	public GameObject MuzzleGunRight;
	public GameObject GoldenGunLeft;
	public GameObject GoldenGunRight;
	public GameObject boxingLeft;
	public GameObject boxingRight;
	public GameObject wolverineLeft;
	public GameObject wolverineRight;
	public GameObject lightsaberLeft;
	public GameObject lightsaberRight;
	public GameObject bulkLeft;
	public GameObject bulkRight;
	public GameObject thorLeft;
	public GameObject thorRight;
	public GameObject bloodLeft;
	public GameObject bloodRight;
	public GameObject blastLeft;
	public GameObject blastRight;
	
	
	public GameObject score;
	
	public GameObject btnLeft;
	public GameObject btnRight;
	
	public AudioHandler audioObject;
	public AudioClip audio1;
	public AudioClip revolver;
	public AudioClip boxing;
	public AudioClip wolverine;
	
	public GameObject audioChange;
	
	public GameObject scoreUnits;
	
	public GameObject knifeLeft;
	public GameObject knifeRight;
	
	
	public float aspectRatio  = (float)Screen.width /Screen.height;
	public SceneHandler _scenehandler;
	
	public GameObject playSound;
	
	/// <summary>
	/// Set to 1 at most once per run, and only when the Ads key is 0 and both the FirstTime and
	/// Counter keys equal 2.
	/// </summary>
	public static int crossPromoAdCount = 0;
	
	/// <summary>
	/// The value is 0 before sign-in starts, 1 once GLogin has run, and 2 after a successful
	/// connection. A failed attempt leaves it at 1, so Awake does not schedule another attempt.
	/// </summary>
	private static int connectCount;
    
	void Awake()
    {  
       
        if (connectCount == 0)
        {
            // Delayed by a second. A scene reload in the meantime cancels this Invoke, and the
            // new menu queues its own, so one sign-in still starts.
            Invoke("GLogin", 1f);
           
        }
        
    }
    void GLogin()
	{
        
		connectCount = 1;
		// Subscribes before calling connect, so a result raised during that call is still
		// received. OnAuthFinished removes itself, so each attempt handles only one result.
		GooglePlayConnection.ActionConnectionResultReceived+=OnAuthFinished;
		SA_Singleton<GooglePlayConnection>.instance.connect();
        
	}
    
    void OnAuthFinished(GooglePlayConnectionResult res) 
	{
          
		GooglePlayConnection.ActionConnectionResultReceived -= OnAuthFinished;
		if (res.IsSuccess) 
		{
            
            connectCount = 2;
			
		} else {

			print("Authentication failed with ::" + res.code.ToString());
            
		}    
	}
    
    
    
    public static int weaponInt =0;
    
	// Use this for initialization
	void Start () {
		
		Chartboost.cacheInterstitial(CBLocation.Startup);
		
		
		// All three conditions must hold. Missing keys read as 0, which fails the FirstTime and
		// Counter checks.
		if (crossPromoAdCount == 0)
		{
			if (PlayerPrefs.GetInt("Ads") == 0)
			{
				 if(PlayerPrefs.GetInt("FirstTime")== 2)
    				{
						if(PlayerPrefs.GetInt("Counter")== 2)
						{
						crossPromoAdCount = 1;
						}
					}
					
			}
		}
		
		Application.targetFrameRate = 60;
		
		
		_scenehandler = new SceneHandler();
		
		
		// The widest test comes first so each aspect matches only one branch; for example, 0.8
		// logs only the first label. These branches only log.
		if(Camera.main.aspect >= 0.75){
		Debug.Log("3:4");
		}
		else if (Camera.main.aspect >= 0.56){
		Debug.Log("9:16");
		}
		else {
		Debug.Log("4:3");
		}
		
		audioObject = new AudioHandler();
		
		// If the value is 0 (never saved) or outside 1 to 9, none of the branches match and the
		// GunLeft and GunRight set in the inspector are kept.
		weaponInt = PlayerPrefs.GetInt("Weapon");
		
		if (weaponInt == 1)
		{
			GunLeft = HandGunLeft;
			GunRight = HandGunRight;
		}
		
		if (weaponInt == 2)
		{
			GunLeft = PepperboxGunLeft;
			GunRight = PepperboxGunRight;
		}
		
		
		if (weaponInt == 3)
		{
			GunLeft = MuzzleGunLeft;
			GunRight = MuzzleGunRight;
		}
		
		
		if (weaponInt == 4)
		{
			GunLeft = GoldenGunLeft;
			GunRight = GoldenGunRight;
		}
		
		if (weaponInt == 5)
		{
			GunLeft = boxingLeft;
			GunRight = boxingRight;
		}
		
		if (weaponInt == 6)
		{
			GunLeft = wolverineLeft;
			GunRight = wolverineRight;
		}
		
		if (weaponInt == 7)
		{
			GunLeft = lightsaberLeft;
			GunRight = lightsaberRight;
		}
		
		if (weaponInt == 8)
		{
			GunLeft = bulkLeft;
			GunRight = bulkRight;
		}
		
		if (weaponInt == 9)
			
		{
			GunLeft = thorLeft;
			GunRight = thorRight;
		}
		
	
	}
	
	void playGame()
	{
	playSound.SetActive(true);
	// The 0.15 s fade finishes before startGame deactivates MainMenu 0.4 s later.
	iTween.FadeTo(MainMenu, iTween.Hash("alpha",0 , "includechildren", true, "time", 0.15f , "oncomplete", "destroy"));
	
	GunLeft.SetActive(true);
	GunRight.SetActive(true);
	audioChange.audio.clip = audio1;
	audioChange.audio.Play();
	Invoke("startGame", .4f);
	
	}
	
	void startGame()
	{
	TouchControl.SetActive(true);
	
	
	// This runs 0.6 s after startGame, which is 1.0 s after playGame.
	Invoke("deActivate", .6f);
	
	MainMenu.SetActive(false);
	
	scoreUnits.SetActive(true);
	
	score.SetActive(true);
		
	
	}
	
	// Update is called once per frame
	void Update () {
		
	}

}
