/*
 * Toggles a static mute flag when a touch begins on this GUI texture and keeps the icon in step
 * with it. NoiseMod reads that flag every frame.
 */
using UnityEngine;

public class AudioManager : MonoBehaviour {

	public Texture2D notMute;
	public Texture2D yesMute;
	public static bool isMute;
	
	private GUITexture myGui;
	
	private void Awake()
	{
		isMute = false;
		
		int tW = Screen.width;
		int tH = Screen.height;
		myGui = guiTexture;
		
		// Negative x and y offsets of half the width and height center the icon on its position.
		// On an 800x480 screen it comes out 60x54 pixels.
		myGui.pixelInset = new Rect(tW/-26.6667f, tH/-17.7778f, tW/13.3333f, tH/8.8889f);
	}
	
	private void Update () {
	
		if(Input.touchCount > 0)
		{
			foreach(Touch theTouch in Input.touches)
			{
				if(guiTexture.HitTest(theTouch.position) && theTouch.phase == TouchPhase.Began)
				{
					isMute = !isMute;
				}
			}

		}
		
		if(isMute && myGui.texture != yesMute)
		{
			myGui.texture = yesMute;
		}
		else if(!isMute && myGui.texture != notMute)
		{
			myGui.texture = notMute;		
		}
	
	}
}
