/*
 * Drives the in-race HUD and the end-of-run screens by polling static state that other scripts
 * set. Awake hides every overlay and reads the saved coin total. Start shows the car and mode
 * objects named in saved prefs, and switches the timer and rank scripts to match. Each frame
 * Update copies score, speed and distance into labels, toggles pause on Escape, and opens the
 * fail, win or knockout panel when the matching static flag is raised. Those panel methods freeze
 * time and add the run's coins to the saved total; the other public methods are button handlers
 * that set VehicleControl flags or change scene.
 */
using UnityEngine.UI;
using UnityEngine;
using UnityEngine.Advertisements;


public class gameplaygui : MonoBehaviour {

	public Text position;
	public Text timer;
	public  Text speed;
	public  Text score;
	public  Text distance;
	public  Text pausescore;
	public  Text pausedistance;
	public  Text pausenearmiss;
	public  Text failscore;
	public  Text faildistance;
	public  Text failnearmiss;
	public  Text scorecoins;
	public  Text distancecoins;
	public  Text nearmisscoins;
	public  Text totalcoins;
	public  Text winscore;
	public  Text windistance;
	public  Text winnearmiss;
	public  Text winscorecoins;
	public Text windistancecoins;
	public Text winnearmisscoins;
	public Text wintotalcoins;
	public Text winposition;
	public Text knockscore;
	public Text knockdistance;
	public Text knocknearmiss;
	public Text knockscorecoins;
	public Text knockdistancecoins;
	public Text knocknearmisscoins;
	public Text knocktotalcoins;
	public Text knockposition;
	public GameObject gameplaybutons;
	public GameObject loadingbar;
	public GameObject pausepanal;
	public GameObject failpanal;
	public GameObject lvlcompletepanal;
	public GameObject knockoutpanal;
	public GameObject mirorscreen;
	public GameObject positionbar;
	public GameObject[] cars;
	public GameObject[] modes;
	/// <summary>
	/// Running coin total, read once in Awake (the engine allows no prefs in a field initializer);
	/// every fail, win and knockout adds this run's coins to it and writes it back under "HighScore".
	/// </summary>
	float total;

	void  Awake ()
	{
		// Cleared here because a static keeps its value across a replay; left true from a
		// timed-out run, it would make Update open the fail panel on the first frame.
		RaceTimer.GameEnd = false;
		total = PlayerPrefs.GetFloat ("HighScore", 0);
		loadingbar.SetActive(false);
		gameplaybutons.SetActive (true);
		pausepanal.SetActive (false);
		failpanal.SetActive (false);
		mirorscreen.SetActive (false);
		knockoutpanal.SetActive (false);
		lvlcompletepanal.SetActive (false);
		// Volume is global and is left at 0 by pause, fail, win and knockout, so a reloaded scene
		// would stay silent without this.
		AudioListener.volume = 1f;
	}
	// Use this for initialization
	void  Start ()
	{
		Advertisement.Initialize ("YOUR_UNITY_ADS_GAME_ID", false);
		// Time scale also survives scene loads, and pause and the end panels leave it at 0, so a
		// reload would start frozen without this.
		Time.timeScale = 1f;
		GoogleMobileAdsDemoScript.HideBanner ();
		// Shows only the car whose index matches the saved "car" string: "3" enables cars[3] and
		// hides the other fifteen, and any other value hides all sixteen. The array needs at least
		// sixteen entries or these lookups throw.
		if (PlayerPrefs.GetString ("car") == "0") {
			cars[0].SetActive(true);
		} else {
			cars[0].SetActive(false);
		}
		if (PlayerPrefs.GetString ("car") == "1") {
			cars[1].SetActive(true);
		} else {
			cars[1].SetActive(false);
		}
		if (PlayerPrefs.GetString ("car") == "2") {
			cars[2].SetActive(true);
		} else {
			cars[2].SetActive(false);
		}
		if (PlayerPrefs.GetString ("car") == "3") {
			cars[3].SetActive(true);
		} else {
			cars[3].SetActive(false);
		}
		if (PlayerPrefs.GetString ("car") == "4") {
			cars[4].SetActive(true);
		} else {
			cars[4].SetActive(false);
		}
		if (PlayerPrefs.GetString ("car") == "5") {
			cars[5].SetActive(true);
		} else {
			cars[5].SetActive(false);
		}
		if (PlayerPrefs.GetString ("car") == "6") {
			cars[6].SetActive(true);
		} else {
			cars[6].SetActive(false);
		}
		if (PlayerPrefs.GetString ("car") == "7") {
			cars[7].SetActive(true);
		} else {
			cars[7].SetActive(false);
		}
		if (PlayerPrefs.GetString ("car") == "8") {
			cars[8].SetActive(true);
		} else {
			cars[8].SetActive(false);
		}
		if (PlayerPrefs.GetString ("car") == "9") {
			cars[9].SetActive(true);
		} else {
			cars[9].SetActive(false);
		}
		if (PlayerPrefs.GetString ("car") == "10") {
			cars[10].SetActive(true);
		} else {
			cars[10].SetActive(false);
		}
		if (PlayerPrefs.GetString ("car") == "11") {
			cars[11].SetActive(true);
		} else {
			cars[11].SetActive(false);
		}
		if (PlayerPrefs.GetString ("car") == "12") {
			cars[12].SetActive(true);
		} else {
			cars[12].SetActive(false);
		}
		if (PlayerPrefs.GetString ("car") == "13") {
			cars[13].SetActive(true);
		} else {
			cars[13].SetActive(false);
		}
		if (PlayerPrefs.GetString ("car") == "14") {
			cars[14].SetActive(true);
		} else {
			cars[14].SetActive(false);
		}
		if (PlayerPrefs.GetString ("car") == "15") {
			cars[15].SetActive(true);
		} else {
			cars[15].SetActive(false);
		}
		// Each mode branch can write to the RaceTimer on the "canvs"-tagged object. The
		// time-attack branch writes it both ways and free ride runs later, so the timer ends up
		// enabled only when "timeatack" is "yes" and "freeride" is not.
		if (PlayerPrefs.GetString ("oneway") == "yes") {
			modes[0].SetActive(true);
            GameObject.FindGameObjectWithTag("canvs").GetComponent<RaceTimer>().enabled = false;
        } else {
			modes[0].SetActive(false);
		}
		if (PlayerPrefs.GetString ("twoway") == "yes") {
			modes[1].SetActive(true);
            GameObject.FindGameObjectWithTag("canvs").GetComponent<RaceTimer>().enabled = false;
        } else {
			modes[1].SetActive(false);
		}
		if (PlayerPrefs.GetString ("timeatack") == "yes") {
			modes[2].SetActive(true);
			// The countdown label is visible only in time attack.
			timer.gameObject.SetActive (true);
            GameObject.FindGameObjectWithTag("canvs").GetComponent<RaceTimer>().enabled = true;
        } else {
			modes[2].SetActive(false);
			timer.gameObject.SetActive (false);
            GameObject.FindGameObjectWithTag("canvs").GetComponent<RaceTimer>().enabled = false;
        }
		if (PlayerPrefs.GetString ("freeride") == "yes") {
			modes[3].SetActive(true);
            GameObject.FindGameObjectWithTag("canvs").GetComponent<RaceTimer>().enabled = false;
        } else {
			modes[3].SetActive(false);
		}
		// The rank script, position bar and label are on only in the scene named "racing";
		// elsewhere Update still writes position.text, but the disabled label is not drawn.
		if (Application.loadedLevelName == "racing") {
			GameObject.FindGameObjectWithTag ("Player").GetComponent<curentrank> ().enabled = true;
			positionbar.SetActive(true);
			position.enabled = true;
		} else {
			GameObject.FindGameObjectWithTag ("Player").GetComponent<curentrank> ().enabled = false;
			positionbar.SetActive(false);
			position.enabled = false;
		}
	}
	
	// Update is called once per frame
	void  Update ()
	{
		position.text = "Position:" + curentrank.curntrank;
		score.text = VehicleControl.score.ToString ("f0");
		speed.text = VehicleControl.sp.ToString ("f0");
		distance.text = VehicleControl.distance.ToString ("f2");
		// Escape toggles pause, but it opens pause only while no fail, win or knockout panel is
		// up, so it can't cover an ended run.
		if (Input.GetKeyDown (KeyCode.Escape)) {
			if (!pausepanal.activeSelf) {
				if (!lvlcompletepanal.activeSelf && !knockoutpanal.activeSelf && !failpanal.activeSelf) {
					pause ();
				}
			} else {
				resume ();
			}
		}
		// Entered once per crash because miror is cleared inside. fail then runs half a second of
		// scaled time later, and the mirror screen stays visible until then.
		if (VehicleControl.miror == true && VehicleControl.gameovr == true) {
			print (Time.timeScale);
			if (VehicleControl.miror == true) {
				mirorscreen.SetActive (true);
				VehicleControl.miror = false;
			}
			Invoke ("fail", 0.5f);
		}
		// RaceTimer raises GameEnd every frame once the time is up, so fail runs only while its
		// panel is not yet showing, and adds the coins once.
		if (RaceTimer.GameEnd == true && !failpanal.activeSelf) {
			print (Time.timeScale);
			fail ();
		}
		// A knock result opens the knockout panel and a level win opens the completion panel. end
		// is reset afterwards, so each finish is handled in a single frame.
		if (EndPointScript.end == true) {
			if(EndPointScript.knock == true){
				win1 ();
				EndPointScript.end = false;
			}
			if(EndPointScript.lvlwin == true){
				win ();
				EndPointScript.end = false;
			}
			EndPointScript.end = false;
		}
	}

	public void  pause ()
	{
		VehicleControl.ispause = true;
		// A zero time scale stops physics and anything driven by Time.deltaTime until resume sets
		// it back to 1.
		Time.timeScale = 0f;
		pausepanal.SetActive (true);
		gameplaybutons.SetActive (false);
		pausescore.text = VehicleControl.score.ToString ("f0");
		pausedistance.text = VehicleControl.distance.ToString ();
		pausenearmiss.text = VehicleControl.nearmiss.ToString ();
		AudioListener.volume = 0f;
		AdBuddizBinding.ShowAd ();
	}

	public void  resume ()
	{
		VehicleControl.ispause = false;
		Time.timeScale = 1;
		pausepanal.SetActive (false);
		gameplaybutons.SetActive (true);
		AudioListener.volume = 1f;
	}

	public void  fail ()
	{
		Time.timeScale = 0f;
		mirorscreen.SetActive (false);
		gameplaybutons.SetActive (false);
		failpanal.SetActive (true);
		failscore.text = VehicleControl.score.ToString ("f0");
		faildistance.text = VehicleControl.distance.ToString ("f2");
		failnearmiss.text = VehicleControl.nearmiss.ToString ("f0");
		// Coins are score/100 + distance*100 + nearmiss*100, each shown rounded. For example,
		// score 2500, distance 1.5 and nearmiss 3 give 25 + 150 + 300 = 475. win and win1 use the
		// same formula.
		scorecoins.text = (VehicleControl.score / 100f).ToString ("f0");
		distancecoins.text = (VehicleControl.distance * 100f).ToString ("f0");
		nearmisscoins.text = (VehicleControl.nearmiss * 100).ToString ("f0");
		totalcoins.text = (VehicleControl.score / 100f + VehicleControl.distance * 100f + VehicleControl.nearmiss * 100).ToString ("f0");
		// The unrounded sum is added, so the saved total can carry fractions the labels don't
		// show. It is written at once, so it is kept even if the player leaves the scene.
		total = total + (VehicleControl.score / 100f + VehicleControl.distance * 100f + VehicleControl.nearmiss * 100);
		PlayerPrefs.SetFloat ("HighScore", total);
		AudioListener.volume = 0f;
		HZInterstitialAd.show("default");
	}

	public void  win ()
	{
		Time.timeScale = 0f;
		mirorscreen.SetActive (false);
		gameplaybutons.SetActive (false);
		// Hides the fail panel in case it was opened first, so only the completion panel shows.
		failpanal.SetActive (false);
		lvlcompletepanal.SetActive (true);
		winposition.text = EndPointScript.position.ToString ();
		winscore.text = VehicleControl.score.ToString ("f0");
		windistance.text = VehicleControl.distance.ToString ("f2");
		winnearmiss.text = VehicleControl.nearmiss.ToString ("f0");
		winscorecoins.text = (VehicleControl.score / 100f).ToString ("f0");
		windistancecoins.text = (VehicleControl.distance * 100f).ToString ("f0");
		winnearmisscoins.text = (VehicleControl.nearmiss * 100).ToString ("f0");
		wintotalcoins.text = (VehicleControl.score / 100f + VehicleControl.distance * 100f + VehicleControl.nearmiss * 100).ToString ("f0");
		total = total + (VehicleControl.score / 100f + VehicleControl.distance * 100f + VehicleControl.nearmiss * 100);
		PlayerPrefs.SetFloat ("HighScore", total);
		AudioListener.volume = 0f;
		Advertisement.Show ();
	}

	public void  win1 ()
	{
		Time.timeScale = 0f;
		mirorscreen.SetActive (false);
		gameplaybutons.SetActive (false);
		failpanal.SetActive (false);
		// Knockout has its own panel and labels but the same coin formula and save step as win.
		knockoutpanal.SetActive (true);
		knockposition.text = EndPointScript.position.ToString ();
		knockscore.text = VehicleControl.score.ToString ("f0");
		knockdistance.text = VehicleControl.distance.ToString ("f2");
		knocknearmiss.text = VehicleControl.nearmiss.ToString ("f0");
		knockscorecoins.text = (VehicleControl.score / 100f).ToString ("f0");
		knockdistancecoins.text = (VehicleControl.distance * 100f).ToString ("f0");
		knocknearmisscoins.text = (VehicleControl.nearmiss * 100).ToString ("f0");
		knocktotalcoins.text = (VehicleControl.score / 100f + VehicleControl.distance * 100f + VehicleControl.nearmiss * 100).ToString ("f0");
		total = total + (VehicleControl.score / 100f + VehicleControl.distance * 100f + VehicleControl.nearmiss * 100);
		PlayerPrefs.SetFloat ("HighScore", total);
		AudioListener.volume = 0f;
		Advertisement.Show ();
	}

	public void  replay ()
	{

		loadingbar.SetActive(true);
		// Reloads the current scene by index; Awake and Start then reset the statics, time scale
		// and volume.
		Application.LoadLevel (Application.loadedLevel);
	}

	public void  home ()
	{
		loadingbar.SetActive(true);
		// Leaves through the "adshow" scene, with the loading bar shown while the load starts.
		Application.LoadLevel ("adshow");
	}

	public void  rate ()
	{
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.app");
	}

	public void  slowmotion ()
	{
		// Half speed for two seconds of scaled time, which is four real seconds at this scale,
		// before slowmotionend restores 1. slowcam stays raised for the same span.
		Time.timeScale = .5f;
		VehicleControl.slowcam = true;
		Invoke ("slowmotionend", 2f);
	}

	public void  slowmotionend ()
	{
		Time.timeScale = 1f;
		VehicleControl.slowcam = false;
	}

	public void  camra ()
	{
		// Only raises the flag; nothing here clears it.
		VehicleControl.cam = true;
	}
	
	/// <summary>
	/// Each up/down pair sets and clears one static VehicleControl flag, which stays set until its
	/// partner is called.
	/// </summary>
	public void  breakup ()
	{
		VehicleControl.stop = true;
	}
	
	public void  breakdown ()
	{
		VehicleControl.stop = false;
	}
	
	public void  speedup ()
	{
		VehicleControl.forward = true;
	}
	
	public void  speeddown ()
	{
		VehicleControl.forward = false;
	}
	
	public void  boostup ()
	{
		VehicleControl.boost = true;
	}
	
	public void  boostdown ()
	{
		VehicleControl.boost = false;
	}
}
