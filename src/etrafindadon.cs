/*
 * Each frame, faces target, then moves along its own right axis at one unit per second.
 */
using UnityEngine;

[System.Serializable]
 public class etrafindadon : MonoBehaviour {
 
 public  Transform target;

 public  void  Update () {

transform.LookAt(target);
transform.Translate(Vector3.right * Time.deltaTime);
 }
}
