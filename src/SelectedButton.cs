/*
 * Drives the select button of a weapon screen and its in-app purchase hookup. Each frame, Update
 * copies unlock keys from PlayerPrefs into the static lock flags on currentScore. It then uses
 * loadgame.weaponInt to choose the button sprite, set the three clickability flags, point
 * GunLeft1/GunRight1 at the matching left and right objects, and save the choice under "Weapon".
 * SelectGun acts on those flags: it starts play with the chosen pair, sets the Bulk unlock and
 * opens a web page, or starts a purchase. When billing reports a successful purchase,
 * UnlockProducts writes the unlock keys, and the next Update applies them.
 */
using UnityEngine;


public class SelectedButton : MonoBehaviour
{
    public GameObject SceneHandler;
    public Sprite selectbtn;
	public Sprite disabledbtn;
	public Sprite fbbtn;

	private SpriteRenderer selectSprite;
    public bool buttonClickable = true;
	public bool buttonClickable2 = true;
    public bool buttonClickable3 = true;
    public GameObject MainMenuUI;
	public GameObject shopUI;
	public GameObject GunLeft1;
	public GameObject GunRight1;
	public GameObject newGunLeft1;
	public GameObject newGunRight1;
	public GameObject TouchControl1;
	public GameObject handgunAnimLeft1;
	public GameObject handgunAnimRight1;
	public GameObject pepperboxgunAnimLeft1;
	public GameObject pepperboxgunAnimRight1;
	public GameObject muzzleboxgunAnimLeft1;
	public GameObject muzzleboxgunAnimRight1;
	public GameObject goldengunAnimLeft1;
	public GameObject goldengunAnimRight1;
	public GameObject boxingAnimLeft1;
	public GameObject boxingAnimRight1;
	public GameObject wolverineAnimLeft1;
	public GameObject wolverineAnimRight1;
	public GameObject bulkAnimLeft1;
	public GameObject bulkAnimRight1;
	public GameObject thorAnimLeft1;
	public GameObject thorAnimRight1;
	public GameObject lightsaberAnimLeft1;
	public GameObject lightsaberAnimRight1;
	public GameObject unlockWeaponsLeft;
	public GameObject unlockWeaponsRight;
    public AudioHandler audioChange;
    public AudioClip audio1;
    /// <summary>
    /// Static counter that no code in this class reads or writes.
    /// </summary>
    public static int tens = 0;
	public GameObject soundObj;
    /// <summary>
    /// Product id passed to the billing purchase call when the button is in its buy state
    /// (weaponInt -1).
    /// </summary>
    private string remAds = "com.alvaro.ishotthesheriff.unlockweapons_2";
	private string ACHIEVEMENT_8_ID = "com.lannetra.ishot.ach8";
	/// <summary>
	/// Static copy of loadgame.weaponInt, taken at the moment SelectGun starts play.
	/// </summary>
	public static int selectedGun = 0;
    private SceneHandler scenehandle;
    /// <summary>
    /// Static, so it survives scene reloads. The billing handlers are added and connect() is called
    /// once per app run, and later instances or reloads add no duplicate subscriptions.
    /// </summary>
    static bool IsInited = false;

	void Awake(){
		if (!IsInited) {
			IsInited = true;
			AndroidInAppPurchaseManager.ActionProductPurchased += OnProductPurchased;
			AndroidInAppPurchaseManager.ActionBillingSetupFinished += OnBillingConnected;
			AndroidInAppPurchaseManager.instance.connect();
		}
	}

	void Start ()
	{
		// Start forces the Bulk branch off. Update sets it again within the same frame when weapon
		// 8 is shown and still locked.
		buttonClickable2 = true;
		Debug.Log ("Button Clickable 2 is: "+ buttonClickable2);
		selectSprite = GetComponent<SpriteRenderer> ();
        scenehandle = new SceneHandler();
	}

    private static void OnRetriveProductsFinised(BillingResult result) {

		MonoBehaviour.print ("Product Details " + AndroidInAppPurchaseManager.instance.inventory.GetProductDetails ("com.alvaro.ishotthesheriff.unlockweapons_1"));
		//finish retriving products
		AndroidInAppPurchaseManager.ActionRetrieveProducsFinished -= OnRetriveProductsFinised;
        if(result.isSuccess) {
            AndroidMessage.Create("Success", "Billing init complete inventory contains: " + AndroidInAppPurchaseManager.instance.inventory.GetProductDetails("com.alvaro.ishotthesheriff.unlockweapons") + " products");
		} else {
			AndroidMessage.Create("Connection Responce", result.response.ToString() + " " + result.message);
		}
		Debug.Log ("Connection Responce: " + result.response.ToString() + " " + result.message);
	}

	/// <summary>
	/// Any successful purchase result unlocks the whole set. The purchased product id is not looked
	/// at here.
	/// </summary>
	private static void OnProductPurchased(BillingResult result) {
		if(result.isSuccess) {
            //lets unloack purchased items
            UnlockProducts();
		} else {
			AndroidMessage.Create("Product Purchase Failed", result.response.ToString() + " " + result.message);
		}
		Debug.Log ("Purchased Responce: " + result.response.ToString() + " " + result.message);
	}

	private static void OnBillingConnected(BillingResult result) {
		//remove BillingFinished event listener becouse billing initialisation is alredy complete (succsesfully or not)
		AndroidInAppPurchaseManager.ActionBillingSetupFinished -= OnBillingConnected;
		//if IsSucceeded is true - it's mean that billing initialisation complete
		if(result.isSuccess) {
			//let's retrive products to get bought items from previous session (app installation)
			AndroidInAppPurchaseManager.instance.retrieveProducDetails();
			//add retriving finished listner
			AndroidInAppPurchaseManager.ActionRetrieveProducsFinished += OnRetrieveProductsFinised;
		} 
		
		// Runs for both success and failure, so the player always sees the connection result.
		AndroidMessage.Create("Connection Responce", result.response.ToString() + " " + result.message);
		Debug.Log ("Connection Responce: " + result.response.ToString() + " " + result.message);
	}
	//event fired after products details loaded
	private static void OnRetrieveProductsFinised(BillingResult result) {

		//finish retriving products
		AndroidInAppPurchaseManager.ActionRetrieveProducsFinished -= OnRetrieveProductsFinised;
		
		if(result.isSuccess) {
            AndroidMessage.Create("Success", "Billing init complete inventory contains: ");
		} else {
			AndroidMessage.Create("Connection Responce", result.response.ToString() + " " + result.message);
		}
		Debug.Log ("Connection Responce: " + result.response.ToString() + " " + result.message);
	}

    /// <summary>
    /// Sets eight of the lock keys to 1; BulkLock is not among them. These values persist in
    /// PlayerPrefs, and Update turns them into false lock flags on the next frame.
    /// </summary>
    private static void UnlockProducts() {
        PlayerPrefs.SetInt("HandGunLock", 1);
        PlayerPrefs.SetInt("PepperGunLock", 1);
        PlayerPrefs.SetInt("MuzzleGunLock", 1);
        PlayerPrefs.SetInt("GoldenGunLock", 1);
        PlayerPrefs.SetInt("BoxingLock", 1);
        PlayerPrefs.SetInt("WolverineLock", 1);
        PlayerPrefs.SetInt("LightsaberLock", 1);
        PlayerPrefs.SetInt("ThorLock", 1);
    }
    /// <summary>
    /// The three flags are tested independently, but Update sets them so that normally only one
    /// branch fires. An unlocked weapon plays, weapon 8 while locked opens the page, and weaponInt
    /// -1 buys.
    /// </summary>
    void SelectGun(){
		if (buttonClickable) {
			selectedGun = loadgame.weaponInt;
			shopUI.SetActive(false);
			MainMenuUI.SetActive (false);
			// Activates whichever pair Update assigned most recently, since GunLeft1/GunRight1 are
			// references reassigned every frame.
			GunLeft1.SetActive (true);
			GunRight1.SetActive (true);

            audioChange.audio.clip = audio1;
            audioChange.audio.Play ();
			soundObj.SetActive(true);
			// The touch control object is turned on 0.4 seconds after the menus are hidden, not in
			// the same call.
			Invoke("startGame",0.4f);
		}

		// buttonClickable2 is false only while weapon 8 is shown and still locked. This branch
		// resets it, writes BulkLock=1 and clears currentScore.bulklock, so from the next frame
		// Update treats weapon 8 as unlocked and keeps this flag true.
		if(!buttonClickable2){
			Debug.Log ("Take me to FB Page");
			buttonClickable2 = true;
			PlayerPrefs.SetInt("BulkLock", 1);
			currentScore.bulklock = false;
			PlayerPrefs.SetInt ("Weapon", 8);
			Application.OpenURL("http://facebook.com/alvarollc");

		}

        // buttonClickable3 is false only while loadgame.weaponInt is -1.
        if (!buttonClickable3)
        {
            MonoBehaviour.print("Rem Ads " + remAds);
            AndroidInAppPurchaseManager.instance.purchase(remAds);

        }
    }
	void startGame(){
		TouchControl1.SetActive (true);
	
	}
    /// <summary>
    /// The lock flags are refreshed first so the per-weapon blocks below see the stored unlocks in
    /// the same frame. Flags are only ever cleared here, never set back to locked.
    /// </summary>
    void Update()
    {
		
		if (PlayerPrefs.GetInt ("HandGunLock") == 1) {
			currentScore.handgunlock = false;
		}

		if (PlayerPrefs.GetInt ("PepperGunLock") == 1) {
			currentScore.pepperboxlock = false;
		}

		if (PlayerPrefs.GetInt ("MuzzleGunLock") == 1) {
			currentScore.muzzlelock = false;
		}

		if (PlayerPrefs.GetInt ("GoldenGunLock") == 1) {
			currentScore.goldengunlock = false;
		}

		if (PlayerPrefs.GetInt ("BoxingLock") == 1) {
			currentScore.boxinglock = false;
		}

		if (PlayerPrefs.GetInt ("WolverineLock") == 1) {
			currentScore.wolverinelock = false;
		}

		if (PlayerPrefs.GetInt ("LightsaberLock") == 1) {
			currentScore.lightsaberlock = false;
		}

		if (PlayerPrefs.GetInt ("ThorLock") == 1) {
			currentScore.thorlock = false;
		}

		if (PlayerPrefs.GetInt ("BulkLock") == 1) {
			currentScore.bulklock = false;
			buttonClickable2 = true;
		}

        // Index -1 is the purchase entry. It points the gun pair at the unlock objects and saves
        // Weapon 0, and its net result leaves only the purchase branch of SelectGun active.
        if (loadgame.weaponInt == -1)
        {
            selectSprite.sprite = selectbtn;
            buttonClickable = true;
            GunLeft1 = unlockWeaponsLeft;
            GunRight1 = unlockWeaponsRight;
            buttonClickable = false;
            buttonClickable2 = true;
            buttonClickable3 = false;
            PlayerPrefs.SetInt("Weapon", 0);
            
        }

        else
        {
            // Every index other than -1 takes this path, so the purchase branch is disabled for
            // all of them.
            buttonClickable3 = true;
        }

		// Index 0 has no lock check and is always selectable.
		if (loadgame.weaponInt == 0) {
			selectSprite.sprite = selectbtn;
			buttonClickable = true;
			GunLeft1 = newGunLeft1;
			GunRight1 = newGunRight1;
			PlayerPrefs.SetInt ("Weapon", 0);
		}

		// Each weapon block follows one rule. When locked, it shows the disabled sprite and keeps
		// the previous gun pair. When unlocked, it assigns the pair and saves the index. Example:
		// weaponInt 3 with MuzzleGunLock=1 clears muzzlelock, so the muzzle pair is assigned and
		// Weapon=3.
		if (currentScore.handgunlock == true && loadgame.weaponInt == 1) {
			selectSprite.sprite = disabledbtn;
			buttonClickable = false;
		} else if(currentScore.handgunlock == false && loadgame.weaponInt == 1) {
			selectSprite.sprite = selectbtn;
			buttonClickable = true;
			GunLeft1 = handgunAnimLeft1;
			GunRight1 = handgunAnimRight1;
			PlayerPrefs.SetInt("Weapon", 1);
		}

		if (currentScore.pepperboxlock == true && loadgame.weaponInt == 2) {
			selectSprite.sprite = disabledbtn;
			buttonClickable = false;
		} else if(currentScore.pepperboxlock == false && loadgame.weaponInt == 2) {
			selectSprite.sprite = selectbtn;
			buttonClickable = true;
			GunLeft1 = pepperboxgunAnimLeft1;
			GunRight1 = pepperboxgunAnimRight1;
			PlayerPrefs.SetInt("Weapon", 2);
		}

        if (currentScore.muzzlelock == true && loadgame.weaponInt == 3)
        {
            selectSprite.sprite = disabledbtn;
            buttonClickable = false;
        }
        else if (currentScore.muzzlelock == false && loadgame.weaponInt == 3)
        {
            selectSprite.sprite = selectbtn;
 			buttonClickable = true;
			GunLeft1 = muzzleboxgunAnimLeft1;
			GunRight1 = muzzleboxgunAnimRight1;
			PlayerPrefs.SetInt("Weapon", 3);
        }

		if (currentScore.goldengunlock == true && loadgame.weaponInt == 4)
		{
			selectSprite.sprite = disabledbtn;
			buttonClickable = false;
		}
		else if (currentScore.goldengunlock == false && loadgame.weaponInt == 4)
		{
			selectSprite.sprite = selectbtn;
			buttonClickable = true;
			GunLeft1 = goldengunAnimLeft1;
			GunRight1 = goldengunAnimRight1;
			PlayerPrefs.SetInt("Weapon", 4);
		}

		if (currentScore.boxinglock == true && loadgame.weaponInt == 5)
		{
			selectSprite.sprite = disabledbtn;
			buttonClickable = false;
		}
		else if (currentScore.boxinglock == false && loadgame.weaponInt == 5)
		{
			selectSprite.sprite = selectbtn;
			buttonClickable = true;
			GunLeft1 = boxingAnimLeft1;
			GunRight1 = boxingAnimRight1;
			PlayerPrefs.SetInt("Weapon", 5);
		}

		if (currentScore.wolverinelock == true && loadgame.weaponInt == 6)
		{
			selectSprite.sprite = disabledbtn;
			buttonClickable = false;
		}
		else if (currentScore.wolverinelock == false && loadgame.weaponInt == 6)
		{
			selectSprite.sprite = selectbtn;
			buttonClickable = true;
			GunLeft1 = wolverineAnimLeft1;
			GunRight1 = wolverineAnimRight1;
			PlayerPrefs.SetInt("Weapon", 6);
		}

		if (currentScore.lightsaberlock == true && loadgame.weaponInt == 7)
		{
			selectSprite.sprite = disabledbtn;
			buttonClickable = false;
		}
		else if (currentScore.lightsaberlock == false && loadgame.weaponInt == 7)
		{
			selectSprite.sprite = selectbtn;
			buttonClickable = true;
			GunLeft1 = lightsaberAnimLeft1;
			GunRight1 = lightsaberAnimRight1;
			PlayerPrefs.SetInt("Weapon", 7);
		}

		// Locked weapon 8 shows the fb sprite instead of the disabled one and turns on the page
		// branch in SelectGun.
		if (currentScore.bulklock == true && loadgame.weaponInt == 8)
		{
			selectSprite.sprite = fbbtn;
			buttonClickable = false;
			buttonClickable2 = false;
		}
		else if (currentScore.bulklock == false && loadgame.weaponInt == 8)
		{
			selectSprite.sprite = selectbtn;
			buttonClickable = true;
			GunLeft1 = bulkAnimLeft1;
			GunRight1 = bulkAnimRight1;
			PlayerPrefs.SetInt("Weapon", 8);
		}
		else{
			// This else runs whenever weaponInt is not 8, so moving off that weapon turns the page
			// branch off again.
			buttonClickable2 = true;
		}

		// Thor uses index 9, after Bulk at 8, even though its lock key is written next to the
		// others.
		if (currentScore.thorlock == true && loadgame.weaponInt == 9)
		{
			selectSprite.sprite = disabledbtn;
			buttonClickable = false;
		}
		else if (currentScore.thorlock == false && loadgame.weaponInt == 9)
		{
			selectSprite.sprite = selectbtn;
			buttonClickable = true;
			GunLeft1 = thorAnimLeft1;
			GunRight1 = thorAnimRight1;
			PlayerPrefs.SetInt("Weapon", 9);
		}
    }
}
