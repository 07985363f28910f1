/*
 * Sizes a set of GUI textures in proportion to the screen once on wake and starts their container
 * hidden. Each frame it shows the container when any touch lands on this object's own GUI texture,
 * and HideYouTubers hides it again.
 */
using UnityEngine;

public class YoutubersButton : MonoBehaviour 
{
	public GameObject youtuberStuff;
	public GUITexture ytMainBtn;
	public GUITexture ytBackg;
	public GUITexture ytSlgtv;
	public GUITexture ytJarDev;
	public GUITexture ytRudolf;
	public GUITexture ytXBtn;
	
	private bool firstTime = true;
	
	void Awake() 
	{
		if(firstTime)
		{
			firstTime = false;
			float w = Screen.width; float h = Screen.height;
			
			// Negative offsets of half the width and height centre each rect on its object; at
			// 1920x1080 this gives (-100, -67.5, 200, 135).
			ytMainBtn.pixelInset = new Rect(w/-19.2f, h/-16, w/9.6f, h/8);
			ytBackg.pixelInset = new Rect(w/-8.0f, h/-2.2856f, w/4, h/1.1428f);
			ytSlgtv.pixelInset = new Rect(w/-8.889f, h/-11.852f, w/4.444f, h/5.926f);
			ytJarDev.pixelInset = new Rect(w/-8.889f, h/-11.852f, w/4.444f, h/5.926f);
			ytRudolf.pixelInset = new Rect(w/-8.889f, h/-11.852f, w/4.444f, h/5.926f);
			ytXBtn.pixelInset = new Rect(w/-38.4f, h/-25.6f, w/19.2f, h/12.8f);
			
			youtuberStuff.gameObject.SetActive(false);
		}
	}
	
	void Update() 
	{
	    if (Input.touchCount > 0) 
		{
	      foreach(Touch touch in Input.touches) 
		  {
			// Touches in any phase count, so a finger held on the button reactivates the container
			// every frame.
			if(guiTexture.HitTest(touch.position))
			{
				youtuberStuff.gameObject.SetActive(true);
			}
	      }
	    }
	}
	
	public void HideYouTubers()
	{
		youtuberStuff.gameObject.SetActive(false);
	}
}
