/*
 * Plays the stage scenes and "racing" through typed commands and checks the HUD texts, the statics
 * of VehicleControl, RaceTimer and EndPointScript, the saved coins and the time scale. Speeds and
 * distances follow VehicleControl's rates over frames of 1/32 s scaled by Time.timeScale, so a
 * pause at scale 0 freezes all movement and slow motion at 0.5 halves the game time each frame
 * adds.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The stage scenes and "racing": gameplaygui, RaceTimer and the race's own scripts.</summary>
public class RaceTests : Session
{
	[Fact]
	public void StartShowsTheChosenCarAndModeAndTheTimerOrRankOnlyWhereTheyBelong ()
	{
		Start ();
		// Three right arrows choose cars3, and the timeatack mode loads desert after a delay that
		// wait 5 covers.
		Run ("play", "rightarrow", "rightarrow", "rightarrow", "next", "nextpanal", "desert", "timeatack", "wait 5");
		// Of the sixteen car objects only the chosen one is shown.
		Assert.Equal (new[] { "cars3" }, Enumerable.Range (0, 16).Select (i => "cars" + i).Where (Shown));
		Assert.True (Shown ("timeatack") && Shown ("timer") && Shown ("timebar") && Shown ("gameplaybutons"));
		Assert.False (Shown ("oneway") || Shown ("positionbar") || Shown ("pausepanal") || Shown ("failpanal") || Shown ("lvlcompletepanal") || Shown ("knockoutpanal") || Shown ("mirorscreen"));
		Assert.True (Find ("canvas").GetComponent<RaceTimer> ().enabled);
		Assert.False (Find ("player").GetComponent<curentrank> ().enabled);
		// Switching the mode keys before Knockout makes the racing scene start as freeride, which
		// shows the rank bar and turns the timer off.
		PlayerPrefs.SetString ("timeatack", "no");
		PlayerPrefs.SetString ("freeride", "yes");
		Knockout ();
		Assert.True (Shown ("freeride") && Shown ("positionbar"));
		Assert.False (Shown ("timer") || Shown ("timeatack") || Find ("canvas").GetComponent<RaceTimer> ().enabled);
		Assert.True (Find ("player").GetComponent<curentrank> ().enabled);
	}

	[Fact]
	public void PedalsChangeTheSpeedAndTheHudFollows ()
	{
		Race ("desert", "oneway");
		// The speedup frame and 64 more make 65 frames of 25/32 km/h each, about 50.8 km/h, below
		// the 200 top speed.
		Run ("speedup", "wait 2");
		Assert.InRange (VehicleControl.sp, 49f, 51f);
		Assert.InRange (float.Parse (Text ("speed")), 49f, 51f);
		Assert.NotEqual ("0", Text ("score"));
		Assert.NotEqual ("0.00", Text ("distance"));
		// Boost doubles the rate: 33 frames of 50/32 add about 51.6, reaching about 102.3 km/h.
		Run ("boostup", "wait 1");
		Assert.InRange (VehicleControl.sp, 99f, 103f);
		// Braking takes 100 km/h per second, so about one second of the two brings the speed to 0.
		Run ("boostdown", "speeddown", "breakup", "wait 2");
		Assert.Equal ("0", Text ("speed"));
		float distance = VehicleControl.distance;
		// With no pedal the drag branch holds the speed at its floor of 0, so another second adds
		// no distance.
		Run ("breakdown", "wait 1");
		Assert.Equal (distance, VehicleControl.distance);
	}

	[Fact]
	public void ARoadPatchSpawnsAheadEachTimeTheCarPassesHalfTimesN ()
	{
		Race ("city", "freeride");
		// From rest, after n frames the car has covered 25 × n(n+1)/2 / (32 × 32 × 3.6) m: about
		// 88 m at n = 161, under half the 200 m road length, so no road yet; at n = 193 it is
		// about 127 m, and a road appears at z 200.
		Run ("speedup", "wait 5");
		Assert.Null (Find ("road"));
		Run ("wait 1");
		Assert.Equal (200f, Find ("road").transform.position.z);
		Assert.True (Find ("player").transform.position.z > 100f);
	}

	[Fact]
	public void TrafficPlacesTwiceTheBusesInRangeAndMovesThem ()
	{
		Race ("seaport", "twoway");
		// The prefab bus was removed from the scene, so only the copies made by Instantiate, which
		// keep its name, are counted.
		GameObject[] buses = Engine.objects.Where (o => o.name == "bus").ToArray ();
		Assert.Equal (10, buses.Length);
		// Random.Range with ints excludes its max, so positions run from 100 to 1999.
		Assert.All (buses, b => Assert.InRange (b.transform.position.z, 100f, 1999f));
		float z = buses[0].transform.position.z;
		// At time scale 1, 32 frames of 1/32 s make exactly one second, and the twoway bus speed
		// is -15.
		Run ("wait 1");
		Assert.Equal (z - 15f, buses[0].transform.position.z, 3);
	}

	[Fact]
	public void ANearMissIsCountedAndAddsTimeInTimeAttack ()
	{
		Race ("desert", "timeatack");
		float before = Find ("canvas").GetComponent<RaceTimer> ().remainingTime;
		// pass enters the bus's trigger, waits a second and then exits, so the near miss counts
		// once and trigger is cleared again.
		Run ("pass");
		Assert.Equal (1, VehicleControl.nearmiss);
		Assert.False (VehicleControl.trigger);
		Assert.True (Find ("canvas").GetComponent<RaceTimer> ().remainingTime > before);
		// The bonus goes by game time, not frames: a second in slow motion is half a second of it.
		before = Find ("canvas").GetComponent<RaceTimer> ().remainingTime;
		Run ("slowmotion", "pass");
		Assert.InRange (Find ("canvas").GetComponent<RaceTimer> ().remainingTime - before, 5.9f, 6f);
	}

	[Fact]
	public void TimeAttackEndsOnTheFailPanelAndAddsTheCoinsOnce ()
	{
		Race ("desert", "timeatack", 100f);
		Run ("speedup", "wait 5");
		Assert.Equal ("05", Text ("timer"));
		Assert.False (Shown ("failpanal"));
		// Five more seconds and a little end the time attack: the fail panel shows and the time
		// scale drops to 0.
		Run ("wait 5.1");
		Assert.True (Shown ("failpanal"));
		Assert.Equal (0f, Time.timeScale);
		float total = Coins;
		// The panel's total equals the saved coins less the 100 passed to Race.
		Assert.Equal (Text ("totalcoins"), (total - 100f).ToString ("f0"));
		Assert.True (total > 100f);
		// At scale 0 every frame has deltaTime 0, and three more seconds of frames must not add
		// the coins again.
		Run ("wait 3");
		Assert.Equal (total, Coins);
	}

	[Fact]
	public void ACrashShowsTheMirrorThenTheFailPanelWithTheCoinsAdded ()
	{
		Race ("bridge", "oneway", 100f);
		// The near miss before the crash is what puts 1 and its 100 coins on the fail panel.
		Run ("speedup", "wait 3", "pass", "crash");
		Assert.True (Shown ("mirorscreen"));
		Assert.False (Shown ("failpanal"));
		// The mirror screen comes first; half a second later the fail panel replaces it and the
		// buttons hide.
		Run ("wait 0.5");
		Assert.True (Shown ("failpanal"));
		Assert.False (Shown ("mirorscreen") || Shown ("gameplaybutons"));
		Assert.Equal ("1", Text ("failnearmiss"));
		Assert.Equal ("100", Text ("nearmisscoins"));
		Assert.Equal (VehicleControl.score.ToString ("f0"), Text ("failscore"));
		Assert.Equal ((Coins - 100f).ToString ("f0"), Text ("totalcoins"));
	}

	[Fact]
	public void ACrashInTimeAttackFailsOnceAndFreezesTheTimer ()
	{
		Race ("desert", "timeatack", 100f);
		// wait 12 runs well past the time attack's end, yet after the crash's fail the coins stay
		// put and RaceTimer.GameEnd stays false.
		Run ("speedup", "wait 2", "crash", "wait 1");
		Assert.True (Shown ("failpanal"));
		float total = Coins;
		Run ("wait 12");
		Assert.Equal (total, Coins);
		Assert.False (RaceTimer.GameEnd);
	}

	[Fact]
	public void TheFinishShowsLevelCompleteInFirstPlaceElseTheKnockoutPanel ()
	{
		PlayerPrefs.SetString ("oneway", "yes");
		Knockout ();
		// finish moves the player onto the line at z 1000 and runs a frame, so curentrank finds no
		// opponent ahead and the rank is 1.
		Run ("speedup", "wait 2", "finish");
		Assert.True (Shown ("lvlcompletepanal"));
		Assert.False (Shown ("knockoutpanal"));
		Assert.Equal ("1", Text ("winposition"));
		float won = Coins;
		Assert.Equal (Text ("wintotalcoins"), won.ToString ("f0"));
		// After replay the car stays at rest for a minute while all six opponents drive past z
		// 1000, so at the line six are ahead and the rank is 7.
		Run ("replay", "wait 60", "finish");
		Assert.True (Shown ("knockoutpanal"));
		Assert.False (Shown ("lvlcompletepanal"));
		Assert.Equal ("7", Text ("knockposition"));
		Assert.Equal ((Coins - won).ToString ("f0"), Text ("knocktotalcoins"));
	}

	[Fact]
	public void PauseFreezesAndMutesUntilResumeButNotOverAResultPanel ()
	{
		Race ("desert", "oneway");
		Run ("speedup", "wait 1", "pause");
		Assert.True (Shown ("pausepanal") && VehicleControl.ispause);
		// A time scale of 0 makes every deltaTime 0, so the car stays put over the next second,
		// and volume 0 mutes it.
		Assert.Equal (0f, Time.timeScale);
		Assert.Equal (0f, AudioListener.volume);
		Assert.Equal (VehicleControl.score.ToString ("f0"), Text ("pausescore"));
		float z = Find ("player").transform.position.z;
		Run ("wait 1");
		Assert.Equal (z, Find ("player").transform.position.z);
		// Escape while paused resumes and restores the scale and volume; a second escape pauses
		// again.
		Run ("esc");
		Assert.False (Shown ("pausepanal") || VehicleControl.ispause);
		Assert.Equal (1f, Time.timeScale);
		Assert.Equal (1f, AudioListener.volume);
		Run ("esc");
		Assert.True (Shown ("pausepanal"));
		// Once the fail panel is up after the crash, escape no longer opens the pause panel.
		Run ("resume", "crash", "wait 1", "esc");
		Assert.True (Shown ("failpanal"));
		Assert.False (Shown ("pausepanal"));
	}

	[Fact]
	public void SlowMotionHalvesTimeForTwoSecondsOfGameTime ()
	{
		Race ("desert", "oneway");
		// The slowmotion frame and the 125 frames of wait 3.9 give 126 frames of 1/64 s, about
		// 1.97 s of game time; 3 more reach about 2.02 s and restore scale 1.
		Run ("slowmotion");
		Assert.Equal (0.5f, Time.timeScale);
		Assert.True (VehicleControl.slowcam);
		Run ("wait 3.9");
		Assert.Equal (0.5f, Time.timeScale);
		Run ("wait 0.1");
		Assert.Equal (1f, Time.timeScale);
		Assert.False (VehicleControl.slowcam);
	}

	[Fact]
	public void TheCameraButtonShowsTheNextView ()
	{
		Race ("desert", "oneway");
		// Each press moves to the next of the three cameras, wrapping modulo their count, so three
		// presses come back to camera1; Update then clears cam.
		Run ("camra");
		Assert.True (Shown ("camera2"));
		Assert.False (Shown ("camera1") || VehicleControl.cam);
		Run ("camra", "camra");
		Assert.True (Shown ("camera1"));
	}

	[Fact]
	public void ReplayStartsAFreshRaceHomeGoesBackAndRateOpensTheStore ()
	{
		Race ("desert", "oneway");
		// replay reloads desert, where VehicleControl.Start zeroes the statics, and the time scale
		// reads 1 again after the fail had set it to 0.
		Run ("speedup", "wait 2", "pass", "crash", "wait 1", "replay");
		Assert.Equal ("desert", Application.loadedLevelName);
		Assert.Equal (0f, VehicleControl.score + VehicleControl.sp + VehicleControl.distance + VehicleControl.nearmiss);
		Assert.False (VehicleControl.gameovr || VehicleControl.forward || Shown ("failpanal"));
		Assert.Equal (1f, Time.timeScale);
		// Start set miror again, so a crash in the fresh race shows the mirror screen once more.
		Run ("wait 1", "crash");
		Assert.True (Shown ("mirorscreen"));
		Assert.Contains ("open https://play.google.com/store/apps/details?id=com.example.app", Printed ("rate"));
		Run ("home");
		Assert.Equal ("adshow", Application.loadedLevelName);
		Assert.True (Shown ("mainmenupanal"));
	}
}
