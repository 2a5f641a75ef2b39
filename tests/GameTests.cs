/*
 * Drives Program.Run with the same commands a player would type, then reads objects by name
 * through Scenes.Find and reads the prefs dictionary. PlayerPrefs, Time, Screen, Application and
 * the engine's objects are all static. For that reason GameTest's constructor resets them, each
 * test begins with a load command, and parallel runs are turned off. Tap and click coordinates are
 * picked to land on the insets that the placement test pins down for 1280x720.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts the example program's screens afresh and drives them with its commands.
public abstract class GameTest
{
	/// <summary>
	/// Console.SetOut sends everything the game prints here, so tests can search it for lines such
	/// as "open URL".
	/// </summary>
	protected readonly StringWriter output = new StringWriter();

	protected GameTest()
	{
		PlayerPrefs.values.Clear();
		Time.timeScale = 1;
		Screen.width = 1280;
		Screen.height = 720;
		Application.platform = RuntimePlatform.Android;
		Console.SetOut(output);
	}

	protected static void Run(params string[] commands)
	{
		foreach (string command in commands)
			Program.Run(command);
	}

	protected static GameObject Find(string name) => Scenes.Find(name);
	protected static Rect Inset(string name) => Find(name).GetComponent<GUITexture>().pixelInset;
	protected static string Label() => Find("resultLabel").GetComponent<GUIText>().text;
}

public class ScreenTests : GameTest
{
	[Fact]
	public void EveryButtonKindIsSizedAndPlaced()
	{
		// The scene gives every button an empty inset. A width above zero and an x other than zero
		// therefore show that the button script placed it, and "win 30" turns GUIResults on so the
		// result buttons run too.
		Run("load level_1", "win 30");
		foreach (Boton kind in Enum.GetValues<Boton>())
			Assert.True(Inset(kind.ToString()).width > 0 && Inset(kind.ToString()).x != 0, kind.ToString());
	}

	[Fact]
	public void MenuButtonShowsTheAdAndGoesToTheMenu()
	{
		// The tap at x 400 lands inside menu's inset, which runs from 320 to 516.9. Setting carpma
		// to 5 first lets the test see it come back as 1.
		Run("load level_1", "pref carpma 5", "win 30");
		GameObject reklam = Find("reklamgosterr");
		Run("tap 400 250");
		Assert.True(reklam.activeSelf);
		Assert.Equal(1, PlayerPrefs.GetInt("carpma"));
		Assert.Equal("main_menu", Application.loadedLevelName);
	}

	[Fact]
	public void RetryReloadsTheLevel()
	{
		Run("load level_4", "win 30");
		GameObject reklam = Find("reklamgosterr");
		// The tap at x 600 lands on repetir, whose inset starts at 555. NotSame below shows the
		// level was built again rather than kept.
		Run("tap 600 250");
		Assert.True(reklam.activeSelf);
		Assert.False(k_LevelManagerwin.gameEnded);
		Assert.Equal(1, PlayerPrefs.GetInt("carpma"));
		Assert.NotSame(reklam, Find("reklamgosterr"));
		Assert.Equal("level_4", Application.loadedLevelName);
	}

	[Fact]
	public void NextButtonLoadsTheNextLevelThroughTheLoadingScreen()
	{
		Run("load level_4", "pref carpma 5", "win 30");
		GameObject reklam = Find("reklamgosterr");
		// The tap at x 850 lands on siguiente, whose inset starts at 782.
		Run("tap 850 250");
		Assert.True(reklam.activeSelf);
		Assert.False(k_LevelManagerwin.gameEnded);
		Assert.Equal("level_5", k_GameManager.levelToLoad);
		Assert.Equal(1, PlayerPrefs.GetInt("carpma"));
		Assert.Equal("loading", Application.loadedLevelName);
	}

	[Fact]
	public void LoadingScreenLoadsTheLevelToLoad()
	{
		k_GameManager.levelToLoad = "level_7";
		Run("load loading");
		Assert.Equal("level_7", Application.loadedLevelName);
	}

	[Fact]
	public void WinScreenShowsTheResults()
	{
		Run("load level_5", "win 20");
		Assert.False(Find("arabakolu").activeSelf);
		Assert.False(Find("GUIGameControls").activeSelf);
		Assert.True(Find("GUIResults").activeSelf);
		Assert.Equal("2", PlayerPrefs.GetString("level5star"));
		Assert.Equal("Stars_2", Find("starsResult").GetComponent<GUITexture>().texture.name);
		Assert.Equal("unlocked", PlayerPrefs.GetString("level6"));
	}

	[Fact]
	public void CrashScreenShowsTheResultsWithoutTheNextButton()
	{
		Run("load level_5", "crash");
		Assert.Equal("Crashed !", Label());
		Assert.False(Find("GUIGameControls").activeSelf);
		Assert.True(Find("GUIResults").activeSelf);
		Assert.False(Find("siguiente").activeSelf);
	}

	[Fact]
	public void CameraButtonTogglesTopAndChaseViews()
	{
		// The tap at 1200 650 presses cameraa. The follow values of 5.5 and 12 differ from the 3
		// and 8 the scene sets, so returning to the chase view sets them.
		Run("load level_1", "tap 1200 650");
		Assert.True(Find("TopCamera").activeSelf);
		Assert.False(Find("MainCamera").activeSelf);
		Run("tap 1200 650");
		Assert.False(Find("TopCamera").activeSelf);
		SmoothFollow follow = Find("MainCamera").GetComponent<SmoothFollow>();
		Assert.True(follow.gameObject.activeSelf);
		Assert.Equal((5.5f, 12f), (follow.height, follow.distance));
	}

	[Fact]
	public void OrbiterCirclesItsTargetAtOneUnitASecond()
	{
		Run("load main_menu");
		Vector3 start = Find("etrafindadon").transform.position;
		Run("wait 1");
		Vector3 end = Find("etrafindadon").transform.position;
		// The orbiter starts at (0, 0, -5), five units from its target at the origin. Sixty frames
		// of 1/60 second move it about one unit along that circle, and its distance stays at five.
		Assert.InRange((end - start).magnitude, 0.98f, 1.01f);
		Assert.InRange(end.magnitude, 5f, 5.01f);
	}

	[Fact]
	public void PromoSplashIsCentredAndItsCloseButtonShowsTheMenu()
	{
		Run("load main_menu");
		Rect splash = Inset("tanitim");
		// The tuple is width, height, x, y. 71.1 + 1137.8 + 71.1 = 1280, so the splash is centred
		// across the screen.
		Assert.Equal((1137.8f, 600f, 71.1f, 50f), (MathF.Round(splash.width, 1), splash.height, MathF.Round(splash.x, 1), splash.y));
		Assert.False(Find("elemanlar").activeSelf);
		// click moves the mouse without adding a touch. GUI.Button flips y, so the point tested is
		// (1200, 720 - 650) = (1200, 70).
		Run("click 1200 650");
		Assert.False(Find("tanitim").GetComponent<GUITexture>().enabled);
		Assert.True(Find("elemanlar").activeSelf);
	}

	[Fact]
	public void AdCountdownStepsOnceASecondAndStopsAtZero()
	{
		// After one second the countdown reads 4. After four more it reads 0, and it stays at 0.
		Run("load level_1", "crash", "wait 1");
		Text timer = Find("watchadstime").GetComponent<Text>();
		Assert.Equal("4", timer.text);
		Run("wait 4");
		Assert.Equal("0", timer.text);
		Run("wait 3");
		Assert.Equal("0", timer.text);
	}

	[Fact]
	public void TruckPromoOpensItsStorePage()
	{
		// The tap at 100 50 falls inside the truck's inset of (0, 0, 256, 144), which is one fifth
		// of 1280 by 720.
		Run("load main_menu", "tap 100 50");
		Assert.Contains("open URL: market://details?id=com.example.truckgame", output.ToString());
	}
}

public class LevelManagerwinTests : GameTest
{
	/// <summary>
	/// 25 and 15 are the star times the scene sets. Each bound gives the higher count: 24 gives 2
	/// and 14 gives 1.
	/// </summary>
	[Theory]
	[InlineData(25, "3")]
	[InlineData(24, "2")]
	[InlineData(15, "2")]
	[InlineData(14, "1")]
	public void StarsFollowTheStarTimes(int time, string stars)
	{
		Run("load level_9", "win " + time);
		Assert.Equal(stars, PlayerPrefs.GetString("level9star"));
		Assert.Equal("Stars_" + stars, Find("starsResult").GetComponent<GUITexture>().texture.name);
		Assert.Equal("unlocked", PlayerPrefs.GetString("level10"));
	}

	[Theory]
	[InlineData(30, 20, "3")]
	[InlineData(30, 10, "3")]
	[InlineData(20, 10, "2")]
	public void SlowerReplayKeepsTheBestStars(int first, int second, string stars)
	{
		// The second win is slower, yet the saved stars stay at the better result.
		Run("load level_9", "win " + first, "load level_9", "win " + second);
		Assert.Equal(stars, PlayerPrefs.GetString("level9star"));
	}

	[Theory]
	[InlineData("eng", "Excellent!")]
	[InlineData("tr", "MUKEMMEL!")]
	public void MessageLanguageFollowsDil(string dil, string message)
	{
		Run("load level_2", "pref dil " + dil, "win 30");
		Assert.Equal(message, Label());
	}

	[Fact]
	public void LastLevelUnlocksAllAndHidesTheNextButton()
	{
		// Level 23 is the last one, so no level24 key is written, and GetString returns "" for it.
		Run("load level_23", "pref dil eng", "win 30");
		Assert.Equal("You've unlocked all levels!", Label());
		Assert.False(Find("siguiente").activeSelf);
		Assert.Equal("", PlayerPrefs.GetString("level24"));
	}

	[Fact]
	public void LevelNameWithoutANumberThrows()
	{
		// The exception comes from a behaviour during the frame. Program.Run catches errors only
		// from Command, and Call passes DoNotWrapExceptions, so the FormatException reaches the
		// test as it is.
		Assert.Throws<FormatException>(() => Run("load level_x", "win 30"));
	}
}

public class BotonesResultadoTests : GameTest
{
	[Fact]
	public void PlacementsMatchTheFiguresFor1280x720()
	{
		Run("load level_1", "win 30");
		Rect kutu = Inset("kutu");
		Assert.Equal((274.3f, 144f, 752.9f, 480f), (MathF.Round(kutu.x, 1), kutu.y, MathF.Round(kutu.width, 1), kutu.height));
		Assert.Equal((320f, 180f, 196.9f), (Inset("menu").x, Inset("menu").y, MathF.Round(Inset("menu").width, 1)));
		Assert.Equal(555f, Inset("repetir").x);
		Assert.Equal(782f, Inset("siguiente").x);
		Assert.Equal((542f, 240f), (Inset("cancel").x, Inset("cancel").y));
		Assert.Equal((1089f, 0f), (MathF.Round(Inset("gaz").x), Inset("gaz").y));
		Assert.Equal(880f, Inset("fren").x);
	}

	[Theory]
	[InlineData("tap 100 600")]
	[InlineData("hold 400 250")]
	public void TouchOutsideOrNotBegunDoesNothing(string touch)
	{
		// The tap at 100 600 misses every result button. A hold is Stationary, not Began, so it
		// counts as no press.
		Run("load level_1", "win 30", touch);
		Assert.False(Find("reklamgosterr").activeSelf);
		Assert.Equal("level_1", Application.loadedLevelName);
	}

	[Fact]
	public void EditorClickWorksAndResetsTimeScale()
	{
		// The platform is set before the load, so the editor path, which reads the mouse click, is
		// taken. The button still acts with timeScale 0, because Update runs whatever deltaTime
		// is.
		Application.platform = RuntimePlatform.WindowsEditor;
		Run("load level_1", "win 30");
		Time.timeScale = 0;
		Run("click 400 250");
		Assert.Equal(1, Time.timeScale);
		Assert.Equal("main_menu", Application.loadedLevelName);
	}

	[Fact]
	public void RetryAddsOneToCarpma()
	{
		Run("load level_1", "pref carpma 3", "win 30", "tap 600 250");
		Assert.Equal(4, PlayerPrefs.GetInt("carpma"));
	}
}

public class TanitimTests : GameTest
{
	[Theory]
	[InlineData(RuntimePlatform.Android, 1, true)]
	[InlineData(RuntimePlatform.IPhonePlayer, 1, true)]
	[InlineData(RuntimePlatform.WindowsEditor, 1, false)]
	[InlineData(RuntimePlatform.Android, 0, false)]
	public void PromoTapOpensItsPageOnPhonesWhileRtrtr42IsOne(RuntimePlatform platform, int rtrtr42, bool opens)
	{
		// Only Android and iPhone with rtrtr42 set to 1 open the page, and the menu elements are
		// shown only in those same cases.
		Application.platform = platform;
		Run("load main_menu", "pref rtrtr42 " + rtrtr42, "tap 400 250");
		Assert.Equal(opens, output.ToString().Contains("open URL: market://details?id=com.example.promogame"));
		Assert.Equal(opens, Find("elemanlar").activeSelf);
	}
}
