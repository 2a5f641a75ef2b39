/*
 * On start, loads the scene given by k_GameManager.levelToLoad.
 */
using System;
using UnityEngine;

[Serializable]
public class k_LoadLevel : MonoBehaviour
{
	public string levelToLoad;

	public virtual void Start()
	{
		Application.LoadLevel(k_GameManager.levelToLoad);
	}
}
