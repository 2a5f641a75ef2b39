/*
 * On start, turns the scene into a crash results screen: labels it "Crashed !", shows the results
 * panel, and hides the gameplay objects, controls, pause, camera and next-level button.
 */
using System;
using UnityEngine;

[Serializable]
public class k_LevelManagerGAmeover : MonoBehaviour
{
	public GameObject levelmaneegerr;

	public GameObject lastik;

	public GameObject GUIGameControls;

	public GameObject GUIResults;

	public GameObject GUIButtonNextLevel;

	public GameObject arabakolu;

	public GUIText resultLabel;

	public GameObject tcamera;

	public GameObject tpause;

	[NonSerialized]
	public static int nextLevel;

	[NonSerialized]
	public static bool gameEnded;

	public virtual void Start()
	{
		resultLabel.text = "Crashed !";
		// Each reference must be assigned in the Inspector; an unassigned one throws here and the
		// steps after it do not run.
		tpause.SetActive(false);
		tcamera.SetActive(false);
		GUIGameControls.SetActive(false);
		arabakolu.SetActive(false);
		levelmaneegerr.SetActive(false);
		GUIResults.SetActive(true);
		GUIButtonNextLevel.SetActive(false);
		lastik.SetActive(false);
	}
}
