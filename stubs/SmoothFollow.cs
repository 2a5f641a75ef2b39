// Stand-in for SmoothFollow, the Unity engine's stock chase-camera script: the fields the scripts set.
using UnityEngine;

public class SmoothFollow : MonoBehaviour
{
	public float distance;
	public float height;
}
