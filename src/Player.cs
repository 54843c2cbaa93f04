/*
 * Runs one level for the player: the body is pushed left at a steady speed, eggs in four colours
 * are fired from UI buttons, launch strength charges while input is held, and touching an
 * "EndLevel" trigger ends the level. Start looks up the UI under Canvas, resets the shared score
 * through MusicController and wires the buttons. Update runs GameProc every frame, which charges
 * force and forceLob and sets the static isLob that the Fall methods read when a button is
 * clicked. FixedUpdate copies the egg counts and GameManager.instance.score into the UI. WinProc
 * compares the score with TargetScore, shows the result panel and, for each scene name, saves the
 * score, the stars and the unlocked next level through GameManager.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using Random = UnityEngine.Random;


public class Player : MonoBehaviour
{
    /// <summary>
    /// Taken from this GameObject in Start. FixedUpdate replaces its whole velocity every physics
    /// step, so any vertical or depth motion from gravity or collisions is cancelled on the next
    /// step.
    /// </summary>
    Rigidbody rigidBodyPlayer;
    /// <summary>
    /// Scaled by 10 and by the step time in FixedUpdate. WinProc sets it to 0 to stop the player.
    /// </summary>
    public float speed;
    public GameObject EggPrefabRed;
    public GameObject EggPrefabBlue;
    public GameObject EggPrefabGreen;
    public GameObject EggPrefabOrange;
    /// <summary>
    /// Spawn point for straight shots. EggSpwnLob is the spawn point used while isLob is true.
    /// </summary>
    public GameObject EggSpwn;
    public GameObject EggSpwnLob;
    /// <summary>
    /// Shows the straight-shot charge (force) while input is held. sliderLob shows forceLob in the
    /// same way.
    /// </summary>
    public Slider slider;
    public Slider sliderLob;
    Slider sliderScore;
    /// <summary>
    /// Score needed to win. It is also the maximum of the score slider and the threshold for the
    /// one-time "Target" sound.
    /// </summary>
    public int TargetScore;
    Text RedEggCountText;
    Text BlueEggCountText;
    Text GreenEggCountText;
    Text OrangeEggCountText;
    Button ButtonRed;
    Button ButtonBlue;
    Button ButtonGreen;
    Button ButtonOrang;
    Button ButtonHome;
    Button ButtonRetry;
    Button ButtonLob;
    Button ButtonRestart;
    Text scoreText;
    Text TargetText;
    public Vector3 eulerAngleVelocity;
    /// <summary>
    /// Base horizontal push for every egg, multiplied by force or forceLob, each of which stays
    /// between 1 and 8.
    /// </summary>
    public float EggForce;
    /// <summary>
    /// Straight-shot charge. It rests at 1, grows by 7.15 per second while held and is capped at 8.
    /// From 1 it reaches 8 after about (8 - 1) / 7.15 ≈ 0.98 s. It returns to 1 on release.
    /// </summary>
    float force = 1f;
    /// <summary>
    /// Lob charge, with the same range and rate as force. It grows only while the lob input (two
    /// touches or both mouse buttons) is held.
    /// </summary>
    float forceLob = 1f;

    public static Player instance = null;
    /// <summary>
    /// Eggs left of each colour. The Fall methods spawn only while the count is above 0 and
    /// subtract exactly one per spawned egg, so these methods never push a count below 0.
    /// </summary>
    public int RedEggCount = 5;
    public int BlueEggCount = 5;
    public int GreenEggCount = 5;
    public int OrangeEggCount = 5;

    /// <summary>
    /// Set by GameProc. Each Fall method reads it to pick the spawn point, whether to add upward
    /// force, and which sound to play. Being static, it is shared by all Player objects and keeps
    /// its value across scene loads.
    /// </summary>
    public static bool isLob;
    public GameObject CameraEnd;
    public GameObject Camera;

    /// <summary>
    /// GameProc charges either force only while this is true. This class only reads it.
    /// </summary>
    public static bool isHold;

    GameObject ResultPanel;
    Text ResultText;
    Button ButtonNextLevel;
    public GameObject Canvas;
    GameObject star1;
    GameObject star2;
    GameObject star3;
    /// <summary>
    /// Cleared the first time the score reaches TargetScore, so "Target" plays once for each Player
    /// object.
    /// </summary>
    bool isTargetSoundPending = true;

    /// <summary>
    /// Every Canvas path below must exist. Transform.Find returns null for a missing child, and
    /// reading .gameObject on it throws, which stops Start before the buttons are wired.
    /// </summary>
    void Start()
    {
        rigidBodyPlayer = GetComponent<Rigidbody>( );

        sliderScore = Canvas.transform.Find( "SliderScore" ).gameObject.GetComponent<Slider>( );
        RedEggCountText = Canvas.transform.Find( "Panel/TextEggRed" ).gameObject.GetComponent<Text>( );
        BlueEggCountText = Canvas.transform.Find( "Panel/TextEggBlue" ).gameObject.GetComponent<Text>( );
        GreenEggCountText = Canvas.transform.Find( "Panel/TextEggGreen" ).gameObject.GetComponent<Text>( );
        OrangeEggCountText = Canvas.transform.Find( "Panel/TextEggOrange" ).gameObject.GetComponent<Text>( );
        ButtonRed = Canvas.transform.Find( "Panel/ButtonRed" ).gameObject.GetComponent<Button>( );
        ButtonBlue = Canvas.transform.Find( "Panel/ButtonBlue" ).gameObject.GetComponent<Button>( );
        ButtonGreen = Canvas.transform.Find( "Panel/ButtonGreen" ).gameObject.GetComponent<Button>( );
        ButtonOrang = Canvas.transform.Find( "Panel/ButtonOrang" ).gameObject.GetComponent<Button>( );
        ButtonHome = Canvas.transform.Find( "ButtonHome" ).gameObject.GetComponent<Button>( );
        ButtonRetry = Canvas.transform.Find( "ResultPanel/ButtonRetry" ).gameObject.GetComponent<Button>( );
        ButtonRestart = Canvas.transform.Find( "ButtonRestart" ).gameObject.GetComponent<Button>( );
        ResultPanel = Canvas.transform.Find( "ResultPanel" ).gameObject;
        ResultText = Canvas.transform.Find( "ResultPanel/Text" ).gameObject.GetComponent<Text>( );
        ButtonNextLevel = Canvas.transform.Find( "ResultPanel/ButtonNextLevel" ).gameObject.GetComponent<Button>( );
        TargetText = Canvas.transform.Find( "TextScoreTarget" ).gameObject.GetComponent<Text>( );
        scoreText = Canvas.transform.Find( "TextScore" ).gameObject.GetComponent<Text>( );
        ButtonLob = Canvas.transform.Find( "ButtonLob" ).gameObject.GetComponent<Button>( );
        star1 = Canvas.transform.Find( "ResultPanel/star1" ).gameObject;
        star2 = Canvas.transform.Find( "ResultPanel/star2" ).gameObject;
        star3 = Canvas.transform.Find( "ResultPanel/star3" ).gameObject;

        // The stars start hidden, and WinProc turns on only those that were earned.
        star1.SetActive( false );
        star2.SetActive( false );
        star3.SetActive( false );


        // With maxValue equal to TargetScore, the score slider fills exactly at the target. A
        // higher score is clamped to full by the Slider.
        sliderScore.maxValue = TargetScore;
        TargetText.text = "Target " + TargetScore.ToString( );

        // MusicController also sets GameManager.instance.score to 0, so every load of the level
        // starts from zero before any egg scores.
        MusicController( );

        ButtonRed.onClick.AddListener( FallEggRed );
        ButtonGreen.onClick.AddListener( FallEggGreen );
        ButtonBlue.onClick.AddListener( FallEggBlue );
        ButtonOrang.onClick.AddListener( FallEggOrange );
        ButtonHome.onClick.AddListener( BackToMainMenu );
        ButtonNextLevel.onClick.AddListener( NextLevelButton );
        // Retry on the result panel and the always-visible Restart button run the same reload.
        ButtonRetry.onClick.AddListener( RestartButton );
        ButtonRestart.onClick.AddListener( RestartButton );
    }


    /// <summary>
    /// Runs per physics step. Inside it Time.deltaTime equals the fixed step length.
    /// </summary>
    void FixedUpdate( )
    {

        // Only x is driven. For example, with speed 50 and a 0.02 s step, velocity = (-50 * 10 *
        // 0.02, 0, 0) = (-10, 0, 0) units per second. Raising the fixed step length therefore
        // raises the speed.
        rigidBodyPlayer.velocity = new Vector3(-speed * 10, 0, 0) * Time.deltaTime;
        Quaternion deltaRotation = Quaternion.Euler(eulerAngleVelocity * Time.deltaTime);

        // The first step with score >= TargetScore plays the sound and clears the flag. Later
        // steps fail the flag test even if the score keeps rising.
        if (GameManager.instance.score >= TargetScore && isTargetSoundPending)
        {
            isTargetSoundPending = false;
            SoundManager.instance.PlaySound( "Target" );
        }

        // The counts are rewritten every step instead of on change, so any code that changes a
        // count shows up within one step.
        RedEggCountText.text = RedEggCount.ToString( );
        BlueEggCountText.text = BlueEggCount.ToString( );
        GreenEggCountText.text = GreenEggCount.ToString( );
        OrangeEggCountText.text = OrangeEggCount.ToString( );


        scoreText.text = "Score: " + GameManager.instance.score;

    }

    /// <summary>
    /// GameProc reads held input and per-frame time, so it runs per rendered frame rather than per
    /// physics step.
    /// </summary>
    void Update( )
    {
        GameProc( );

        // On Android the back button reports as Escape. Key-down lasts one frame, so it is read
        // here, once a frame, and not in FixedUpdate, which a frame may run zero or several times.
        if (Input.GetKeyDown( KeyCode.Escape ))
        {
            BackToMainMenu( );
        }
    }

    /// <summary>
    /// World x of the player. Because the velocity is negative on x, this decreases as the level
    /// goes on.
    /// </summary>
    public float getPositionX( )
    {
        return transform.position.x;
    }

    /// <summary>
    /// Called by the red button. Outside lob mode the egg spawns at EggSpwn and is pushed only
    /// along -x by EggForce * force. In lob mode it spawns at EggSpwnLob with EggForce * forceLob
    /// on -x plus a fixed 1500 upward. With no red eggs left the click does nothing, including no
    /// sound.
    /// </summary>
    public void FallEggRed( )
    {
        if (!isLob)
        {
            if (RedEggCount > 0)
            {
                GameObject bullet = Instantiate(EggPrefabRed, EggSpwn.transform.position, EggSpwn.transform.rotation);
                // ForceMode.Force given once acts for a single physics step. Example: EggForce
                // 1000 at full charge 8 gives a push of (-8000, 0, 0). Negative x is the same
                // direction the player moves.
                bullet.GetComponent<Rigidbody>( ).AddForce( -EggForce * force, 0, 0, ForceMode.Force );
                RedEggCount--;
                SoundManager.instance.PlaySound( "Shot" );
                // Each egg is removed 5 seconds after firing whether or not it hit anything, which
                // caps how many eggs can exist at once.
                Destroy( bullet, 5 );
            }
        }
        else
        {
            if (RedEggCount > 0)
            {
                GameObject bullet = Instantiate(EggPrefabRed, EggSpwnLob.transform.position, EggSpwnLob.transform.rotation);
                // Only the horizontal part grows with the charge. The 1500 upward push is the same
                // for every lob, so more charge flattens and lengthens the arc rather than raising
                // it.
                bullet.GetComponent<Rigidbody>( ).AddForce( -EggForce * forceLob, 1500, 0, ForceMode.Force );
                RedEggCount--;
                SoundManager.instance.PlaySound( "Lob" );
                Destroy( bullet, 5 );
            }
        }
    }

    /// <summary>
    /// Same flow as FallEggRed, using the blue prefab and BlueEggCount.
    /// </summary>
    public void FallEggBlue( )
    {
        if (!isLob)
        {
            if (BlueEggCount > 0)
            {
                GameObject bullet = Instantiate(EggPrefabBlue, EggSpwn.transform.position, EggSpwn.transform.rotation);
                bullet.GetComponent<Rigidbody>( ).AddForce( -EggForce * force, 0, 0, ForceMode.Force );
                BlueEggCount--;
                SoundManager.instance.PlaySound( "Shot" );
                Destroy( bullet, 5 );
            }
        }
        else
        {
            if (BlueEggCount > 0)
            {
                GameObject bullet = Instantiate(EggPrefabBlue, EggSpwnLob.transform.position, EggSpwnLob.transform.rotation);
                bullet.GetComponent<Rigidbody>( ).AddForce( -EggForce * forceLob, 1500, 0, ForceMode.Force );
                BlueEggCount--;
                SoundManager.instance.PlaySound( "Lob" );
                Destroy( bullet, 5 );
            }
        }
    }
    /// <summary>
    /// Same flow as FallEggRed, using the green prefab and GreenEggCount.
    /// </summary>
    public void FallEggGreen( )
    {
        if (!isLob)
        {
            if (GreenEggCount > 0)
            {
                GameObject bullet = Instantiate(EggPrefabGreen, EggSpwn.transform.position, EggSpwn.transform.rotation);
                bullet.GetComponent<Rigidbody>( ).AddForce( -EggForce * force, 0, 0, ForceMode.Force );
                SoundManager.instance.PlaySound( "Shot" );
                Destroy( bullet, 5 );
                // Here the count drops after the sound and the destroy are scheduled. No step in
                // between reads the count, so the result is the same as in the other colours.
                GreenEggCount--;
            }
        }
        else
        {
            if (GreenEggCount > 0)
            {
                GameObject bullet = Instantiate(EggPrefabGreen, EggSpwnLob.transform.position, EggSpwnLob.transform.rotation);
                bullet.GetComponent<Rigidbody>( ).AddForce( -EggForce * forceLob, 1500, 0, ForceMode.Force );
                GreenEggCount--;
                SoundManager.instance.PlaySound( "Lob" );
                Destroy( bullet, 5 );
            }

        }
    }
    /// <summary>
    /// Same flow as FallEggRed, using the orange prefab and OrangeEggCount.
    /// </summary>
    public void FallEggOrange( )
    {
        if (!isLob)
        {
            if (OrangeEggCount > 0)
            {
                GameObject bullet = Instantiate(EggPrefabOrange, EggSpwn.transform.position, EggSpwn.transform.rotation);
                bullet.GetComponent<Rigidbody>( ).AddForce( -EggForce * force, 0, 0, ForceMode.Force );
                OrangeEggCount--;
                SoundManager.instance.PlaySound( "Shot" );
                Destroy( bullet, 5 );
            }
        }
        else
        {
            if (OrangeEggCount > 0)
            {
                GameObject bullet = Instantiate(EggPrefabOrange, EggSpwnLob.transform.position, EggSpwnLob.transform.rotation);
                bullet.GetComponent<Rigidbody>( ).AddForce( -EggForce * forceLob, 1500, 0, ForceMode.Force );
                OrangeEggCount--;
                SoundManager.instance.PlaySound( "Lob" );
                Destroy( bullet, 5 );
            }

        }
    }


    /// <summary>
    /// Fires when this object's collider enters a trigger. Only an object tagged "EndLevel" ends
    /// the level, and touching it is the only route into WinProc.
    /// </summary>
    private void OnTriggerEnter( Collider other )
    {
        if (other.tag == "EndLevel")
        {
            // The end camera is turned on before the old one is turned off, so some camera stays
            // active throughout.
            CameraEnd.SetActive( true );
            Camera.SetActive( false );
            // WinProc starts the "Win" or "Lose" sound. The stops that follow name only music
            // tracks, so that sound keeps playing.
            WinProc( );
            SoundManager.instance.stopSound( "Music" );
            SoundManager.instance.stopSound( "Music1" );
            SoundManager.instance.stopSound( "Music2" );
            SoundManager.instance.stopSound( "Music3" );
            SoundManager.instance.stopSound( "Music4" );
        }

    }

    /// <summary>
    /// Also reached from Escape in Update. The interstitial is requested before the menu scene is
    /// loaded.
    /// </summary>
    public void BackToMainMenu( )
    {
        GoogleMobileAdsDemoScript.instanceAD.ShowInterstitial( );
        LoadManager.instance.LeadLevel( "MainMenu" );
    }

    /// <summary>
    /// SceneManager.LoadScene finishes on the next frame, so the score reset and the "Music" call
    /// below still run in the current scene. The reloaded Player's Start then runs MusicController,
    /// which stops the music tracks, zeroes the score again and picks the level's track.
    /// </summary>
    public void RestartButton( )
    {
        GoogleMobileAdsDemoScript.instanceAD.ShowInterstitial( );
        SceneManager.LoadScene( SceneManager.GetActiveScene( ).name );
        GameManager.instance.score = 0;
        SoundManager.instance.PlaySound( "Music" );
    }

    public void NextLevelButton( )
    {
        GoogleMobileAdsDemoScript.instanceAD.ShowInterstitial( );
        // Loads the scene that follows this one in the build list. WinProc hides this button after
        // a loss and on scene "20".
        SceneManager.LoadScene( SceneManager.GetActiveScene( ).buildIndex + 1 );
    }

    /// <summary>
    /// Decides the result when the level ends. A score at or above TargetScore wins. On a win, the
    /// branch for the current scene name saves the score, unlocks the next level with value 1 and
    /// stores a star count that later checks overwrite upward.
    /// </summary>
    public void WinProc( )
    {

        if (GameManager.instance.score >= TargetScore)
        {   
            SoundManager.instance.PlaySound( "Win" );
            // Speed 0 makes the next FixedUpdate set the velocity to zero, which halts the player.
            speed = 0;
            SoundManager.instance.stopSound( "Music" );
            ResultPanel.SetActive( true );
            // Shown on every win. Scene "20" hides it again further down.
            ButtonNextLevel.gameObject.SetActive( true );
            ResultText.text = "You Win";
            // Scene names are compared as the strings "1" to "20". Any other name still shows "You
            // Win" but saves nothing and leaves all stars hidden.
            Scene scene = SceneManager.GetActiveScene();

            if (scene.name == "1")
            {
                
                // The score is saved as it is now. The stars below use strict greater-than checks,
                // for example with 300 in scene "1": star 1 is set, 300 > 250 sets 2, and 300 >
                // 350 fails, so the stored count is 2. Exactly 250 gives only one star.
                GameManager.instance.SetScoreLevel_1( GameManager.instance.score );
                GameManager.instance.SetLevel_2( 1 );
                GameManager.instance.SetStar_1( 1 );
                star1.SetActive( true );
                
                if (GameManager.instance.score > 250)
                {
                    GameManager.instance.SetStar_1( 2 );
                    star2.SetActive( true );
                }
                
                if (GameManager.instance.score > 350)
                {
                    GameManager.instance.SetStar_1( 3 );
                    star3.SetActive( true );
                }
            }
            else if (scene.name == "2")
            {
                
                // Scene "2" unlocks level 3 with the same star thresholds as scene "1", 250 and
                // 350.
                GameManager.instance.SetLevel_3( 1 );
                GameManager.instance.SetStar_2( 1 );
                star1.SetActive( true );
                GameManager.instance.SetScoreLevel_2( GameManager.instance.score );

                if (GameManager.instance.score > 250)
                {
                    GameManager.instance.SetStar_2( 2 );
                    star2.SetActive( true );
                    star1.SetActive( true );
                }
                if (GameManager.instance.score > 350)
                {
                    GameManager.instance.SetStar_2( 3 );
                    star3.SetActive( true );
                }
            }
            else if (scene.name == "3")
            {
                // Scene "3" unlocks level 4 and needs more than 500 for two stars and more than
                // 550 for three.
                GameManager.instance.SetLevel_4( 1 );
                GameManager.instance.SetStar_3( 1 );
                star1.SetActive( true );
                GameManager.instance.SetScoreLevel_3( GameManager.instance.score );
                if (GameManager.instance.score > 500)
                {
                    GameManager.instance.SetStar_3( 2 );
                    star2.SetActive( true );
                    star1.SetActive( true );
                }
                if (GameManager.instance.score > 550)
                {
                    GameManager.instance.SetStar_3( 3 );
                    star3.SetActive( true );
                    star1.SetActive( true );
                }
            }
            else if (scene.name == "4")
            {   
                
                // Scene "4" unlocks level 5. Stars need more than 300 and more than 400.
                GameManager.instance.SetScoreLevel_4( GameManager.instance.score );
                GameManager.instance.SetLevel_5( 1 );
                GameManager.instance.SetStar_4( 1 );
                star1.SetActive( true );
                if (GameManager.instance.score > 300)
                {
                    GameManager.instance.SetStar_4( 2 );
                    star2.SetActive( true );
                    star1.SetActive( true );
                }
                if (GameManager.instance.score > 400)
                {
                    GameManager.instance.SetStar_4( 3 );
                    star3.SetActive( true );
                }
            }
            else if (scene.name == "5")
            {               
                // Scene "5" unlocks level 6. Stars need more than 400 and more than 500.
                GameManager.instance.SetLevel_6( 1 );
                GameManager.instance.SetStar_5( 1 );
                GameManager.instance.SetScoreLevel_5( GameManager.instance.score );
                star1.SetActive( true );
                if (GameManager.instance.score > 400)
                {
                    GameManager.instance.SetStar_5( 2 );
                    star2.SetActive( true );
                    star1.SetActive( true );
                }
                if (GameManager.instance.score > 500)
                {
                    GameManager.instance.SetStar_5( 3 );
                    star3.SetActive( true );
                }
            }
            else if (scene.name == "6")
            {
                
                // Scene "6" unlocks level 7 with thresholds 300 and 400.
                GameManager.instance.SetLevel_7( 1 );
                GameManager.instance.SetStar_6( 1 );
                GameManager.instance.SetScoreLevel_6( GameManager.instance.score );
                star1.SetActive( true );
                if (GameManager.instance.score > 300)
                {
                    GameManager.instance.SetStar_6( 2 );
                    star2.SetActive( true );
                    star1.SetActive( true );
                }
                if (GameManager.instance.score > 400)
                {
                    GameManager.instance.SetStar_6( 3 );
                    star3.SetActive( true );
                }
            }
            else if (scene.name == "7")
            {
                
                // Scene "7" unlocks level 8 with thresholds 300 and 400.
                GameManager.instance.SetLevel_8( 1 );
                GameManager.instance.SetStar_7( 1 );
                GameManager.instance.SetScoreLevel_7( GameManager.instance.score );
                star1.SetActive( true );
                if (GameManager.instance.score > 300)
                {
                    GameManager.instance.SetStar_7( 2 );
                    star2.SetActive( true );
                    star1.SetActive( true );
                }
                if (GameManager.instance.score > 400)
                {
                    GameManager.instance.SetStar_7( 3 );
                    star3.SetActive( true );
                }
            }
            else if (scene.name == "8")
            {
                // Scene "8" unlocks level 9 with thresholds 500 and 600.
                GameManager.instance.SetLevel_9( 1 );
                GameManager.instance.SetStar_8( 1 );
                GameManager.instance.SetScoreLevel_8( GameManager.instance.score );
                star1.SetActive( true );
                if (GameManager.instance.score > 500)
                {
                    GameManager.instance.SetStar_8( 2 );
                    star2.SetActive( true );
                    star1.SetActive( true );
                }
                if (GameManager.instance.score > 600)
                {
                    GameManager.instance.SetStar_8( 3 );
                    star3.SetActive( true );
                }
            }
            else if (scene.name == "9")
            {
                
                // Scene "9" unlocks level 10 with thresholds 500 and 650.
                GameManager.instance.SetLevel_10( 1 );
                GameManager.instance.SetStar_9( 1 );
                GameManager.instance.SetScoreLevel_9( GameManager.instance.score );
                star1.SetActive( true );
                if (GameManager.instance.score > 500)
                {
                    GameManager.instance.SetStar_9( 2 );
                    star2.SetActive( true );
                    star1.SetActive( true );
                }
                if (GameManager.instance.score > 650)
                {
                    GameManager.instance.SetStar_9( 3 );
                    star3.SetActive( true );
                }
            }
            else if (scene.name == "10")
            {
                
                // Scene "10" unlocks level 11 with thresholds 600 and 700.
                GameManager.instance.SetLevel_11( 1 );
                GameManager.instance.SetStar_10( 1 );
                GameManager.instance.SetScoreLevel_10( GameManager.instance.score );
                star1.SetActive( true );
                if (GameManager.instance.score > 600)
                {
                    GameManager.instance.SetStar_10( 2 );
                    star2.SetActive( true );
                    star1.SetActive( true );
                }
                if (GameManager.instance.score > 700)
                {
                    GameManager.instance.SetStar_10( 3 );
                    star3.SetActive( true );
                }
            }
            else if (scene.name == "11")
            {
               
                // Scene "11" unlocks level 12 with thresholds 300 and 400.
                GameManager.instance.SetLevel_12( 1 );
                GameManager.instance.SetStar_11( 1 );
                GameManager.instance.SetScoreLevel_11( GameManager.instance.score );
                star1.SetActive( true );
                if (GameManager.instance.score > 300)
                {
                    GameManager.instance.SetStar_11( 2 );
                    star2.SetActive( true );
                    star1.SetActive( true );
                }
                if (GameManager.instance.score > 400)
                {
                    GameManager.instance.SetStar_11( 3 );
                    star3.SetActive( true );
                }
            }
            else if (scene.name == "12")
            {

                // Scene "12" unlocks level 13 with the lowest thresholds, 140 and 170.
                GameManager.instance.SetLevel_13( 1 );
                GameManager.instance.SetStar_12( 1 );
                GameManager.instance.SetScoreLevel_12( GameManager.instance.score );
                star1.SetActive( true );
                if (GameManager.instance.score > 140)
                {
                    GameManager.instance.SetStar_12( 2 );
                    star2.SetActive( true );
                    star1.SetActive( true );
                }
                if (GameManager.instance.score > 170)
                {
                    GameManager.instance.SetStar_12( 3 );
                    star3.SetActive( true );
                }
            }
            else if (scene.name == "13")
            {
                
                // Scene "13" unlocks level 14 with thresholds 750 and 900.
                GameManager.instance.SetLevel_14( 1 );
                GameManager.instance.SetStar_13( 1 );
                GameManager.instance.SetScoreLevel_13( GameManager.instance.score );
                star1.SetActive( true );
                if (GameManager.instance.score > 750)
                {
                    GameManager.instance.SetStar_13( 2 );
                    star2.SetActive( true );
                    star1.SetActive( true );
                }
                if (GameManager.instance.score > 900)
                {
                    GameManager.instance.SetStar_13( 3 );
                    star3.SetActive( true );
                }
            }
            else if (scene.name == "14")
            {
                
                // Scene "14" unlocks level 15 with thresholds 750 and 900.
                GameManager.instance.SetLevel_15( 1 );
                GameManager.instance.SetStar_14( 1 );
                GameManager.instance.SetScoreLevel_14( GameManager.instance.score );
                star1.SetActive( true );
                if (GameManager.instance.score > 750)
                {
                    GameManager.instance.SetStar_14( 2 );
                    star2.SetActive( true );
                    star1.SetActive( true );
                }
                if (GameManager.instance.score > 900)
                {
                    GameManager.instance.SetStar_14( 3 );
                    star3.SetActive( true );
                }
            }
            else if (scene.name == "15")
            {
                
                // Scene "15" unlocks level 16 with thresholds 600 and 750.
                GameManager.instance.SetLevel_16( 1 );
                GameManager.instance.SetStar_15( 1 );
                GameManager.instance.SetScoreLevel_15( GameManager.instance.score );
                star1.SetActive( true );
                if (GameManager.instance.score > 600)
                {
                    GameManager.instance.SetStar_15( 2 );
                    star2.SetActive( true );
                    star1.SetActive( true );
                }
                if (GameManager.instance.score > 750)
                {
                    GameManager.instance.SetStar_15( 3 );
                    star3.SetActive( true );
                }
            }
            else if (scene.name == "16")
            {
                
                // Scene "16" unlocks level 17 with thresholds 550 and 750.
                GameManager.instance.SetLevel_17( 1 );
                GameManager.instance.SetStar_16( 1 );
                GameManager.instance.SetScoreLevel_16( GameManager.instance.score );
                star1.SetActive( true );
                if (GameManager.instance.score > 550)
                {
                    GameManager.instance.SetStar_16( 2 );
                    star2.SetActive( true );
                    star1.SetActive( true );
                }
                if (GameManager.instance.score > 750)
                {
                    GameManager.instance.SetStar_16( 3 );
                    star3.SetActive( true );
                }
            }
            else if (scene.name == "17")
            {
                
                // Scene "17" unlocks level 18 with the highest thresholds, 1500 and 1800.
                GameManager.instance.SetLevel_18( 1 );
                GameManager.instance.SetStar_17( 1 );
                GameManager.instance.SetScoreLevel_17( GameManager.instance.score );
                star1.SetActive( true );
                if (GameManager.instance.score > 1500)
                {
                    GameManager.instance.SetStar_17( 2 );
                    star2.SetActive( true );
                    star1.SetActive( true );
                }
                if (GameManager.instance.score > 1800)
                {
                    GameManager.instance.SetStar_17( 3 );
                    star3.SetActive( true );
                }
            }
            else if (scene.name == "18")
            {
                
                // Scene "18" unlocks level 19 with thresholds 750 and 900.
                GameManager.instance.SetLevel_19( 1 );
                GameManager.instance.SetStar_18( 1 );
                GameManager.instance.SetScoreLevel_18( GameManager.instance.score );
                star1.SetActive( true );
                if (GameManager.instance.score > 750)
                {
                    GameManager.instance.SetStar_18( 2 );
                    star2.SetActive( true );
                    star1.SetActive( true );
                }
                if (GameManager.instance.score > 900)
                {
                    GameManager.instance.SetStar_18( 3 );
                    star3.SetActive( true );
                }
            }
            else if (scene.name == "19")
            {             
                // Scene "19" unlocks level 20 with thresholds 650 and 800.
                GameManager.instance.SetLevel_20( 1 );
                GameManager.instance.SetStar_19( 1 );
                GameManager.instance.SetScoreLevel_19( GameManager.instance.score );
                star1.SetActive( true );
                if (GameManager.instance.score > 650)
                {
                    GameManager.instance.SetStar_19( 2 );
                    star2.SetActive( true );
                    star1.SetActive( true );
                }
                if (GameManager.instance.score > 800)
                {
                    GameManager.instance.SetStar_19( 3 );
                    star3.SetActive( true );
                }
            }
            else if (scene.name == "20")
            {
                // Scene "20" unlocks no further level. It saves only its stars and score, with
                // thresholds 300 and 400.
                star1.SetActive( true );
                GameManager.instance.SetStar_20( 1 );
                GameManager.instance.SetScoreLevel_20( GameManager.instance.score );

                if (GameManager.instance.score > 300)
                {
                    GameManager.instance.SetStar_20( 2 );
                    star2.SetActive( true );
                    star1.SetActive( true );
                }
                if (GameManager.instance.score > 400)
                {
                    GameManager.instance.SetStar_20( 3 );
                    star3.SetActive( true );
                }
                // Replaces the "You Win" text set above. Hiding the next-level button leaves Retry
                // and Home as the only ways out.
                ResultText.text = "New Level Coming Soon";
                ButtonNextLevel.gameObject.SetActive( false );
            }
        }
        else
        {
            // A loss writes nothing to GameManager, so saved scores, stars and unlocks stay as
            // they were. Only Retry, Restart or Home lead on.
            SoundManager.instance.stopSound( "Music" );
            SoundManager.instance.PlaySound( "Lose" );
            speed = 0;
            ResultPanel.SetActive( true );
            ButtonNextLevel.gameObject.SetActive( false );
            ResultText.text = "You Lose";
        }

    }

    /// <summary>
    /// Called once from Start. It stops all six music tracks, sets the score to 0 and starts one
    /// track chosen by scene name. A name outside "0" to "20" leaves no music playing. Every name
    /// passed to SoundManager must exist in its sounds array, because a name that is not found
    /// leaves a null entry whose source is then read.
    /// </summary>
    void MusicController( )
    {

        SoundManager.instance.stopSound( "Music" );
        SoundManager.instance.stopSound( "Music1" );
        SoundManager.instance.stopSound( "Music2" );
        SoundManager.instance.stopSound( "Music3" );
        SoundManager.instance.stopSound( "Music4" );
        SoundManager.instance.stopSound( "Music5" );

        // This is where each level's score starts from zero. FixedUpdate and WinProc then read the
        // same GameManager value.
        GameManager.instance.score = 0;

        Scene scene = SceneManager.GetActiveScene();
        // Several scenes share a track. For example, "0", "2", "6" and "8" all use "Music2".
        if (scene.name == "0")
        {
            SoundManager.instance.PlaySound( "Music2" );
        }
        else if (scene.name == "1")
        {
            SoundManager.instance.PlaySound( "Music1" );
        }
        else if (scene.name == "2")
        {
            
            SoundManager.instance.PlaySound( "Music2" );
        }
        else if (scene.name == "3")
        {
            SoundManager.instance.PlaySound( "Music1" );
        }
        else if (scene.name == "4")
        {
            SoundManager.instance.PlaySound( "Music3" );
        }
        else if (scene.name == "5")
        {
            SoundManager.instance.PlaySound( "Music4" );
        }
        else if (scene.name == "6")
        {
            SoundManager.instance.PlaySound( "Music2" );
        }
        else if (scene.name == "7")
        {
            SoundManager.instance.PlaySound( "Music1" );
        }
        else if (scene.name == "8")
        {
            SoundManager.instance.PlaySound( "Music2" );
        }
        else if (scene.name == "9")
        {
            SoundManager.instance.PlaySound( "Music1" );
        }
        else if (scene.name == "10")
        {
            SoundManager.instance.PlaySound( "Music2" );
        }
        else if (scene.name == "11")
        {
            SoundManager.instance.PlaySound( "Music1" );
        }
        else if (scene.name == "12")
        {
            SoundManager.instance.PlaySound( "Music2" );
        }
        else if (scene.name == "13")
        {
            SoundManager.instance.PlaySound( "Music4" );
        }
        else if (scene.name == "14")
        {
            SoundManager.instance.PlaySound( "Music1" );
        }
        else if (scene.name == "15")
        {
            SoundManager.instance.PlaySound( "Music2" );
        }
        else if (scene.name == "16")
        {
            SoundManager.instance.PlaySound( "Music3" );
        }
        else if (scene.name == "17")
        {
            SoundManager.instance.PlaySound( "Music4" );
        }
        else if (scene.name == "18")
        {
            SoundManager.instance.PlaySound( "Music1" );
        }
        else if (scene.name == "19")
        {
            SoundManager.instance.PlaySound( "Music3" );
        }
        else if (scene.name == "20")
        {
            SoundManager.instance.PlaySound( "Music2" );
        }
    }

    /// <summary>
    /// Runs every frame from Update. It keeps the score slider current, charges force while a press
    /// is held with isHold set, and switches into lob mode when two touches or both mouse buttons
    /// are held.
    /// </summary>
    void GameProc( )
    {
        // Clamped by the Slider to TargetScore, which was set as maxValue in Start.
        sliderScore.value = GameManager.instance.score;

        // Flinging Egg


        if ((Input.GetMouseButton( 0 ) && isHold) || (Input.touchCount > 0 && isHold))
        {
            // The slider is set before the increase, so it shows the value from the previous
            // frame.
            slider.value = force;
            // At 60 frames per second each frame adds about 0.119. This is a rate per second, so
            // the time to full charge does not depend on frame rate.
            force += 7.15f * Time.deltaTime;

            if (force > 8)
            {
                force = 8f;
            }
            // The straight slider appears only once the charge passes 1.5, after about 0.5 / 7.15
            // ≈ 0.07 s of holding, and never while the lob slider is visible. Short taps therefore
            // show no bar.
            if (slider.value > 1.5f && !sliderLob.gameObject.activeInHierarchy)
            {
                slider.gameObject.SetActive( true );
            }
        }
        else
        {
            // Any frame without a qualifying hold resets the charge to 1 and hides the bar, so
            // charge never carries over between presses.
            force = 1f;
            slider.gameObject.SetActive( false );
        }

        //Lob Force


        if ((Input.touchCount > 1 && isHold) || (Input.GetMouseButton( 0 ) && Input.GetMouseButton( 1 ) && isHold))
        {
            // Holding two touches, or both mouse buttons, with isHold set turns lob mode on and
            // swaps the straight slider for the lob slider.
            isLob = true;
            slider.gameObject.SetActive( false );
            sliderLob.gameObject.SetActive( true );
            sliderLob.value = forceLob;
            forceLob += 7.15f * Time.deltaTime;


            if (forceLob > 8)
            {
                forceLob = 8f;
            }

            // The lob button is tinted red while lob mode is active. The other two branches set it
            // back to white.
            ButtonLob.GetComponent<Image>( ).color = Color.red;

        }
        else if (Input.touchCount > 1 || Input.GetMouseButton( 0 ))
        {
            // Reached when lob input is missing but something is still pressed, for example a left
            // mouse button alone or two touches without isHold. Only this branch turns isLob off.
            isLob = false;
            sliderLob.gameObject.SetActive( false );
            forceLob = 1f;
            sliderLob.value = forceLob;
            ButtonLob.GetComponent<Image>( ).color = Color.white;
        }
        else
        {
            // With nothing pressed, the lob charge and its bar are reset but isLob is left as it
            // was. A lob state set by the last hold therefore remains when a button click is read
            // after release.
            sliderLob.gameObject.SetActive( false );
            forceLob = 1f;
            sliderLob.value = forceLob;
            ButtonLob.GetComponent<Image>( ).color = Color.white;
        }



    }
}
