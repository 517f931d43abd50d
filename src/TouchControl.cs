/*
 * Runs one round of a two-button reaction game in which three slots, nearest to farthest, each
 * hold a green or a red figure on side 1 or 2. Start rolls and places all three. LeftButton judges
 * the nearest slot for side 1 and RightButton for side 2; a correct press refunds the timer bar,
 * adds a point and queues Shuffle, which advances the slots. Update grows barDisplay, raises its
 * rate at score milestones and drives the tutorial hints, while OnGUI draws the bar. A wrong press
 * or barDisplay passing 0.5 calls GameOver, which chains msgDelay and GameOverDelay through
 * Invoke.
 */
using UnityEngine;
using GAF.Core;

public class TouchControl : MonoBehaviour
{

    /// <summary>
    /// Static, so it keeps its value across scene reloads; Start overwrites it from the
    /// TutorialSheriff preference, and the first passing press clears it.
    /// </summary>
    public static bool tutorial = true;
    public float explosionLife = 0.2f;
    public float timeScale = 0.1f;
    public float detailLevel = 1.0f;

    public static bool rightFire;
    public static bool leftFire;
    public static bool cbtouch;
    public GameObject currentDetonator;
    /// <summary>
    /// Amount taken off barDisplay by each correct press; at barTime 0.22 it undoes about 23 growth
    /// steps of 0.0022 each.
    /// </summary>
    private float timeadd = 0.05f;
    /// <summary>
    /// Delay before Shuffle runs; while that Invoke is pending, all three button handlers ignore
    /// input.
    /// </summary>
    private float shuffleTime = 0.1f;
    public float timeReduce = 1.0f;
    /// <summary>
    /// Level time, in seconds, that must pass before the bar's next growth step; Update advances it
    /// by 0.01 per step, so steps come at most once per frame and no faster than every 0.01 s.
    /// </summary>
    private float cons = 0.01f;
    /// <summary>
    /// Lets the timeout path in Update call GameOver only once; it is cleared right after the first
    /// call.
    /// </summary>
    public bool timeUp = true;

    GameObject red1;
    GameObject green1;
    GameObject red2;
    GameObject red3;
    GameObject green2;
    GameObject green3;
    /// <summary>
    /// Side of each slot's figure, 1 or 2, with slot 1 the nearest; LeftButton acts on side 1 and
    /// RightButton on side 2.
    /// </summary>
    int pos1;
    int pos2;
    int pos3;
    /// <summary>
    /// Kind of each slot's figure after the roll is collapsed: 1 selects the green object, 4 the
    /// red one.
    /// </summary>
    int pos1obj;
    int pos2obj;
    int pos3obj;

    //Progress bar/
    public float barDisplay; //current progress
    /// <summary>
    /// Bar origin in GUI pixels, set in Start; OnGUI multiplies its y by 1.2 or 2.2 depending on
    /// the screen aspect.
    /// </summary>
    Vector2 pos;
    /// <summary>
    /// Set in Start to half the screen width by 20 px; with pos.x at a quarter width the bar is
    /// centered, e.g. an 800 px screen gives x 200 and width 400.
    /// </summary>
    Vector2 size;
    public Texture2D emptyTex;
    /// <summary>
    /// Texture for the filled part of the bar; Update swaps it among greenTex, yellowTex and redTex
    /// as barDisplay rises.
    /// </summary>
    public Texture2D fullTex;
    public Texture2D yellowTex;
    public Texture2D redTex;
    public Texture2D greenTex;

    //Shot Animations
    public GAFMovieClip shotAnimLeft;
    public GAFMovieClip shotAnimRight;
    public GAFMovieClip gunAnimLeft;
    public GAFMovieClip gunAnimRight;

    public GAFMovieClip handgunAnimLeft;
    public GAFMovieClip handgunAnimRight;

    public GAFMovieClip pepperboxgunAnimLeft;
    public GAFMovieClip pepperboxgunAnimRight;

    public GAFMovieClip muzzleboxgunAnimLeft;
        public GAFMovieClip muzzleboxgunAnimRight;

    public GAFMovieClip goldengunAnimLeft;
    public GAFMovieClip goldengunAnimRight;

    public GAFMovieClip boxingAnimLeft;
    public GAFMovieClip boxingAnimRight;

    public GAFMovieClip wolverineAnimLeft;
    public GAFMovieClip wolverineAnimRight;

    public GAFMovieClip lightsaberAnimLeft;
    public GAFMovieClip lightsaberAnimRight;

    public GAFMovieClip bulkAnimLeft;
    public GAFMovieClip bulkAnimRight;

    public GAFMovieClip thorAnimLeft;
    public GAFMovieClip thorAnimRight;

    public GAFMovieClip knifeLeft;
    public GAFMovieClip knifeRight;

    public GAFMovieClip bloodAnimLeft;
    public GAFMovieClip bloodAnimRight;

    //Blood animations
    public GameObject bloodLeft;
    public GameObject bloodRight;
    public GameObject bloodLeftStatic;
    public GameObject bloodRightStatic;

    //animation
    public GameObject playAnimationLeft;
    public GameObject playAnimationRight;

    //scoring/
    public static int score;
    public GUIText scoreText;
    public GUIText scoreText2;

    //LEVEL
    public static int levelno;
    public GUIText levelText;
    public GameObject levelObj;
    /// <summary>
    /// Each growth step adds 0.01 times this value; Update sets it from score, and tutorial states
    /// set it to 0 so the bar stands still.
    /// </summary>
    public float barTime;
    private bool timedone = false;
    private float ourtimer = 0.0f;

    /// <summary>
    /// Holds the loss reason text; being static, it stays readable from other scripts after the
    /// scene changes.
    /// </summary>
    public static string msg;

    public AudioClip pain1;
    public AudioClip pain2;
    public AudioClip pain3;
    public AudioClip pain4;
    /// <summary>
    /// Roll of Random.Range(1, 5), so 1 to 4, picking one of the four pain clips on a hit.
    /// </summary>
    public int pickAudio;

    //Blood anim booleans
    public bool bloodThere = false;
    public bool bloodThereRight = false;
    public int bloodCount;

    Swipe1 swipeobject;
    BanditAnim banditobject;

    public bool gameOn;

    public GameObject GameOverUI;

    public GameObject scoreTextObject;
    public GameObject levelTextObject;
    public GameObject levelNoObject;

    /// <summary>
    /// Static game-over flag: once set it stops bar growth in Update, hides the bar in OnGUI and
    /// keeps showLevelText from showing its panel; Start clears it.
    /// </summary>
    public static bool gameover2 = false;

    //SFX
    public AudioClip gameOverAudio;
    public AudioClip gunSound;
    public AudioClip shotgunSound;
    public AudioClip pepperboxSound;
    public AudioClip muzzleSound;
    public AudioClip boxingSound;
    public AudioClip wolverineSound;
    public AudioClip thorSound;
    public AudioClip bulkSound;
    public AudioClip lightsaberSound;
    public GameObject audiochange;
    public AudioClip gameOverMusic;

    //HUD Scores
    public GameObject unitsScore;
    public GameObject tensScore;
    public GameObject hundredsScore;
    public GameObject thousandsScore;

    public BanditAnim banditAnimObj;

    //Point buttons

    public GameObject LeftButtonObj;
    public GameObject RightButtonObj;

    //EndMsg

    public GameObject endMsg;

    /// <summary>
    /// Loss code: 1 goes with "Bandit Shot You", 2 with "You Shot the Sheriff", and 3 with
    /// barDisplay passing 0.5.
    /// </summary>
    public static int msgInt;

	public GameObject tapLeft;
	public GameObject tapRight;

    public GameObject tutPanel;
	
	public static bool seeingTutorial;

    //Ads
    public static int adCount;

	// Use this for initialization
	void Start () {
        // setWeapon runs first so the weapon clips are chosen before any press can play them.
        setWeapon();
		
		// Starts the ads SDK that GameOverDelay later uses to show an interstitial.
		HeyzapAds.start ("YOUR_HEYZAP_PUBLISHER_ID", HeyzapAds.FLAG_NO_OPTIONS);
		
		// The count is static, so it grows by one on every scene start; GameOverDelay shows an ad
		// only when it equals exactly 5 and then resets it to 0.
		adCount++;
		Debug.Log ("Ad Count is: " + adCount);
		
		// Preference 0, which is also what GetInt returns for a missing key, turns the tutorial
		// on; 1 turns it off; any other value leaves the static as it was.
		if(PlayerPrefs.GetInt("TutorialSheriff") == 0){
			tutorial = true;
		}

		if(PlayerPrefs.GetInt("TutorialSheriff") == 1){
			tutorial = false;
		}


		

        // Reset shared round state, because static fields keep their values from the previous
        // round.
        gameover2 = false;
        timeUp = true;
        levelTextObject.SetActive(false);
        swipeobject = gameObject.GetComponent<Swipe1>();
        banditAnimObj = new BanditAnim();
        banditobject = new BanditAnim();
        unitsScore.SetActive(true);
        //HUD
        LeftButtonObj.SetActive(true);
        RightButtonObj.SetActive(true);

        // Start the bar at 0, which OnGUI draws as half full; score restarts from zero.
        barDisplay = 0f;
        score = 0;
        playAnimationLeft.SetActive(false);
        playAnimationRight.SetActive(false);
        // Base growth rate for the first level.
        barTime = 0.22f;
        pos = new Vector2(Screen.width / 4f, 160f);
        size = new Vector2(Screen.width / 2f, 20f);
      
        // GameObject.Find matches by name and only among active objects, so these six must be
        // active when Start runs.
        red1 = GameObject.Find("Red1");
        green1 = GameObject.Find("Green1");

        red2 = GameObject.Find("Red2");
        red3 = GameObject.Find("Red3");

        green2 = GameObject.Find("Green2");
        green3 = GameObject.Find("Green3");

        // Tween each figure to its slot scale over 0.2 s, 4 nearest, 2 middle and 1.4 far; the red
        // ones get a negative x scale, so they show mirrored.
        iTween.ScaleTo(green1, iTween.Hash("scale", new Vector3(4, 4, 1), "easeType", "easeInOutBounce", "time", 0.2f));
        iTween.ScaleTo(green2, iTween.Hash("scale", new Vector3(2, 2, 1), "easeType", "easeInOutBounce", "time", 0.2f));
        iTween.ScaleTo(green3, iTween.Hash("scale", new Vector3(1.4f, 1.4f, 1), "easeType", "easeInOutBounce", "time", 0.2f));

        iTween.ScaleTo(red1, iTween.Hash("scale", new Vector3(-4, 4, 1), "easeType", "easeInOutBounce", "time", 0.2f));
        iTween.ScaleTo(red2, iTween.Hash("scale", new Vector3(-2, 2, 1), "easeType", "easeInOutBounce", "time", 0.2f));
        iTween.ScaleTo(red3, iTween.Hash("scale", new Vector3(-1.4f, 1.4f, 1), "easeType", "easeInOutBounce", "time", 0.2f));


        // Random.Range with int bounds excludes the maximum, so each side roll is 1 or 2.
        pos1 = UnityEngine.Random.Range(1, 3);
        pos2 = UnityEngine.Random.Range(1, 3);
        pos3 = UnityEngine.Random.Range(1, 3);

        // Kind rolls are 1 to 4; the collapse below keeps only 4, so a slot holds the red object
        // one time in four and the green one otherwise, e.g. a roll of 3 becomes 1.
        pos1obj = UnityEngine.Random.Range(1, 5);
        pos2obj = UnityEngine.Random.Range(1, 5);
        pos3obj = UnityEngine.Random.Range(1, 5);

        if (pos1obj == 4)
        {
            pos1obj = 4;
        }
        else { pos1obj = 1; }
        if (pos2obj == 4)
        {
            pos2obj = 4;
        }
        else { pos2obj = 1; }
        if (pos3obj == 4)
        {
            pos3obj = 4;
        }
        else { pos3obj = 1; }

        //Right
            if (pos1 == 1 && pos1obj == 1)
            {
                // Side 1 puts the figure at positive x and side 2 at negative x; only the object
                // matching the slot's kind is moved, and Shuffle repeats this same placement
                // table.
                green1.transform.localPosition = new Vector3(0.05f, -0.024f, -0.18f);
            }
            if (pos1 == 1 && pos1obj == 4)
            {
                red1.transform.localPosition = new Vector3(0.055f, -0.03f, -0.19f);

            }

            if (pos1 == 2 && pos1obj == 4)
            {
                red1.transform.localPosition = new Vector3(-0.06f, -0.03f, -0.19f);

            }
            if (pos1 == 2 && pos1obj == 1)
            {
                green1.transform.localPosition = new Vector3(-0.06f, -0.024f, -0.18f);
            }

            //Middle
            if (pos2 == 1 && pos2obj == 1)
            {
                green2.transform.localPosition = new Vector3(0.035f, 0.003f, -0.25f);
            }
            if (pos2 == 1 && pos2obj == 4)
            {
                red2.transform.localPosition = new Vector3(0.035f, -0.01f, -0.25f);

            }

            if (pos2 == 2 && pos2obj == 4)
            {
                red2.transform.localPosition = new Vector3(-0.024f, (float)-0.01, (float)-0.25f);


            }
            if (pos2 == 2 && pos2obj == 1)
            {
                green2.transform.localPosition = new Vector3(-0.024f, (float)0.003, (float)-0.25f);
            }

            //Left
            if (pos3 == 1 && pos3obj == 1)
            {
                green3.transform.localPosition = new Vector3(0.03f, (float)0.014, (float)-0.5f);
            }
            if (pos3 == 1 && pos3obj == 4)
            {
                red3.transform.localPosition = new Vector3(0.03f, (float)0.014, (float)-0.5f);

            }
            if (pos3 == 2 && pos3obj == 4)
            {
                red3.transform.localPosition = new Vector3(-0.01f, (float)0.014, (float)-0.5f);

            }
            if (pos3 == 2 && pos3obj == 1)
            {
                green3.transform.localPosition = new Vector3(-0.01f, (float)0.014, (float)-0.5f);
            }
	
    }
    /// <summary>
    /// Maps loadgame.weaponInt 1 to 9 onto pairs of left and right clips; for 0 or any other value
    /// gunAnimLeft and gunAnimRight keep what they already hold.
    /// </summary>
    public void setWeapon(){
    if(loadgame.weaponInt == 1)
    {
        gunAnimLeft = handgunAnimLeft;
        gunAnimRight = handgunAnimRight;
    }
   if(loadgame.weaponInt == 2)
    {
        gunAnimLeft = pepperboxgunAnimLeft;
        gunAnimRight = pepperboxgunAnimRight;
    }
    if(loadgame.weaponInt == 3){
        gunAnimLeft = muzzleboxgunAnimLeft;
        gunAnimRight = muzzleboxgunAnimRight;
    }
    if(loadgame.weaponInt == 4){
        gunAnimLeft = goldengunAnimLeft;
        gunAnimRight = goldengunAnimRight;
    }
    if(loadgame.weaponInt == 5){
        gunAnimLeft = boxingAnimLeft;
        gunAnimRight = boxingAnimRight;
    }
    if(loadgame.weaponInt == 6){
        gunAnimLeft = wolverineAnimLeft;
        gunAnimRight = wolverineAnimRight;
    }
    if(loadgame.weaponInt == 7){
        gunAnimLeft = lightsaberAnimLeft;
        gunAnimRight = lightsaberAnimRight;
    }
    if(loadgame.weaponInt == 8){
        gunAnimLeft = bulkAnimLeft;
        gunAnimRight = bulkAnimRight;
    }
    if(loadgame.weaponInt == 9){
        gunAnimLeft = thorAnimLeft;
        gunAnimRight = thorAnimRight;
    }
    }

    /// <summary>
    /// Invoked one second after a score milestone; it sets the text even after game over, shows the
    /// panel only while the round is on, and always queues the hide 5.5 s later.
    /// </summary>
    public void showLevelText()
    {
        levelText.text = "Level " + levelno.ToString();
        if (!gameover2)
        {
            levelTextObject.SetActive(true);
            levelNoObject.SetActive(true);
        }
        Invoke("leveltextdelay", 5.5f);
    }

    /// <summary>
    /// Hides the level panel again; the text is blanked to a single space.
    /// </summary>
    void leveltextdelay()
    {
        levelText.text = " ";
        levelNoObject.SetActive(false);
        levelTextObject.SetActive(false);
    }
	// Update is called once per frame
	void Update () {

        // Refresh both score labels every frame from the static score that the button handlers
        // raise.
        timeReduce++;
        scoreText.text = score.ToString();
        scoreText2.text = score.ToString();

        // One growth step per qualifying frame: with barTime 0.22 each step adds 0.0022, so from 0
        // the bar needs 228 steps to pass 0.5.
        if (Time.timeSinceLevelLoad > cons && timedone == false && !gameover2)
        {
            timedone = true;
            ourtimer = ourtimer + 0.01f;
            cons = cons + 0.01f;
            barDisplay = barDisplay + 0.01f * barTime;
            timedone = false;
        }

        // Clamp so banked time never goes below -0.5, which OnGUI draws as a completely full bar.
        if (barDisplay < -0.5)
        {
            barDisplay = -0.5f;
        }

       // Below 20 points the rate is forced back to the base; the tutorial check after it wins
       // because it runs later in the same frame.
       if (score <20)
        {
            barTime = 0.22f;
        }
        //Level Upward
       if(tutorial)
       {
           barTime = 0f;
       }
        // Milestones every 20 points set the next level number, schedule showLevelText a second
        // later and raise the rate; the exact equality means each matches only while score sits on
        // that value.
        if(score == 20)
        {
            levelno = 2;
            Invoke("showLevelText", 1f);
            barTime = 0.22f;

        }
        if (score == 40)
        {
            levelno = 3;
            Invoke("showLevelText", 1f);
            barTime = 0.22f;
        }
        if (score == 60)
        {
            levelno = 4;
            Invoke("showLevelText", 1f);
            barTime = 0.24f;
        }
        if (score == 80)
        {
            levelno = 5;
            Invoke("showLevelText", 1f);
            barTime = 0.26f;
        }
        if (score == 100)
        {
            levelno = 6;
            Invoke("showLevelText", 1f);
            barTime = 0.28f;
        }
        if (score == 120)
        {
            levelno = 7;
            Invoke("showLevelText", 1f);
            barTime = 0.30f;
        }
        if (score == 140)
        {
            levelno = 8;
            Invoke("showLevelText", 1f);
            barTime = 0.33f;
        }
        if (score == 160)
        {
            levelno = 9;
            Invoke("showLevelText", 1f);
            barTime = 0.36f;
        }
        // Passing 0.5 ends the round by timeout; msgInt is set after GameOver, which only queues
        // its follow-up steps, so it is in place before they run.
        if (barDisplay > 0.5 && timeUp)
        {
            Debug.Log("Game Over");
            GameOver();
            msgInt = 3;
            timeUp = false;
            //Game Over
        }

        // Colour thresholds: above 0.2 yellow, above 0.35 red, below 0.2 green; at exactly 0.2 the
        // previous texture stays.
        if (barDisplay > 0.2)
        {
            fullTex = yellowTex;
        }
        if (barDisplay > 0.35)
        {
            Debug.Log("Red Tex");
            fullTex = redTex;

        }
        if (barDisplay < 0.2)
        {
            fullTex = greenTex;
        }

        // Hide each shot and blood overlay once its clip stops, since the Explosion methods only
        // switch them on.
        if (!shotAnimLeft.isPlaying())
        {
            playAnimationLeft.SetActive(false);
        }

        if (!shotAnimRight.isPlaying())
        {
            playAnimationRight.SetActive(false);
        }

        if (!bloodAnimLeft.isPlaying())
        {
            bloodLeft.SetActive(false);
        }

        if (!bloodAnimRight.isPlaying())
        {
            bloodRight.SetActive(false);
        }

        // In the tutorial, when the nearest figure is the red one, freeze the bar, show the hint
        // for the opposite button and store the preference so the next Start begins with the
        // tutorial off.
        if (pos1obj == 4 && pos1 == 2 && tutorial)
        {
            Debug.Log("Sheriff is on the Right");
            tapLeft.SetActive(true);
            tutPanel.SetActive(true);
            barTime = 0f;
				PlayerPrefs.SetInt("TutorialSheriff", 1);
        }
        if (pos1obj == 4 && pos1 == 1 && tutorial)
        {
            Debug.Log("Sheriff is on the Left");
            tapRight.SetActive(true);
            tutPanel.SetActive(true);
            barTime = 0f;
				PlayerPrefs.SetInt("TutorialSheriff", 1);
        }

	}

/// <summary>
/// Judges slot 1 for a press on side 2: green on side 1 loses, red on side 1 passes, red on side 2
/// loses outside the tutorial, and green on side 2 is a hit.
/// </summary>
public void RightButton()
    {
     
     
        // Until the queued Shuffle has run, slot 1 still holds the figure just judged.
        if (IsInvoking("Shuffle"))
        {
            return;
        }
        // Restart the weapon clip chosen by setWeapon on every accepted press.
        gunAnimRight.stop();
        gunAnimRight.play();


        if (pos1==1 && pos1obj==1)
        {
            Debug.Log("Bandit Shot You");
            msg = "Bandit Shot You";

            // msg and msgInt are static, so the loss reason stays readable from other scripts;
            // code 1 goes with a green figure left standing.
            msgInt = 1;
            GameOver();
            BanditAnim.isGameOver = true;
        }
        if (pos1 == 1 && pos1obj==4)
        {
            Debug.Log("continue");
            // A pass: refund timeadd, park red1 at (0.06, 0, 0.18), the spot Shuffle also uses for
            // figures not in play, then queue Shuffle and add a point.
            barDisplay = (barDisplay - timeadd);
            red1.transform.localPosition = new Vector3(0.06f, (float)0, (float)0.18f);
            //shuffle
            Invoke("Shuffle", shuffleTime);
            // The first pass ends the tutorial: its hint objects are hidden and the flag ends up
            // false.
            score = score + 1; tutorial = true;
            tutPanel.SetActive(false);
            tapLeft.SetActive(false);
            tapRight.SetActive(false);
            tutorial = false;
           

        }

        // Outside the tutorial, pressing toward the red figure's side loses with code 2.
        if (pos1obj == 4 && pos1 == 2 && !tutorial)
        {
            Debug.Log("You Shot the Sheriff");
            msg = "You Shot the Sheriff";
            msgInt = 2;
            GameOver();
            BanditAnim1.isGameOver1 = true;
            SheriffAnim.isGameOver2 = true;

        }
        // During the tutorial the same press does not end the round; it only sets flags on
        // BanditAnim1.
        if (pos1obj == 4 && pos1 == 2 && tutorial)
        {
            Debug.Log("You Shot the Sheriff");
            BanditAnim1.isGameOver1 = true;
            BanditAnim1.oneTime = 0;
        }

        // Hit: the green figure stands on side 2.
        if (pos1obj==1 && pos1==2)
        {

            BanditAnim.isDead = true;
            barDisplay = (barDisplay - timeadd);

            //Animation
            ExplosionRight();

            // Shrink green1 to zero over 0.1 s; Green1Transform, queued for the moment the shrink
            // ends, restores its scale and parks it.
            iTween.ScaleTo(green1, iTween.Hash("scale", new Vector3(0, 0, 0), "easeType", "easeInOutBounce", "time", 0.1f));
            Invoke("Green1Transform", 0.1f);
            // Random.Range(1, 5) yields 1 to 4, one value per pain clip.
            pickAudio = Random.Range(1, 5);
            if (pickAudio == 1)
            {
                audio.PlayOneShot(pain1);
            }
            if (pickAudio == 2)
            {
                audio.PlayOneShot(pain2);
            }
            if (pickAudio == 3)
            {
                audio.PlayOneShot(pain3);
            }
            if (pickAudio == 4)
            {
                audio.PlayOneShot(pain4);
            }

            //shuffle
            Invoke("Shuffle", shuffleTime);
            score = score + 1;
        }
    }

/// <summary>
/// Undoes the hit shrink: green1 goes back to scale 4 and moves to the parking spot until Shuffle
/// places it again.
/// </summary>
public void Green1Transform()
{
  
    iTween.ScaleTo(green1, iTween.Hash("scale", new Vector3(4, 4, 1), "easeType", "easeInOutBounce", "time", 0.1f));
    green1.transform.localPosition = new Vector3(0.06f, (float)0, (float)0.18f);
    
}

 
    /// <summary>
    /// First step of the loss sequence: disables both buttons, sets gameover2, switches the music
    /// object to the game-over clip, and after 1 s runs msgDelay, which after 2 more seconds runs
    /// GameOverDelay.
    /// </summary>
    public void GameOver()
    {
        LeftButtonObj.SetActive(false);
        RightButtonObj.SetActive(false);
        gameover2 = true;
        audiochange.audio.clip = gameOverMusic;
        audiochange.audio.Play();
        levelTextObject.SetActive(false);
        levelNoObject.SetActive(false);
        Invoke("msgDelay", 1f);
    }

    public void msgDelay()
    {
        // Slides endMsg down by 0.356 over 0.4 s; GameOverDelay moves it by the same amount again.
        iTween.MoveBy(endMsg, iTween.Hash("y", -0.356, "time", 0.4f, "easeType", "easeInOut"));
        Invoke("GameOverDelay", 2f);
    }

    public void CameraShake()
    {
    }

    /// <summary>
    /// Final loss step: hides the figures, score digits and weapon clips, may show an interstitial,
    /// then slides GameOverUI and endMsg down by 0.356 over 1 s.
    /// </summary>
    public void GameOverDelay()
    {

        scoreTextObject.SetActive(false);

        red1.SetActive(false);
        red2.SetActive(false);
        red3.SetActive(false);
        green1.SetActive(false);
        green2.SetActive(false);
        green3.SetActive(false);
        unitsScore.SetActive(false);
        tensScore.SetActive(false);
        hundredsScore.SetActive(false);
        thousandsScore.SetActive(false);
        gunAnimLeft.gameObject.SetActive(false);
        gunAnimRight.gameObject.SetActive(false);
	
		
		// The interstitial shows only when the static start count equals 5 and the Ads preference
		// is 0, which is also its value when unset; showing it resets the count.
		if (adCount == 5 && PlayerPrefs.GetInt("Ads") == 0){
			HZInterstitialAd.show("default");
			adCount = 0;
			
		}
        GameOverUI.SetActive(true);
        iTween.MoveBy(GameOverUI, iTween.Hash("y", -0.356, "time", 1f));
        iTween.MoveBy(endMsg, iTween.Hash("y", -0.356, "time", 1f));
    }


/// <summary>
/// Mirror of RightButton for side 1: green on side 2 loses, red on side 2 passes, red on side 1
/// loses outside the tutorial, and green on side 1 is a hit.
/// </summary>
public void LeftButton()
    {

        // Presses arriving within shuffleTime of a pass or hit are dropped, as in RightButton.
        if (IsInvoking("Shuffle"))
        {
            return;
        }
        gunAnimLeft.stop();
        gunAnimLeft.play();

        if (pos1obj==4 && pos1==1 && !tutorial)
        {
            Debug.Log("You Shot the Sheriff");
            msg = "You Shot the Sheriff";
            msgInt = 2;
            GameOver();
            BanditAnim1.isGameOver1 = true;
            SheriffAnim.isGameOver2 = true;

        }

        if (pos1obj == 4 && pos1 == 1 && tutorial)
        {
            Debug.Log("You Shot the Sheriff");
            BanditAnim1.isGameOver1 = true;
            BanditAnim1.oneTime = 0;
        }

        if (pos1 == 2 && pos1obj==1)
        {
            Debug.Log("Bandit Shot You");
            msg = "Bandit Shot You";
            msgInt = 1;
            GameOver();
            BanditAnim.isGameOver = true;

            

        }
        if (pos1==2 && pos1obj == 4)
        {
            Debug.Log("continue");
            barDisplay = (barDisplay - timeadd);
            red1.transform.localPosition = new Vector3(0.06f, (float)0, (float)0.18f);
            //shuffle
            Invoke("Shuffle", shuffleTime);
            score = score + 1; 
            tutPanel.SetActive(false);
            tapLeft.SetActive(false);
            tapRight.SetActive(false);
            tutorial = false;

        }

        if (pos1==1 && pos1obj==1)
        {
            BanditAnim.isDead = true;
            barDisplay = (barDisplay - timeadd);
            ExplosionLeft();

            pickAudio = Random.Range(1, 5);

            iTween.ScaleTo(green1, iTween.Hash("scale", new Vector3(0, 0, 0), "easeType", "easeInOutBounce", "time", 0.1f));
            Invoke("Green1Transform", 0.1f);


            if (pickAudio == 1)
            {
                audio.PlayOneShot(pain1);
            }
            if (pickAudio == 2)
            {
                audio.PlayOneShot(pain2);
            }
            if (pickAudio == 3)
            {
                audio.PlayOneShot(pain3);
            }
            if (pickAudio == 4)
            {
                audio.PlayOneShot(pain4);
            }
            

            //shuffle
            Invoke("Shuffle", shuffleTime);
            score = score + 1;

        }
    }

    public static void newFunction()
    {
       
    }

/// <summary>
/// Third input: any press passes when slot 1 holds the red object, whatever its side; otherwise it
/// loads the "gameover" scene directly, without GameOver and its delayed steps.
/// </summary>
public void CenterButton()
    {
        if (IsInvoking("Shuffle"))
        {
            return;
        }
        Debug.Log("Center button called");
        // Static flags for other scripts; in this class only CenterButton sets them.
        rightFire = false;
        leftFire = false;
        cbtouch = true;

        // add score 1 every successful shot.
        if (pos1obj == 4)
        {
            barDisplay = (barDisplay - timeadd);
            red1.transform.localPosition = new Vector3(0.06f, (float)0, (float)0.18f);
            //Shuffle
            Invoke("Shuffle", shuffleTime);
            score = score + 1;
           
        }
        else
        {
            Debug.Log("Bandit Shot You");
            msg = "Bandit Shot You";
            Application.LoadLevel("gameover");

        }



    }

    /// <summary>
    /// Advances the queue: slot 2 moves to slot 1, slot 3 to slot 2, and slot 3 gets a new roll
    /// with the same one-in-four red chance as Start.
    /// </summary>
    void Shuffle()
    {
        pos1 = pos2;
        pos1obj = pos2obj;
        pos2 = pos3;
        pos2obj = pos3obj;
        pos3 = UnityEngine.Random.Range(1, 3);
        pos3obj = UnityEngine.Random.Range(1, 5);
        if (pos3obj == 4)
        {
            pos3obj = 4;
        }
        else { pos3obj = 1; }

        // Park the middle and far objects first, so the one of each pair not chosen below stays at
        // the parking spot; slot 1's objects are parked by the pass and hit paths instead.
        green2.transform.localPosition = new Vector3(0.06f, (float)0, (float)0.18f);
        green3.transform.localPosition = new Vector3(0.06f, (float)0, (float)0.18f);

        red2.transform.localPosition = new Vector3(0.06f, (float)0, (float)0.18f);
        red3.transform.localPosition = new Vector3(0.06f, (float)0, (float)0.18f);

        // Same placement table as Start, now applied to the shifted slots.
        if (pos1 == 1 && pos1obj == 1)
        {
            green1.transform.localPosition = new Vector3(0.05f, -0.024f, -0.18f);
        }
        if (pos1 == 1 && pos1obj == 4)
        {
            red1.transform.localPosition = new Vector3(0.055f, -0.03f, -0.19f);

        }

        if (pos1 == 2 && pos1obj == 4)
        {
            red1.transform.localPosition = new Vector3(-0.06f, -0.03f, -0.19f);

        }
        if (pos1 == 2 && pos1obj == 1)
        {
            green1.transform.localPosition = new Vector3(-0.06f, -0.024f, -0.18f);
        }

        if (pos2 == 1 && pos2obj == 1)
        {
            green2.transform.localPosition = new Vector3(0.035f, 0.003f, -0.25f);
        }
        if (pos2 == 1 && pos2obj == 4)
        {
            red2.transform.localPosition = new Vector3(0.035f, 0.003f, -0.25f);

        }

        if (pos2 == 2 && pos2obj == 4)
        {
            red2.transform.localPosition = new Vector3(-0.024f, 0.003f, -0.25f);

        }
        if (pos2 == 2 && pos2obj == 1)
        {
            green2.transform.localPosition = new Vector3(-0.024f, 0.003f, -0.25f);
        }

        if (pos3 == 1 && pos3obj == 1)
        {
            green3.transform.localPosition = new Vector3(0.03f, (float)0.014, (float)-0.5f);
        }
        if (pos3 == 1 && pos3obj == 4)
        {
            red3.transform.localPosition = new Vector3(0.03f, (float)0.014, (float)-0.5f);

        }
        if (pos3 == 2 && pos3obj == 4)
        {
            red3.transform.localPosition = new Vector3(-0.013f, (float)0.014, (float)-0.5f);

        }
        if (pos3 == 2 && pos3obj == 1)
        {
            green3.transform.localPosition = new Vector3(-0.01f, (float)0.014, (float)-0.5f);
        }
    }


    /// <summary>
    /// Plays the hit sound for loadgame.weaponInt 0 to 9, with 0 and 4 sharing gunSound, shows the
    /// left shot overlay and spawns a blood splat.
    /// </summary>
    void ExplosionLeft()
    {
        //Sound
        if (loadgame.weaponInt == 0)
        {
            audio.PlayOneShot(gunSound);
        }
        if (loadgame.weaponInt == 1)
        {
            audio.PlayOneShot(shotgunSound);
        }
        if (loadgame.weaponInt == 2)
        {
            audio.PlayOneShot(pepperboxSound);
        }
        if (loadgame.weaponInt == 3)
        {
            audio.PlayOneShot(muzzleSound);
        }
        if (loadgame.weaponInt == 4)
        {
            audio.PlayOneShot(gunSound);
        }
        if (loadgame.weaponInt == 5)
        {
            audio.PlayOneShot(boxingSound);
        }
        if (loadgame.weaponInt == 6)
        {
            audio.PlayOneShot(wolverineSound);
        }
        if (loadgame.weaponInt == 7)
        {
            audio.PlayOneShot(lightsaberSound);
        }
        if (loadgame.weaponInt == 8)
        {
            audio.PlayOneShot(bulkSound);
        }
        if (loadgame.weaponInt == 9)
        {
            audio.PlayOneShot(thorSound);
        }

        playAnimationLeft.SetActive(true);
       
       
        // The template blood object is activated on the first left hit only; bloodThere keeps
        // later hits from repeating it.
        if(!bloodThere){
        	bloodLeftStatic.SetActive(true);
        	bloodThere = true;
        }
        
        // Each hit spawns a copy of the template, then the template's scale gets a new random x
        // and y between 0.35 and 0.6.
        Instantiate(bloodLeftStatic);
        bloodLeftStatic.transform.localScale = new Vector3(Random.Range(0.35f, 0.6f), Random.Range(0.35f, 0.6f), 1);

        // Stop then play restarts the blood and shot clips; Update hides bloodLeft and
        // playAnimationLeft once these clips finish.
        bloodAnimLeft.stop();
        bloodAnimLeft.play();

        shotAnimLeft.stop();
        shotAnimLeft.play();
       
        
       

    }

    /// <summary>
    /// Same steps as ExplosionLeft, using the right side's overlay, blood objects and clips.
    /// </summary>
    void ExplosionRight()
    {
        //Sound
        if (loadgame.weaponInt == 0)
        {
            audio.PlayOneShot(gunSound);
        }
        if (loadgame.weaponInt == 1)
        {
            audio.PlayOneShot(shotgunSound);
        }
        if (loadgame.weaponInt == 2)
        {
            audio.PlayOneShot(pepperboxSound);
        }
        if (loadgame.weaponInt == 3)
        {
            audio.PlayOneShot(muzzleSound);
        }
        if (loadgame.weaponInt == 4)
        {
            audio.PlayOneShot(gunSound);
        }
        if (loadgame.weaponInt == 5)
        {
            audio.PlayOneShot(boxingSound);
        }
        if (loadgame.weaponInt == 6)
        {
            audio.PlayOneShot(wolverineSound);
        }
        if (loadgame.weaponInt == 7)
        {
            audio.PlayOneShot(lightsaberSound);
        }
        if (loadgame.weaponInt == 8)
        {
            audio.PlayOneShot(bulkSound);
        }
        if (loadgame.weaponInt == 9)
        {
            audio.PlayOneShot(thorSound);
        }
        playAnimationRight.SetActive(true);

        // bloodThereRight does for the right template what bloodThere does for the left.
        if (!bloodThereRight)
        {
            bloodRightStatic.SetActive(true);
            bloodThereRight = true;
        }

        Instantiate(bloodRightStatic);
        bloodRightStatic.transform.localScale = new Vector3(Random.Range(0.35f, 0.6f), Random.Range(0.35f, 0.6f), 1);

        bloodAnimRight.stop();
        bloodAnimRight.play();

        shotAnimRight.stop();
        shotAnimRight.play();
    }

    /// <summary>
    /// Draws the timer bar only while the round is on and the tutorial is off.
    /// </summary>
    void OnGUI()
    {
        //Draw Bar
        if (!gameover2 && !tutorial)
        {
            // Screens with aspect below 0.75 get the shorter layout: with pos.y 160 the bar sits
            // at y 192 and is 90 px tall, against y 352 and 130 px otherwise.
            if (Camera.main.aspect < 0.75f)
            {
                GUI.BeginGroup(new Rect(pos.x, pos.y * 1.2f, size.x, size.y * 5));
                GUI.DrawTexture(new Rect(0, 0, size.x, size.y * 4.5f), emptyTex);
                // The inner group clips the full texture to size.x/2 - size.x*barDisplay:
                // barDisplay 0 shows half, -0.5 the whole bar and 0.5 nothing, so the bar empties
                // as time runs out.
                GUI.BeginGroup(new Rect(0, 0, (size.x / 2) - (size.x * barDisplay), size.y * 5));
                GUI.DrawTexture(new Rect(0, 0, size.x, size.y * 4.5f), fullTex);
                GUI.EndGroup();
                GUI.EndGroup();
            }

            if (Camera.main.aspect >= 0.75f)
            {
                GUI.BeginGroup(new Rect(pos.x, pos.y * 2.2f, size.x, size.y * 7));
                GUI.DrawTexture(new Rect(0, 0, size.x, size.y * 6.5f), emptyTex);
                GUI.BeginGroup(new Rect(0, 0, (size.x / 2) - (size.x * barDisplay), size.y * 7));
                GUI.DrawTexture(new Rect(0, 0, size.x, size.y * 6.5f), fullTex);
                GUI.EndGroup();
                GUI.EndGroup();
            }
        }
    }
}
