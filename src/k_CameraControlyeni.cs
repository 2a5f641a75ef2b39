/*
 * Switches between two camera objects when a touch begins on guitexture_camera. The first tap
 * shows camerayukari, and the second restores cameramain and sets its SmoothFollow to height 5.5
 * and distance 12.
 */
using System;
using UnityEngine;
[Serializable]
	public class k_CameraControlyeni : MonoBehaviour
	{
		public int tik;
		public GameObject cameramain;
		public GameObject camerayukari;
		public GUITexture guitexture_camera;
		public int degertik;
		public void Update()
		{
			if (Input.touchCount != 0)
			{
				for (int i = 0; i < Input.touchCount; i++)
				{
					Touch touch = Input.touches[i];
					if (touch.phase != TouchPhase.Began || !this.guitexture_camera.HitTest(touch.position))
					{
						continue;
					}
                    // degertik goes 1, then 2, and is reset to 0 within the second tap, so taps
                    // alternate between the two views.
                    this.degertik++;
					if (this.degertik != 1)
					{
						if (this.degertik != 2)
						{
							continue;
						}
						this.cameramain.active = true;
						this.camerayukari.active = false;
						SmoothFollow smoothFollow = this.cameramain.GetComponent<SmoothFollow>();
						smoothFollow.height = 5.5f;
						smoothFollow.distance = 12f;
						this.degertik = 0;
					}
					else
					{
						this.cameramain.active = false;
						this.camerayukari.active = true;
					}
				}
				return;
			}
			else
			{
				return;
			}
		}
	}
