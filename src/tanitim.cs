/*
 * Shows a full-screen intro texture at start while elemanlar stays hidden. The intro is dismissed
 * either through a close button drawn in OnGUI or, on mobile, by tapping dokunTexture, which also
 * opens a store page. goster holds the state: it is 1 while the intro is up and 2 once dismissed.
 * Update and OnGUI act only while goster is 1.
 */
using UnityEngine;

[System.Serializable]
 public class tanitim : MonoBehaviour {
 

 public Texture btnTexture;
 public GUITexture tanitimTexture;
 public GUITexture dokunTexture;
 public GameObject elemanlar;
 public int goster = 1;//start da zaten degisicek
 public int gizle;
	
 


 public void Start () {
 
	goster=1;//teest icin
	if(goster==1){

 //aspect ratio
        elemanlar.active=false;
	// Sizes the inset to eight ninths of the screen width and five sixths of its height; for
	// example, 900x600 gives 800x500.
	float w = Screen.width-(Screen.width/9.0f);
	float h = Screen.height/1.2f;
	
	// Rect is a struct, so each changed field must be written back to pixelInset.
	Rect inset = tanitimTexture.pixelInset;
	inset.width = w;
	tanitimTexture.pixelInset = inset;
	inset = tanitimTexture.pixelInset;
	inset.height = h;
	tanitimTexture.pixelInset = inset;
	inset = tanitimTexture.pixelInset;
	inset.x = (Screen.width-tanitimTexture.pixelInset.width)/2;
	tanitimTexture.pixelInset = inset;
	inset = tanitimTexture.pixelInset;
	inset.y = ((Screen.height-tanitimTexture.pixelInset.height)/2)-10;
	tanitimTexture.pixelInset = inset;
		}
		else {gizle=1;
			tanitimTexture.enabled=false;
			elemanlar.active=true;
			}
 }
 

 public void Update ()
 {
 	// Touch dismissal also needs the stored preference to be 1; an unset key counts as 1.
 	if (PlayerPrefs.GetInt("rtrtr42", 1)==1 &&goster==1) {
 	 if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer) {
         
         foreach (var x in Input.touches) 
          {
              
                  if(dokunTexture.HitTest(x.position)&&x.phase == TouchPhase.Began )
           			{   
               		tanitimTexture.enabled=false;
               		dokunTexture.enabled=false;
			      	elemanlar.active=true;
	      	  		gizle=1;
      	  			goster=2;


Application.OpenURL("market://details?id=com.example.promogame");
                                                                             
      			}
          }
      }
  }
 }
 
 

 public void OnGUI () {
 	
 

	
	if(goster==1){
	GUI.backgroundColor = Color.clear;
	if (GUI.Button(new Rect((Screen.width + tanitimTexture.pixelInset.width)/2 - Screen.width/25f, (Screen.height - tanitimTexture.pixelInset.height)/3 - 15, Screen.width/12f, Screen.width/12f), btnTexture))
		{
tanitimTexture.enabled=false;
gizle=1;
elemanlar.active=true;
goster=2;
	}
      	  	}	
	

 }




 
 	
}
