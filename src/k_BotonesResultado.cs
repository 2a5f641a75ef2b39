/*
 * Sizes and places a GUITexture button according to its tipoBoton value, then reacts when that
 * button is pressed. Start runs once and writes a pixelInset rectangle computed from the current
 * Screen.width and Screen.height, so the layout follows the resolution at scene start only. Update
 * polls input every frame: in the Windows editor, a left click inside the texture counts as a
 * press, and elsewhere a touch that begins inside it does. Presses on menu, repetir or siguiente
 * load another scene, and the latter two also clear the shared static k_LevelManagerwin.gameEnded
 * flag.
 */
using System;
using UnityEngine;
[Serializable]
	public class k_BotonesResultado : MonoBehaviour
	{
		/// <summary>
		/// Chooses both the layout branch in Start and the action in Update. The branches are
		/// separate ifs, but the field holds one value, so at most one of them runs; values with no
		/// branch keep the pixelInset the texture already had.
		/// </summary>
		public Boton tipoBoton;
		public int originalWidth;
		public int originalHeight;
		public float screenRatio;
		public float xpos;
		public int scaledWidth;
		public int scaledHeight;
		public float imageRatio;
		public k_LevelManagerwin levelManager;
		public GameObject guiwatch;
		public Transform cameramain;
		public GameObject reklamgosterr;
		
		/// <summary>
		/// Each branch reads pixelInset, changes one field and writes it back, four times over.
		/// Rect is a struct returned by a property, so the modified copy must be reassigned or the
		/// change is lost.
		/// </summary>
		public void Start()
		{
			if (tipoBoton == Boton.kutu)
			{
				// On a 1280x720 screen this box is about 752.9 wide and 480 tall, at x = 640 -
				// 365.7 = 274.3 and y = 144, which leaves it roughly centred horizontally.
				float width = (float)Screen.width / 1.7f;
				Rect widthRect = base.GetComponent<GUITexture>().pixelInset;
				widthRect.width = width;
				base.GetComponent<GUITexture>().pixelInset = widthRect;
				float height = (float)Screen.height / 1.5f;
				Rect heightRect = base.GetComponent<GUITexture>().pixelInset;
				heightRect.height = height;
				base.GetComponent<GUITexture>().pixelInset = heightRect;
				float x = (float)(Screen.width / 2) - (float)Screen.width / 3.5f;
				Rect xRect = base.GetComponent<GUITexture>().pixelInset;
				xRect.x = x;
				base.GetComponent<GUITexture>().pixelInset = xRect;
				float y = (float)Screen.height / 5f;
				Rect yRect = base.GetComponent<GUITexture>().pixelInset;
				yRect.y = y;
				base.GetComponent<GUITexture>().pixelInset = yRect;
			}
			if (this.tipoBoton == Boton.yildiz)
			{
				float width = (float)Screen.width / 3.5f;
				Rect widthRect = base.GetComponent<GUITexture>().pixelInset;
				widthRect.width = width;
				base.GetComponent<GUITexture>().pixelInset = widthRect;
				// Height comes from Screen.width, not height, so this strip keeps the same
				// width-to-height ratio (11 to 3.5) on any aspect ratio.
				float height = (float)Screen.width / 11f;
				Rect heightRect = base.GetComponent<GUITexture>().pixelInset;
				heightRect.height = height;
				base.GetComponent<GUITexture>().pixelInset = heightRect;
				float x = (float)(Screen.width / 2) - (float)Screen.width / 7.5f;
				Rect xRect = base.GetComponent<GUITexture>().pixelInset;
				xRect.x = x;
				base.GetComponent<GUITexture>().pixelInset = xRect;
				// The yildiz strip starts H/25 above the middle, for example 360 + 28.8 = 388.8 on
				// a 720-high screen. The continu strip below has the same size and starts at
				// exactly 360.
				float y = (float)(Screen.height / 2) + (float)Screen.height / 25f;
				Rect yRect = base.GetComponent<GUITexture>().pixelInset;
				yRect.y = y;
				base.GetComponent<GUITexture>().pixelInset = yRect;
			}
			if (this.tipoBoton == Boton.continu)
			{
				float width = (float)Screen.width / 3.5f;
				Rect widthRect = base.GetComponent<GUITexture>().pixelInset;
				widthRect.width = width;
				base.GetComponent<GUITexture>().pixelInset = widthRect;
				float height = (float)Screen.width / 11f;
				Rect heightRect = base.GetComponent<GUITexture>().pixelInset;
				heightRect.height = height;
				base.GetComponent<GUITexture>().pixelInset = heightRect;
				float x = (float)(Screen.width / 2) - (float)Screen.width / 7.5f;
				Rect xRect = base.GetComponent<GUITexture>().pixelInset;
				xRect.x = x;
				base.GetComponent<GUITexture>().pixelInset = xRect;
				// Screen.height / 2 is integer division, so an odd height such as 721 gives 360,
				// not 360.5.
				float y = Screen.height / 2;
				Rect yRect = base.GetComponent<GUITexture>().pixelInset;
				yRect.y = y;
				base.GetComponent<GUITexture>().pixelInset = yRect;
			}
			if (this.tipoBoton == Boton.menu)
			{
				float width = (float)Screen.width / 6.5f;
				Rect widthRect = base.GetComponent<GUITexture>().pixelInset;
				widthRect.width = width;
				base.GetComponent<GUITexture>().pixelInset = widthRect;
				float height = (float)Screen.width / 6.5f;
				Rect heightRect = base.GetComponent<GUITexture>().pixelInset;
				heightRect.height = height;
				base.GetComponent<GUITexture>().pixelInset = heightRect;
				// Both terms are truncated by integer division before subtracting: at 1280x720, x
				// = 640 - 320 = 320 and y = 360 - 180 = 180. A width of 1366 gives 683 - 341 =
				// 342.
				float x = Screen.width / 2 - Screen.width / 4;
				Rect xRect = base.GetComponent<GUITexture>().pixelInset;
				xRect.x = x;
				base.GetComponent<GUITexture>().pixelInset = xRect;
				float y = Screen.height / 2 - Screen.height / 4;
				Rect yRect = base.GetComponent<GUITexture>().pixelInset;
				yRect.y = y;
				base.GetComponent<GUITexture>().pixelInset = yRect;
			}
			if (this.tipoBoton == Boton.repetir)
			{
				float width = (float)Screen.width / 6.5f;
				Rect widthRect = base.GetComponent<GUITexture>().pixelInset;
				widthRect.width = width;
				base.GetComponent<GUITexture>().pixelInset = widthRect;
				float height = (float)Screen.width / 6.5f;
				Rect heightRect = base.GetComponent<GUITexture>().pixelInset;
				heightRect.height = height;
				base.GetComponent<GUITexture>().pixelInset = heightRect;
				// menu, repetir and siguiente share size and y, forming one row that differs only
				// in x. At width 1280 they start at 320, 640 - 85 = 555 and 640 + 142 = 782, each
				// about 196.9 wide.
				float x = Screen.width / 2 - Screen.width / 15;
				Rect xRect = base.GetComponent<GUITexture>().pixelInset;
				xRect.x = x;
				base.GetComponent<GUITexture>().pixelInset = xRect;
				float y = Screen.height / 2 - Screen.height / 4;
				Rect yRect = base.GetComponent<GUITexture>().pixelInset;
				yRect.y = y;
				base.GetComponent<GUITexture>().pixelInset = yRect;
			}
			if (this.tipoBoton == Boton.siguiente)
			{
				float width = (float)Screen.width / 6.5f;
				Rect widthRect = base.GetComponent<GUITexture>().pixelInset;
				widthRect.width = width;
				base.GetComponent<GUITexture>().pixelInset = widthRect;
				float height = (float)Screen.width / 6.5f;
				Rect heightRect = base.GetComponent<GUITexture>().pixelInset;
				heightRect.height = height;
				base.GetComponent<GUITexture>().pixelInset = heightRect;
				float x = Screen.width / 2 + Screen.width / 9;
				Rect xRect = base.GetComponent<GUITexture>().pixelInset;
				xRect.x = x;
				base.GetComponent<GUITexture>().pixelInset = xRect;
				float y = Screen.height / 2 - Screen.height / 4;
				Rect yRect = base.GetComponent<GUITexture>().pixelInset;
				yRect.y = y;
				base.GetComponent<GUITexture>().pixelInset = yRect;
			}
			if (this.tipoBoton == Boton.cancel)
			{
				float width = (float)Screen.width / 6f;
				Rect widthRect = base.GetComponent<GUITexture>().pixelInset;
				widthRect.width = width;
				base.GetComponent<GUITexture>().pixelInset = widthRect;
				float height = (float)Screen.width / 18f;
				Rect heightRect = base.GetComponent<GUITexture>().pixelInset;
				heightRect.height = height;
				base.GetComponent<GUITexture>().pixelInset = heightRect;
				// At 1280x720 the cancel bar is about 213.3 by 71.1 and starts at x = 640 - 98 =
				// 542, y = 360 - 120 = 240.
				float x = Screen.width / 2 - Screen.width / 13;
				Rect xRect = base.GetComponent<GUITexture>().pixelInset;
				xRect.x = x;
				base.GetComponent<GUITexture>().pixelInset = xRect;
				float y = Screen.height / 2 - Screen.height / 6;
				Rect yRect = base.GetComponent<GUITexture>().pixelInset;
				yRect.y = y;
				base.GetComponent<GUITexture>().pixelInset = yRect;
			}
			if (this.tipoBoton == Boton.gaz)
			{
				float width = (float)Screen.width / 7.5f;
				Rect widthRect = base.GetComponent<GUITexture>().pixelInset;
				widthRect.width = width;
				base.GetComponent<GUITexture>().pixelInset = widthRect;
				float height = (float)Screen.width / 5f;
				Rect heightRect = base.GetComponent<GUITexture>().pixelInset;
				heightRect.height = height;
				base.GetComponent<GUITexture>().pixelInset = heightRect;
				float x = (float)Screen.width - (float)Screen.width / 6.7f;
				Rect xRect = base.GetComponent<GUITexture>().pixelInset;
				xRect.x = x;
				base.GetComponent<GUITexture>().pixelInset = xRect;
				// H - H/1 evaluates to 0, so gaz and fren sit on the bottom edge. gaz fills the
				// last W/6.7 columns, and fren starts at W - W/3.2, to its left.
				float y = (float)Screen.height - (float)Screen.height / 1f;
				Rect yRect = base.GetComponent<GUITexture>().pixelInset;
				yRect.y = y;
				base.GetComponent<GUITexture>().pixelInset = yRect;
			}
			if (this.tipoBoton == Boton.fren)
			{
				float width = (float)Screen.width / 8.5f;
				Rect widthRect = base.GetComponent<GUITexture>().pixelInset;
				widthRect.width = width;
				base.GetComponent<GUITexture>().pixelInset = widthRect;
				float height = (float)Screen.width / 7f;
				Rect heightRect = base.GetComponent<GUITexture>().pixelInset;
				heightRect.height = height;
				base.GetComponent<GUITexture>().pixelInset = heightRect;
				float x = (float)Screen.width - (float)Screen.width / 3.2f;
				Rect xRect = base.GetComponent<GUITexture>().pixelInset;
				xRect.x = x;
				base.GetComponent<GUITexture>().pixelInset = xRect;
				float y = (float)Screen.height - (float)Screen.height / 1f;
				Rect yRect = base.GetComponent<GUITexture>().pixelInset;
				yRect.y = y;
				base.GetComponent<GUITexture>().pixelInset = yRect;
			}
			if (this.tipoBoton == Boton.vites)
			{
				float width = (float)Screen.width / 6.7f;
				Rect widthRect = base.GetComponent<GUITexture>().pixelInset;
				widthRect.width = width;
				base.GetComponent<GUITexture>().pixelInset = widthRect;
				float height = (float)Screen.width / 7f;
				Rect heightRect = base.GetComponent<GUITexture>().pixelInset;
				heightRect.height = height;
				base.GetComponent<GUITexture>().pixelInset = heightRect;
				float x = (float)Screen.width - (float)Screen.width / 6.7f;
				Rect xRect = base.GetComponent<GUITexture>().pixelInset;
				xRect.x = x;
				base.GetComponent<GUITexture>().pixelInset = xRect;
				// vites shares gaz's x and starts H - H/1.7 up from the bottom, about 296.5 on a
				// 720-high screen.
				float y = (float)Screen.height - (float)Screen.height / 1.7f;
				Rect yRect = base.GetComponent<GUITexture>().pixelInset;
				yRect.y = y;
				base.GetComponent<GUITexture>().pixelInset = yRect;
			}
			if (this.tipoBoton == Boton.timer)
			{
				float width = (float)Screen.width / 10f;
				Rect widthRect = base.GetComponent<GUITexture>().pixelInset;
				widthRect.width = width;
				base.GetComponent<GUITexture>().pixelInset = widthRect;
				float height = (float)Screen.width / 12f;
				Rect heightRect = base.GetComponent<GUITexture>().pixelInset;
				heightRect.height = height;
				base.GetComponent<GUITexture>().pixelInset = heightRect;
				// The timer inset uses negative offsets relative to the object's transform
				// position, about -37.6 and -51.4 at 1280x720.
				float x = (float)(-Screen.width) / 34f;
				Rect xRect = base.GetComponent<GUITexture>().pixelInset;
				xRect.x = x;
				base.GetComponent<GUITexture>().pixelInset = xRect;
				float y = (float)(-Screen.height) / 14f;
				Rect yRect = base.GetComponent<GUITexture>().pixelInset;
				yRect.y = y;
				base.GetComponent<GUITexture>().pixelInset = yRect;
			}
			if (this.tipoBoton == Boton.pause)
			{
				float width = (float)Screen.width / 12.5f;
				Rect widthRect = base.GetComponent<GUITexture>().pixelInset;
				widthRect.width = width;
				base.GetComponent<GUITexture>().pixelInset = widthRect;
				float height = (float)Screen.width / 12.5f;
				Rect heightRect = base.GetComponent<GUITexture>().pixelInset;
				heightRect.height = height;
				base.GetComponent<GUITexture>().pixelInset = heightRect;
				float x = 2f;
				Rect xRect = base.GetComponent<GUITexture>().pixelInset;
				xRect.x = x;
				base.GetComponent<GUITexture>().pixelInset = xRect;
				// The square pause button sits 2 pixels from the left. Its y uses W/12, so at
				// 1280x720 it starts at 613.3, and its 102.4-pixel height ends about 4 pixels
				// below the top.
				float y = (float)Screen.height - (float)Screen.width / 12f;
				Rect yRect = base.GetComponent<GUITexture>().pixelInset;
				yRect.y = y;
				base.GetComponent<GUITexture>().pixelInset = yRect;
			}
			if (this.tipoBoton == Boton.cameraa)
			{
				float width = (float)Screen.width / 12f;
				Rect widthRect = base.GetComponent<GUITexture>().pixelInset;
				widthRect.width = width;
				base.GetComponent<GUITexture>().pixelInset = widthRect;
				float height = (float)Screen.width / 12f;
				Rect heightRect = base.GetComponent<GUITexture>().pixelInset;
				heightRect.height = height;
				base.GetComponent<GUITexture>().pixelInset = heightRect;
				// This reads the width written just above, so the width step must stay first. The
				// result keeps a 2-pixel right margin, for example 1280 - 106.7 - 2 = 1171.3.
				float x = (float)Screen.width - base.GetComponent<GUITexture>().pixelInset.width - 2f;
				Rect xRect = base.GetComponent<GUITexture>().pixelInset;
				xRect.x = x;
				base.GetComponent<GUITexture>().pixelInset = xRect;
				float y = (float)Screen.height - (float)Screen.width / 11f;
				Rect yRect = base.GetComponent<GUITexture>().pixelInset;
				yRect.y = y;
				base.GetComponent<GUITexture>().pixelInset = yRect;
			}
		}
		
		public void Update()
		{
			// Mouse input is used only in the Windows editor; every other platform, including
			// other editors, takes the touch branch.
			if (Application.platform == RuntimePlatform.WindowsEditor)
			{
				// Nothing happens unless the left button went down this frame over the texture.
				// HitTest takes screen coordinates, matching Input.mousePosition.
				if (!Input.GetMouseButtonDown(0) || !base.GetComponent<GUITexture>().HitTest(Input.mousePosition))
				{
					return;
				}
				if (this.tipoBoton == Boton.menu)
				{
					// Time.timeScale persists across scene loads, so it is reset to 1 before
					// leaving.
					Time.timeScale = 1f;
					Application.LoadLevel("main_menu");
				}
				if (this.tipoBoton == Boton.repetir)
				{
					Time.timeScale = 1f;
					// Static fields survive Application.LoadLevel, so gameEnded must be cleared
					// before the reload.
					k_LevelManagerwin.gameEnded = false;
					Application.LoadLevel(Application.loadedLevelName);
				}
				if (this.tipoBoton == Boton.siguiente)
				{
					Time.timeScale = 1f;
					k_LevelManagerwin.gameEnded = false;
					// The loading scene then reads levelToLoad.
					k_GameManager.levelToLoad = "level_" + k_LevelManagerwin.nextLevel;
					Application.LoadLevel("loading");
				}
				return;
			}
			else
			{
				Touch[] touchArray = Input.touches;
				for (int i = 0; i < touchArray.Length; i++)
				{
					Touch touch = touchArray[i];
					// Only touches in their Began phase count, so a finger that rests on the
					// button or slides onto it does not trigger it.
					if (!base.GetComponent<GUITexture>().HitTest(touch.position) || touch.phase != TouchPhase.Began)
					{
						continue;
					}
					if (this.tipoBoton == Boton.menu)
					{
					// On device, each action first activates the reklamgosterr object and then
					// loads the scene.
					this.reklamgosterr.SetActive(true);
					PlayerPrefs.SetInt("carpma",1);
						Application.LoadLevel("main_menu");
					}
					if (this.tipoBoton == Boton.repetir)
					{
						this.reklamgosterr.SetActive(true);
						k_LevelManagerwin.gameEnded = false;
						
						// "carpma" is set to 1 by menu and siguiente and incremented here. GetInt
						// returns 0 for a missing key, so a first repeat stores 1, and three
						// repeats after a reset store 4.
						PlayerPrefs.SetInt("carpma",PlayerPrefs.GetInt("carpma")+1);
						
						Application.LoadLevel(Application.loadedLevelName);
					}
					// Other buttons move on to the next touch here, so the code below runs only
					// for siguiente.
					if (this.tipoBoton != Boton.siguiente)
					{
						continue;
					}
					this.reklamgosterr.SetActive(true);
					k_LevelManagerwin.gameEnded = false;
					k_GameManager.levelToLoad = "level_" + k_LevelManagerwin.nextLevel;
					
					PlayerPrefs.SetInt("carpma",1);
					Application.LoadLevel("loading");
				}
				return;
			}
		}
	}
