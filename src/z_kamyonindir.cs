/*
 * On Android or iPhone players only, each touch that begins inside this object's GUITexture opens
 * a store page; other platforms, touch phases and touches outside are ignored.
 */
using UnityEngine;

[System.Serializable]
 public class z_kamyonindir : MonoBehaviour {

	// Use this for initialization
 void  Start (){
	
	}

	// Update is called once per frame
 void  Update (){

		if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer) {
 
 

          foreach (var x in Input.touches) 
          {
             if(gameObject.GetComponent<GUITexture>().HitTest(x.position)&&x.phase == TouchPhase.Began ){
             Application.OpenURL("market://details?id=com.example.truckgame");
            	}
          }
      }
     }
}
