/*
 * Shows the win screen as soon as the component starts: Start clears the static gameEnded flag and
 * calls Win right away. Win hides the gameplay objects, shows the results panel, reads the level
 * number from the loaded scene's name, and stores that number plus one in the static nextLevel. It
 * grades the public time field against two thresholds into one to three stars, saves the grade to
 * PlayerPrefs unless a better one is already stored, and shows a matching star texture and
 * message. Last, it either shows that all levels are done or writes an unlock key for the next
 * level.
 */
using System;
using UnityEngine;

[Serializable]
public class k_LevelManagerwin : MonoBehaviour
{
	/// <summary>
	/// Win calls SetActive on the GameObject fields without null checks, so an unassigned one that
	/// Win reaches throws at that point.
	/// </summary>
	public GameObject arabakolu;

	public GameObject levelmaneegerr2;

	public GameObject lastik;

	public GameObject GUIGameControls;

	public GameObject GUIResults;

	public GameObject GUIButtonNextLevel;

	public GUIText TimerLabel;

	/// <summary>
	/// Win compares this against timeFor3Stars and timeFor2Stars; a higher value earns more stars.
	/// </summary>
	public int time = 30;

	/// <summary>
	/// When this is not above timeFor2Stars, the two-star branch can never run, because the
	/// three-star test comes first and catches every time that would reach it.
	/// </summary>
	public int timeFor3Stars;

	public int timeFor2Stars;

	/// <summary>
	/// Win replaces its texture with Stars_1, Stars_2 or Stars_3, loaded by name from Resources.
	/// </summary>
	public GUITexture starsResult;

	public GUIText resultLabel;

	public GameObject tcamera;

	public GameObject tpause;

	/// <summary>
	/// Static, so every instance shares one value and it outlives scene loads while the app runs;
	/// Win sets it to the parsed level number plus one.
	/// </summary>
	[NonSerialized]
	public static int nextLevel;

	/// <summary>
	/// Start sets this to false and then calls Win, which sets it to true, so once Start returns it
	/// reads true.
	/// </summary>
	[NonSerialized]
	public static bool gameEnded;

	/// <summary>
	/// The objects are hidden before the scene name is parsed, so if parsing throws, the screen is
	/// already switched but nextLevel, gameEnded, stars and unlocks stay unchanged.
	/// </summary>
	public virtual void Win()
	{
		arabakolu.SetActive(false);
		lastik.SetActive(false);
		tpause.SetActive(false);
		tcamera.SetActive(false);
		GUIGameControls.SetActive(false);
		GUIResults.SetActive(true);
		levelmaneegerr2.SetActive(false);
		// int.Parse throws if the part after the first underscore is not a plain integer. Example:
		// scene "Level_5" gives level 5 and nextLevel 6.
		int level = int.Parse(LevelId(Application.loadedLevelName));
		// The unlock step at the end gets the finished level back from this value as nextLevel
		// minus one.
		nextLevel = level + 1;
		// gameEnded is set only after the level number parses.
		gameEnded = true;
		// The branches are checked in order, so a time that meets both limits gets three stars.
		// Example: time 30, timeFor3Stars 25, timeFor2Stars 15 gives three stars; time 20 gives
		// two; time 10 gives one.
		// A better stored star count is kept: the branches below set their levelIndex to -1, which
		// writes no key.
		string storedStars = PlayerPrefs.GetString("level" + level + "star");
		if (time >= timeFor3Stars)
		{
			// levelIndex is level minus one and the key uses levelIndex plus one, so scene number 5
			// writes "level5star". Only scene numbers 1 to 23 write a star key; any other number writes
			// nothing but still shows the stars and message.
			int levelIndex = level - 1;
			// This branch does not check storedStars, so it replaces any stored grade with "3".
			if (levelIndex == 0)
			{
				// Stars are stored as the strings "1" to "3", not as ints.
				PlayerPrefs.SetString("level1star", "3");
			}
			else if (levelIndex == 1)
			{
				PlayerPrefs.SetString("level2star", "3");
			}
			else if (levelIndex == 2)
			{
				PlayerPrefs.SetString("level3star", "3");
			}
			else if (levelIndex == 3)
			{
				PlayerPrefs.SetString("level4star", "3");
			}
			else if (levelIndex == 4)
			{
				PlayerPrefs.SetString("level5star", "3");
			}
			else if (levelIndex == 5)
			{
				PlayerPrefs.SetString("level6star", "3");
			}
			else if (levelIndex == 6)
			{
				PlayerPrefs.SetString("level7star", "3");
			}
			else if (levelIndex == 7)
			{
				PlayerPrefs.SetString("level8star", "3");
			}
			else if (levelIndex == 8)
			{
				PlayerPrefs.SetString("level9star", "3");
			}
			else if (levelIndex == 9)
			{
				PlayerPrefs.SetString("level10star", "3");
			}
			else if (levelIndex == 10)
			{
				PlayerPrefs.SetString("level11star", "3");
			}
			else if (levelIndex == 11)
			{
				PlayerPrefs.SetString("level12star", "3");
			}
			else if (levelIndex == 12)
			{
				PlayerPrefs.SetString("level13star", "3");
			}
			else if (levelIndex == 13)
			{
				PlayerPrefs.SetString("level14star", "3");
			}
			else if (levelIndex == 14)
			{
				PlayerPrefs.SetString("level15star", "3");
			}
			else if (levelIndex == 15)
			{
				PlayerPrefs.SetString("level16star", "3");
			}
			else if (levelIndex == 16)
			{
				PlayerPrefs.SetString("level17star", "3");
			}
			else if (levelIndex == 17)
			{
				PlayerPrefs.SetString("level18star", "3");
			}
			else if (levelIndex == 18)
			{
				PlayerPrefs.SetString("level19star", "3");
			}
			else if (levelIndex == 19)
			{
				PlayerPrefs.SetString("level20star", "3");
			}
			else if (levelIndex == 20)
			{
				PlayerPrefs.SetString("level21star", "3");
			}
			else if (levelIndex == 21)
			{
				PlayerPrefs.SetString("level22star", "3");
			}
			else if (levelIndex == 22)
			{
				PlayerPrefs.SetString("level23star", "3");
			}
			// The cast to Texture throws InvalidCastException if the asset with this name is not a
			// texture.
			starsResult.texture = (Texture)Resources.Load("Stars_3");
			// Any value of "dil" other than exactly "eng", including a key that was never set,
			// picks the Turkish text.
			if (PlayerPrefs.GetString("dil") == "eng")
			{
				resultLabel.text = "Excellent!";
			}
			else
			{
				resultLabel.text = "MUKEMMEL!";
			}
		}
		else if (time >= timeFor2Stars)
		{
			int levelIndex = level - 1;
			// Only a stored "3" blocks this write; a stored "1", "2" or no value at all ends up as
			// "2".
			if (storedStars == "3")
			{
				// -1 matches none of the branches below, so no star key is written.
				levelIndex = -1;
			}
			if (levelIndex == 0)
			{
				PlayerPrefs.SetString("level1star", "2");
			}
			else if (levelIndex == 1)
			{
				PlayerPrefs.SetString("level2star", "2");
			}
			else if (levelIndex == 2)
			{
				PlayerPrefs.SetString("level3star", "2");
			}
			else if (levelIndex == 3)
			{
				PlayerPrefs.SetString("level4star", "2");
			}
			else if (levelIndex == 4)
			{
				PlayerPrefs.SetString("level5star", "2");
			}
			else if (levelIndex == 5)
			{
				PlayerPrefs.SetString("level6star", "2");
			}
			else if (levelIndex == 6)
			{
				PlayerPrefs.SetString("level7star", "2");
			}
			else if (levelIndex == 7)
			{
				PlayerPrefs.SetString("level8star", "2");
			}
			else if (levelIndex == 8)
			{
				PlayerPrefs.SetString("level9star", "2");
			}
			else if (levelIndex == 9)
			{
				PlayerPrefs.SetString("level10star", "2");
			}
			else if (levelIndex == 10)
			{
				PlayerPrefs.SetString("level11star", "2");
			}
			else if (levelIndex == 11)
			{
				PlayerPrefs.SetString("level12star", "2");
			}
			else if (levelIndex == 12)
			{
				PlayerPrefs.SetString("level13star", "2");
			}
			else if (levelIndex == 13)
			{
				PlayerPrefs.SetString("level14star", "2");
			}
			else if (levelIndex == 14)
			{
				PlayerPrefs.SetString("level15star", "2");
			}
			else if (levelIndex == 15)
			{
				PlayerPrefs.SetString("level16star", "2");
			}
			else if (levelIndex == 16)
			{
				PlayerPrefs.SetString("level17star", "2");
			}
			else if (levelIndex == 17)
			{
				PlayerPrefs.SetString("level18star", "2");
			}
			else if (levelIndex == 18)
			{
				PlayerPrefs.SetString("level19star", "2");
			}
			else if (levelIndex == 19)
			{
				PlayerPrefs.SetString("level20star", "2");
			}
			else if (levelIndex == 20)
			{
				PlayerPrefs.SetString("level21star", "2");
			}
			else if (levelIndex == 21)
			{
				PlayerPrefs.SetString("level22star", "2");
			}
			else if (levelIndex == 22)
			{
				PlayerPrefs.SetString("level23star", "2");
			}
			// The texture and message still show two stars even when a stored "3" kept the saved
			// grade higher.
			starsResult.texture = (Texture)Resources.Load("Stars_2");
			if (PlayerPrefs.GetString("dil") == "eng")
			{
				resultLabel.text = "Good job!";
			}
			else
			{
				resultLabel.text = "Guzel Ya da Ortalama!";
			}
		}
		else
		{
			int levelIndex = level - 1;
			// A stored "2" or "3" blocks this write; any other stored value, or none, is replaced
			// by "1".
			if (storedStars == "2" || storedStars == "3")
			{
				levelIndex = -1;
			}
			// Example: storedStars "2" and a one-star time set levelIndex to -1, so "2" is kept
			// while the screen shows one star.
			if (levelIndex == 0)
			{
				PlayerPrefs.SetString("level1star", "1");
			}
			else if (levelIndex == 1)
			{
				PlayerPrefs.SetString("level2star", "1");
			}
			else if (levelIndex == 2)
			{
				PlayerPrefs.SetString("level3star", "1");
			}
			else if (levelIndex == 3)
			{
				PlayerPrefs.SetString("level4star", "1");
			}
			else if (levelIndex == 4)
			{
				PlayerPrefs.SetString("level5star", "1");
			}
			else if (levelIndex == 5)
			{
				PlayerPrefs.SetString("level6star", "1");
			}
			else if (levelIndex == 6)
			{
				PlayerPrefs.SetString("level7star", "1");
			}
			else if (levelIndex == 7)
			{
				PlayerPrefs.SetString("level8star", "1");
			}
			else if (levelIndex == 8)
			{
				PlayerPrefs.SetString("level9star", "1");
			}
			else if (levelIndex == 9)
			{
				PlayerPrefs.SetString("level10star", "1");
			}
			else if (levelIndex == 10)
			{
				PlayerPrefs.SetString("level11star", "1");
			}
			else if (levelIndex == 11)
			{
				PlayerPrefs.SetString("level12star", "1");
			}
			else if (levelIndex == 12)
			{
				PlayerPrefs.SetString("level13star", "1");
			}
			else if (levelIndex == 13)
			{
				PlayerPrefs.SetString("level14star", "1");
			}
			else if (levelIndex == 14)
			{
				PlayerPrefs.SetString("level15star", "1");
			}
			else if (levelIndex == 15)
			{
				PlayerPrefs.SetString("level16star", "1");
			}
			else if (levelIndex == 16)
			{
				PlayerPrefs.SetString("level17star", "1");
			}
			else if (levelIndex == 17)
			{
				PlayerPrefs.SetString("level18star", "1");
			}
			else if (levelIndex == 18)
			{
				PlayerPrefs.SetString("level19star", "1");
			}
			else if (levelIndex == 19)
			{
				PlayerPrefs.SetString("level20star", "1");
			}
			else if (levelIndex == 20)
			{
				PlayerPrefs.SetString("level21star", "1");
			}
			else if (levelIndex == 21)
			{
				PlayerPrefs.SetString("level22star", "1");
			}
			else if (levelIndex == 22)
			{
				PlayerPrefs.SetString("level23star", "1");
			}
			starsResult.texture = (Texture)Resources.Load("Stars_1");
			if (PlayerPrefs.GetString("dil") == "eng")
			{
				resultLabel.text = "Could be better...";
			}
			else
			{
				resultLabel.text = "Daha iyisinide yapabilirsiniz...";
			}
		}
		// nextLevel minus one is the finished level; when it equals k_GameManager.totalLevels, the
		// message below replaces the star message set above and no unlock key is written. For
		// example, if totalLevels holds 23, finishing scene Level_23 gives nextLevel 24 and takes
		// this path.
		if (nextLevel - 1 == k_GameManager.totalLevels)
		{
			if (PlayerPrefs.GetString("dil") == "eng")
			{
				resultLabel.text = "You've unlocked all levels!";
			}
			else
			{
				resultLabel.text = "Tebrikler! Tum leveleri bitirdiniz..";
			}
			// The star texture chosen above stays visible; only the message and this button
			// change.
			GUIButtonNextLevel.SetActive(false);
			Debug.Log(0);
		}
		else
		{
			// finishedLevel equals the finished scene number, and the key written is one higher.
			// Example: finishing scene 5 writes "level6" as "unlocked". Only finishedLevel from 0 to 22
			// unlocks anything; the last key is "level23".
			int finishedLevel = nextLevel - 1;
			// These are separate ifs, but each tests a different value, so at most one of them
			// runs.
			if (finishedLevel == 0)
			{
				PlayerPrefs.SetString("level1", "unlocked");
				// Logs the finished level number for each unlock written.
				Debug.Log(finishedLevel);
			}
			if (finishedLevel == 1)
			{
				PlayerPrefs.SetString("level2", "unlocked");
				Debug.Log(finishedLevel);
			}
			if (finishedLevel == 2)
			{
				PlayerPrefs.SetString("level3", "unlocked");
				Debug.Log(finishedLevel);
			}
			if (finishedLevel == 3)
			{
				PlayerPrefs.SetString("level4", "unlocked");
				Debug.Log(finishedLevel);
			}
			if (finishedLevel == 4)
			{
				PlayerPrefs.SetString("level5", "unlocked");
				Debug.Log(finishedLevel);
			}
			if (finishedLevel == 5)
			{
				PlayerPrefs.SetString("level6", "unlocked");
				Debug.Log(finishedLevel);
			}
			if (finishedLevel == 6)
			{
				PlayerPrefs.SetString("level7", "unlocked");
				Debug.Log(finishedLevel);
			}
			if (finishedLevel == 7)
			{
				PlayerPrefs.SetString("level8", "unlocked");
				Debug.Log(finishedLevel);
			}
			if (finishedLevel == 8)
			{
				PlayerPrefs.SetString("level9", "unlocked");
				Debug.Log(finishedLevel);
			}
			if (finishedLevel == 9)
			{
				PlayerPrefs.SetString("level10", "unlocked");
				Debug.Log(finishedLevel);
			}
			if (finishedLevel == 10)
			{
				PlayerPrefs.SetString("level11", "unlocked");
				Debug.Log(finishedLevel);
			}
			if (finishedLevel == 11)
			{
				PlayerPrefs.SetString("level12", "unlocked");
				Debug.Log(finishedLevel);
			}
			if (finishedLevel == 12)
			{
				PlayerPrefs.SetString("level13", "unlocked");
				Debug.Log(finishedLevel);
			}
			if (finishedLevel == 13)
			{
				PlayerPrefs.SetString("level14", "unlocked");
				Debug.Log(finishedLevel);
			}
			if (finishedLevel == 14)
			{
				PlayerPrefs.SetString("level15", "unlocked");
				Debug.Log(finishedLevel);
			}
			if (finishedLevel == 15)
			{
				PlayerPrefs.SetString("level16", "unlocked");
				Debug.Log(finishedLevel);
			}
			if (finishedLevel == 16)
			{
				PlayerPrefs.SetString("level17", "unlocked");
				Debug.Log(finishedLevel);
			}
			if (finishedLevel == 17)
			{
				PlayerPrefs.SetString("level18", "unlocked");
				Debug.Log(finishedLevel);
			}
			if (finishedLevel == 18)
			{
				PlayerPrefs.SetString("level19", "unlocked");
				Debug.Log(finishedLevel);
			}
			if (finishedLevel == 19)
			{
				PlayerPrefs.SetString("level20", "unlocked");
				Debug.Log(finishedLevel);
			}
			if (finishedLevel == 20)
			{
				PlayerPrefs.SetString("level21", "unlocked");
				Debug.Log(finishedLevel);
			}
			if (finishedLevel == 21)
			{
				PlayerPrefs.SetString("level22", "unlocked");
				Debug.Log(finishedLevel);
			}
			if (finishedLevel == 22)
			{
				PlayerPrefs.SetString("level23", "unlocked");
				Debug.Log(finishedLevel);
			}
		}
	}

	/// <summary>
	/// Start runs once per component instance, so Win runs once each time this object is created,
	/// such as when its scene loads.
	/// </summary>
	public virtual void Start()
	{
		// Cleared first, so any reader between this line and Win's end sees false.
		gameEnded = false;
		Win();
	}

	public virtual string LevelId(string name)
	{
		// Returns the text between the first and second underscores: "Level_5" gives "5" and
		// "Level_5_b" also gives "5"; a name with no underscore throws IndexOutOfRangeException.
		return name.Split('_')[1];
	}
}
