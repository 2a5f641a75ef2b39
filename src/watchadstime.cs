/*
 * Counts time down once per second after a one-second delay and shows it in timer, stopping the
 * repeat once it reaches zero or less.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
 public class watchadstime : MonoBehaviour {
 
 public Text timer;

 public int time = 5;
 public GameObject GUIGameControls;
 public GameObject GUIResults;

 void  GameOver ( string reason  ){ InvokeRepeating ( "Clock", 1, 1); }

 void  Clock (){
        time--;
        timer.text= time.ToString();
        if (time<=0) StopClock();
 }

 void  StartClock (){
 
InvokeRepeating("Clock", 1, 1);

 }

 void  StopClock (){

CancelInvoke("Clock");
}
}
