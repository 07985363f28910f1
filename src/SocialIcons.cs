/*
 * Places one of three social icons along the left edge, doubling their size on screens wider than
 * 600 pixels. A touch beginning on an icon opens the matching Facebook, Twitter or YouTube page.
 */
using UnityEngine;

public class SocialIcons : MonoBehaviour {

	public int iconNum;
	private Vector3 _newTrans;
	private Rect _newRect;
	private int _sizeMult = 1;

	// Use this for initialization
	void Start () {

		// These are screen-fraction units: x 0.035 is near the left edge, and y 0.5 is mid-height.
		_newTrans.x = 0.035f;
		_newTrans.y = 0.5f;
		_newTrans.z = 1.0f;
		transform.position = _newTrans;

		if(Screen.width > 600)
		{
			_sizeMult = 2;
		}
		else
		{
			_sizeMult = 1;
		}
		
		// Integer division; an 800-wide screen gives a 10-pixel offset.
		_newRect.x = Screen.width/80;
		_newRect.width = 32*_sizeMult;
		_newRect.height = 32*_sizeMult;
		
		// The y offsets space the icons 40 pixels apart, or 80 when doubled. An iconNum outside 0
		// to 2 leaves y at 0.
		if(iconNum == 0)
		{
			_newRect.y = 24*_sizeMult;
		}
		else if(iconNum == 1)
		{
			_newRect.y = -16*_sizeMult;
		}
		else if(iconNum == 2)
		{
			_newRect.y = -56*_sizeMult;
		}
		
		gameObject.guiTexture.pixelInset = _newRect;
		
	
	}
	
	// Update is called once per frame
	void Update () {
	
		if(Input.touchCount > 0)
		{
			
			foreach(Touch theTouch in Input.touches)
			{
				if(gameObject.guiTexture.HitTest(theTouch.position) && theTouch.phase == TouchPhase.Began)
				{
					if(iconNum == 0)
					{
						Application.OpenURL("https://www.facebook.com/pages/Example-Games/000000000000000");
					}
					else if(iconNum == 1)
					{
						Application.OpenURL("https://twitter.com/ExampleGames");
					}
					else if(iconNum == 2)
					{
						Application.OpenURL("https://www.youtube.com/user/ExampleGames/videos");
					}

				}
			}

			
				
		}
		
	}
}
