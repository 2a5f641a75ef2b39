/*
 * Builds the objects of the level that Load is given, with the fields the scripts read: the old
 * objects are dropped, main_menu and loading get their own screens, and any other name gets the
 * driving level. Obj makes each object, and the GameObject constructor adds it to Engine.objects,
 * so Find sees it at once. Texture gives an object a named GUITexture. Level then links the win
 * and crash managers, the buttons, the camera switch and the ad countdown to one another.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds each screen's objects as the game's scenes hold them, with the fields the Inspector sets.
/// </summary>
public static class Scenes
{
	public static void Load(string level)
	{
		// Clear has to come first. Otherwise the old level's objects would keep getting frames,
		// and Find, which returns the first match, would still return them.
		Engine.Clear();
		Application.loadedLevelName = level;
		Console.WriteLine("level loaded: " + level);
		if (level == "main_menu")
			MainMenu();
		else if (level == "loading")
			Obj("loading").AddComponent<k_LoadLevel>();
		else
			Level();
	}

	static void MainMenu()
	{
		GameObject elemanlar = Obj("elemanlar");
		tanitim promo = Obj("tanitim").AddComponent<tanitim>();
		promo.tanitimTexture = Texture(promo.gameObject, "tanitim", new Rect());
		promo.dokunTexture = Texture(Obj("dokun"), "dokun", new Rect(Screen.width / 4, Screen.height / 4, Screen.width / 2, Screen.height / 4));
		promo.btnTexture = new Texture { name = "kapat" };
		promo.elemanlar = elemanlar;
		GameObject truck = Obj("kamyonindir");
		Texture(truck, "kamyon", new Rect(0, 0, Screen.width / 5, Screen.height / 5));
		truck.AddComponent<z_kamyonindir>();
		GameObject target = Obj("target");
		GameObject orbiter = Obj("etrafindadon");
		orbiter.transform.position = new Vector3(0, 0, -5);
		orbiter.AddComponent<etrafindadon>().target = target.transform;
	}

	static void Level()
	{
		GameObject car = Obj("arabakolu"), lastik = Obj("lastik"), controls = Obj("GUIGameControls");
		GameObject results = Obj("GUIResults", null, false), reklam = Obj("reklamgosterr", null, false);
		GameObject mainCamera = Obj("MainCamera"), topCamera = Obj("TopCamera", null, false);
		SmoothFollow follow = mainCamera.AddComponent<SmoothFollow>();
		follow.height = 3;
		follow.distance = 8;
		GameObject winObject = Obj("LevelManagerWin", null, false), crashObject = Obj("LevelManagerGameOver", null, false);
		k_LevelManagerwin win = winObject.AddComponent<k_LevelManagerwin>();
		// Kinds from gaz onward (gaz, fren, vites, timer, pause, cameraa) go under
		// GUIGameControls, and the rest go under GUIResults. Because GUIResults starts off, the
		// result buttons get no frames until it is turned on, through activeInHierarchy.
		foreach (Boton kind in Enum.GetValues<Boton>())
		{
			GameObject button = Obj(kind.ToString(), kind >= Boton.gaz ? controls : results);
			// Each button starts with an empty inset, so any size or place it has later comes from
			// k_BotonesResultado.
			Texture(button, kind.ToString(), new Rect());
			k_BotonesResultado script = button.AddComponent<k_BotonesResultado>();
			script.tipoBoton = kind;
			script.levelManager = win;
			script.cameramain = mainCamera.transform;
			script.reklamgosterr = reklam;
		}
		// The loop above has just made the cameraa button, which is why this Find returns it.
		GameObject cameraButton = Find("cameraa");
		k_CameraControlyeni cameraControl = cameraButton.AddComponent<k_CameraControlyeni>();
		cameraControl.cameramain = mainCamera;
		cameraControl.camerayukari = topCamera;
		cameraControl.guitexture_camera = cameraButton.GetComponent<GUITexture>();
		GUIText resultLabel = Obj("resultLabel", results).AddComponent<GUIText>();
		GUIText timerLabel = Obj("TimerLabel", results).AddComponent<GUIText>();
		GUITexture stars = Texture(Obj("starsResult", results), "", new Rect());

		win.arabakolu = car;
		win.levelmaneegerr2 = crashObject;
		win.lastik = lastik;
		win.GUIGameControls = controls;
		win.GUIResults = results;
		win.GUIButtonNextLevel = Find("siguiente");
		win.TimerLabel = timerLabel;
		// With these times, the tests expect 3 stars for a time of 25 or more, 2 stars from 15 to
		// 24, and 1 star below 15.
		win.timeFor3Stars = 25;
		win.timeFor2Stars = 15;
		win.starsResult = stars;
		win.resultLabel = resultLabel;
		win.tcamera = cameraButton;
		win.tpause = Find("pause");

		k_LevelManagerGAmeover crash = crashObject.AddComponent<k_LevelManagerGAmeover>();
		crash.levelmaneegerr = winObject;
		crash.lastik = lastik;
		crash.GUIGameControls = controls;
		crash.GUIResults = results;
		// The next-level and pause buttons are the same objects the win manager holds, not
		// separate copies.
		crash.GUIButtonNextLevel = win.GUIButtonNextLevel;
		crash.arabakolu = car;
		crash.resultLabel = resultLabel;
		crash.tcamera = cameraButton;
		crash.tpause = win.tpause;

		GameObject watch = Obj("watchadstime");
		watchadstime countdown = watch.AddComponent<watchadstime>();
		countdown.timer = watch.AddComponent<Text>();
		countdown.GUIGameControls = controls;
		countdown.GUIResults = results;
	}

	public static GameObject Find(string name) => Engine.objects.Find(o => o.name == name);

	/// <summary>
	/// A null parent leaves the object at the top of the hierarchy. With on false, its behaviours
	/// get no Start, Update or OnGUI until it is turned on.
	/// </summary>
	static GameObject Obj(string name, GameObject parent = null, bool on = true)
	{
		GameObject gameObject = new GameObject(name);
		gameObject.transform.parent = parent?.transform;
		gameObject.SetActive(on);
		return gameObject;
	}

	static GUITexture Texture(GameObject gameObject, string textureName, Rect inset)
	{
		GUITexture texture = gameObject.AddComponent<GUITexture>();
		texture.texture = new Texture { name = textureName };
		texture.pixelInset = inset;
		return texture;
	}
}
