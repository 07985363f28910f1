using UnityEngine;

public class GoToYouTuber : MonoBehaviour {

	public string link;
	

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		if(Input.touchCount > 0)
		{

			foreach(Touch theTouch in Input.touches)
			{
				// Only the Began phase counts, so a held finger opens the link once.
				if(guiTexture.HitTest(theTouch.position) && theTouch.phase == TouchPhase.Began)
				{
				Application.OpenURL(link);
			
				}
			}


		}		
		
	}
}
