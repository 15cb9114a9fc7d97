/*
 * Drives the main menu scene through typed commands, as the host does, and checks which wired
 * objects are shown, what the prefs hold and what the ad and share plug-ins print. Each command
 * given to Run goes through Commands.Run and ends on one engine frame, and a wait of s seconds
 * adds Math.Round(s × 32) more, so the timings below are counted in frames of 1/32 s.
 */
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The main menu ("adshow", mainmenugui) and its loading bar (imageColor).</summary>
public class MenuTests : Session
{
	[Fact]
	public void StartShowsSavedCoinsOwnsCarOneAndUnlocksBoughtStages ()
	{
		// With buycity already "yes" before the menu starts, the city lock stays hidden while the
		// other two locks show.
		PlayerPrefs.SetString ("buycity", "yes");
		Start (1234f);
		Assert.Equal ("1234", Text ("total"));
		// GetString returns "" for an unset key, so "yes" shows that the menu itself marks car one
		// as owned.
		Assert.Equal ("yes", PlayerPrefs.GetString ("car1"));
		Assert.False (Shown ("citylok"));
		Assert.True (Shown ("bridgelok") && Shown ("seaportlok"));
		// Wire makes every GameObject field hidden and Menu shows only its own list, so the
		// loading bar and buy button stay hidden until something shows them.
		Assert.False (Shown ("loadingbar") || Shown ("buybtn"));
	}

	[Fact]
	public void PlayOpensTheCarPanel ()
	{
		Start ();
		Run ("play");
		Assert.True (Shown ("selectcarpanal"));
		Assert.False (Shown ("mainmenupanal"));
	}

	[Fact]
	public void ArrowsWalkSixteenCarsAndOfferOnlyCarsNotOwned ()
	{
		// Owning car3 makes the second right arrow land on an owned car, cars2, which must then
		// offer no price and no buy button.
		PlayerPrefs.SetString ("car3", "yes");
		Start ();
		Run ("play", "rightarrow");
		Assert.True (Shown ("cars1") && Shown ("price1") && Shown ("buybtn") && Shown ("cancelbtn"));
		Assert.False (Shown ("cars0"));
		Run ("rightarrow");
		Assert.False (Shown ("price2") || Shown ("buybtn") || Shown ("cancelbtn"));
		// Thirteen more steps from cars2 reach cars15, the last of the sixteen objects Wire made
		// for the array, where the right arrow hides.
		for (int i = 0; i < 13; i++) {
			Run ("rightarrow");
		}
		Assert.True (Shown ("cars15") && Shown ("price15"));
		Assert.False (Shown ("rightarowbtbn"));
		// Fifteen left steps walk back from cars15 to cars0, the owned first car, which shows no
		// price and no buy button.
		for (int i = 0; i < 15; i++) {
			Run ("lefttarrow");
		}
		Assert.True (Shown ("cars0") && Shown ("rightarowbtbn"));
		Assert.False (Shown ("leftarowbtn") || Shown ("buybtn") || Shown ("price0") || Shown ("cars1"));
	}

	[Fact]
	public void BuyingACarTakesItsPriceOnlyWhenTheCoinsReach ()
	{
		Start (6000f);
		// With 6000 coins, car3 at cars2 costs more than that, so buy leaves its key unset and the
		// coins whole.
		Run ("play", "rightarrow", "rightarrow", "buy");
		Assert.Equal ("", PlayerPrefs.GetString ("car3"));
		Assert.True (Shown ("buybtn") && Shown ("price2"));
		Assert.Equal (6000f, Coins);
		// Car2 at cars1 is affordable: 6000 falls to 1000, so its price is 5000, and the total
		// text follows the saved coins.
		Run ("lefttarrow", "buy");
		Assert.Equal ("yes", PlayerPrefs.GetString ("car2"));
		Assert.False (Shown ("buybtn") || Shown ("price1"));
		Assert.Equal (1000f, Coins);
		Assert.Equal ("1000", Text ("total"));
	}

	[Fact]
	public void NextSavesTheCarAndOpensTheGameTypePanel ()
	{
		Start ();
		Run ("play", "rightarrow", "rightarrow", "next");
		// Two right arrows leave the shown car at index 2, which is stored as a string.
		Assert.Equal ("2", PlayerPrefs.GetString ("car"));
		Assert.True (Shown ("selectgametypepanal"));
		Assert.False (Shown ("selectcarpanal"));
	}

	[Fact]
	public void KnockoutShowsAnAdAndTheBarThenLoadsRacingThreeSecondsLater ()
	{
		Start ();
		// The knockout command's frame plus round(2.9 × 32) = 93 frames make 94 frames, about 2.94
		// s, short of three seconds; wait 0.1 adds 3 frames to about 3.03 s, and the pending load
		// takes effect at the end of that frame.
		string printed = Printed ("play", "next", "knockout", "wait 2.9");
		Assert.Contains ("ad: Unity Ads video shown", printed);
		Assert.True (Shown ("loadingbar"));
		Assert.Equal ("adshow", Application.loadedLevelName);
		Run ("wait 0.1");
		Assert.Equal ("racing", Application.loadedLevelName);
	}

	[Fact]
	public void AStageSetsItsKeyAloneAndOpensTheModePanel ()
	{
		Start ();
		Run ("play", "next", "nextpanal");
		Assert.True (Shown ("selectstagepanal"));
		Run ("city");
		// Each stage key must hold exactly "no" or "yes": an unset key reads "" and would shorten
		// the joined string.
		Assert.Equal ("nonoyesno", PlayerPrefs.GetString ("desert") + PlayerPrefs.GetString ("bridge") + PlayerPrefs.GetString ("city") + PlayerPrefs.GetString ("seaport"));
		Assert.True (Shown ("selectmodepanal"));
		Assert.False (Shown ("selectstagepanal"));
	}

	[Fact]
	public void BuyingAStageUnlocksItOnlyWhenTheCoinsReach ()
	{
		Start (15000f);
		// 15000 coins do not reach the seaport price, so its lock stays shown and its key is
		// written "no".
		Run ("buyseaport");
		Assert.True (Shown ("seaportlok"));
		Assert.Equal ("no", PlayerPrefs.GetString ("buyseaport"));
		// City and bridge bought together leave exactly 0 coins, so their two prices sum to 15000.
		Run ("buycity", "buybridge");
		Assert.False (Shown ("citylok") || Shown ("bridgelok"));
		Assert.Equal ("yesyes", PlayerPrefs.GetString ("buycity") + PlayerPrefs.GetString ("buybridge"));
		Assert.Equal (0f, Coins);
	}

	[Fact]
	public void AModeLoadsTheChosenStageFiveSecondsLaterWithOnlyItsKey ()
	{
		Start ();
		// The twoway frame, 64 frames of wait 2 and the 93 of wait 2.9 make 158 frames, about 4.94
		// s; wait 0.1 brings 161 frames, about 5.03 s, past the five seconds.
		Run ("play", "next", "nextpanal", "bridge", "twoway", "wait 2");
		Assert.True (Shown ("loadingbar"));
		Assert.True (Find ("FillImage").GetComponent<Image> ().fillAmount > 0f);
		Run ("wait 2.9");
		Assert.Equal ("adshow", Application.loadedLevelName);
		Run ("wait 0.1");
		Assert.Equal ("bridge", Application.loadedLevelName);
		Assert.Equal ("noyesnono", PlayerPrefs.GetString ("oneway") + PlayerPrefs.GetString ("twoway") + PlayerPrefs.GetString ("timeatack") + PlayerPrefs.GetString ("freeride"));
	}

	[Fact]
	public void BackAndEscapeStepOnePanelBackAndYesQuitsSavingThePrefs ()
	{
		string file = Path.GetTempFileName ();
		// GetTempFileName creates an empty file, so Load clears every key and the later Save
		// writes into that file.
		PlayerPrefs.Load (file);
		Start (42f);
		Run ("play", "next", "nextpanal", "desert", "back");
		Assert.True (Shown ("selectstagepanal"));
		// Three escapes step back from the stage panel through the game type and car panels to the
		// main menu.
		Run ("esc", "esc", "esc");
		Assert.True (Shown ("mainmenupanal"));
		Assert.False (Shown ("selectcarpanal") || Shown ("quitpanal"));
		Run ("setings", "esc");
		Assert.False (Shown ("settingpanal") || Shown ("quitpanal"));
		Run ("esc");
		Assert.True (Shown ("quitpanal"));
		Run ("back");
		Assert.False (Shown ("quitpanal"));
		// Escape opens the quit panel and yes quits; Application.Quit saves the prefs and sets
		// Engine.quit, so Commands.Run returns false.
		Assert.False (Run ("esc", "yes"));
		// The float is written with the invariant culture after its f type tag, so 42 is saved as
		// "42".
		Assert.Contains ("HighScore\tf\t42", File.ReadAllText (file));
		// Loading null clears every key and leaves no file, so a later Save writes nothing once
		// the temp file is deleted.
		PlayerPrefs.Load (null);
		File.Delete (file);
	}

	[Fact]
	public void SettingsTurnMusicAndSoundOffAndOn ()
	{
		Start ();
		Run ("setings", "musicof", "soundof");
		Assert.True (Shown ("settingpanal"));
		// Music off disables the menu object's AudioSource, while sound off pauses AudioListener.
		Assert.False (Find ("menu").GetComponent<AudioSource> ().enabled);
		Assert.True (AudioListener.pause && Shown ("musicofbtn") && Shown ("soundofbtn"));
		Assert.False (Shown ("musiconbtn") || Shown ("soundonbtn"));
		Run ("musicon", "soundon");
		Assert.True (Find ("menu").GetComponent<AudioSource> ().enabled);
		Assert.False (AudioListener.pause || Shown ("musicofbtn") || Shown ("soundofbtn"));
		Assert.True (Shown ("musiconbtn") && Shown ("soundonbtn"));
	}

	[Fact]
	public void ShareMoreAndRateHandOnTheTextAndAddresses ()
	{
		Start ();
		Assert.Contains ("share: fast traffic racing fever free https://play.google.com/store/apps/details?id=com.example.app", Printed ("share"));
		Assert.Contains ("open https://play.google.com/store/apps/developer?id=Example+Developer", Printed ("more"));
		Assert.Contains ("open https://play.google.com/store/apps/details?id=com.example.app", Printed ("rate"));
	}

	[Fact]
	public void TheLoadingBarSetsUpAdsResetsOpponentsAndAnimatesItsFill ()
	{
		// Both keys start with other values, so the asserts show the loading bar wrote them.
		PlayerPrefs.SetString ("EnemyAICar4", "No");
		PlayerPrefs.SetInt ("once", 1);
		Start ();
		Image fill = Find ("FillImage").GetComponent<Image> ();
		string printed = Printed ("play", "next", "knockout");
		Assert.Contains ("ad: Heyzap started", printed);
		Assert.Contains ("ad: AppLovin initialized", printed);
		Assert.Equal ("Yes", PlayerPrefs.GetString ("EnemyAICar4"));
		// Get returns the default 1 unless the key holds an int, so 0 shows the value was stored
		// with SetInt.
		Assert.Equal (0, PlayerPrefs.GetInt ("once", 1));
		// For about the first 0.9 s the fill stays at 0 and the image is hidden; by 1.5 s both
		// images show and the fill is between 0.2 and 0.4.
		Run ("wait 0.9");
		Assert.Equal (0f, fill.fillAmount);
		Assert.False (Shown ("image"));
		Run ("wait 0.6");
		Assert.True (Shown ("image") && Shown ("images"));
		Assert.InRange (fill.fillAmount, 0.2f, 0.4f);
		float most = 0f;
		// Forty more frames span 1.25 s; the fill peaks between 0.9 and 0.98 yet ends below 0.5,
		// so it starts over rather than holding full.
		for (int i = 0; i < 40; i++) {
			Engine.Frame ();
			most = System.Math.Max (most, fill.fillAmount);
		}
		Assert.InRange (most, 0.9f, 0.98f);
		Assert.True (fill.fillAmount < 0.5f);
	}
}
