/*
 * Moves the GUI glove to the latest touch in 0..1 screen units. It then places the physical glove
 * at the matching world point, a fixed depth from the main camera.
 */
using UnityEngine;

public class GloveControl : MonoBehaviour 
{
	public Transform physicalGlove;
	public Vector3 physicalPos;
	
	private Transform myTransform;
	private Vector3 glovePos;
	private int screenWidth;
	private int screenHeight;
	
	
	
	
	
	
	private void Start () 
	{
	myTransform = transform;
	glovePos = myTransform.position;
	screenWidth = Screen.width;
	screenHeight = Screen.height;

	}
	
	
	
	private void Update () {
	if(Input.touchCount > 0) 
	{
	
		// With several active touches, the last one listed wins. Ended or canceled touches leave
		// the glove where it was.
		foreach(Touch tap in Input.touches)
		{		
			if(tap.phase == TouchPhase.Began || tap.phase == TouchPhase.Moved || tap.phase == TouchPhase.Stationary)
			{
				glovePos.x = tap.position.x/screenWidth;
				glovePos.y = tap.position.y/screenHeight;
			}


		}
			
	}
		
		
		
	myTransform.position = glovePos;
	
	// Converts back to pixels for ScreenToWorldPoint; for example, x 0.5 on an 800-wide screen
	// gives 400.
	physicalPos.x = glovePos.x*screenWidth;
	physicalPos.y = glovePos.y*screenHeight;
	physicalPos.z = 5.35f;	//hard coded to aprrox. screen edge
	
	physicalGlove.position = Camera.main.ScreenToWorldPoint(physicalPos);	
	
		
	}
	

	
}
