using UnityEngine;

public class YoutubeXButton : MonoBehaviour {

	public YoutubersButton yTubeButton;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	
			if(Input.touchCount > 0)
		{
			
			foreach(Touch theTouch in Input.touches)
			{
				// Any phase counts, so this fires every frame a finger rests on the button.
				if(guiTexture.HitTest(theTouch.position))
				{
					yTubeButton.HideYouTubers();
				}
			}

				
		}
	}
}
