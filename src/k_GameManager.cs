using System;
using UnityEngine;

[Serializable]
public class k_GameManager : MonoBehaviour
{
	// Written by the next-level button and read by the loading scene.
	[NonSerialized]
	public static string levelToLoad;

	// The game has 23 levels; k_LevelManagerwin's star and unlock keys run to level23.
	[NonSerialized]
	public static int totalLevels = 23;
}
