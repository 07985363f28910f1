/*
 * Slides the title puck left and the stopper right at 20 units per second until both sit at x 3.5.
 * It shows the menu objects when the puck is clamped.
 */
using UnityEngine;

public class TitleAnimScript : MonoBehaviour 
{
	public Transform titlePuckTrans;
	public Transform titleStopperTrans;
	
	private Vector3 titlePuckPos;
	private Vector3 titleStopperPos;
	
	public GameObject playBtn;
	public GameObject hScoreNum;
	public GameObject hScore;
	public GameObject youTubes;
	
	
	
	
	// Use this for initialization
	private void Start ()
	{
		titlePuckPos = titlePuckTrans.position;
		titleStopperPos = titleStopperTrans.position;
	}
			
	private void Update () 
	{
		// A frame's step usually carries the puck past 3.5, so the next branch clamps it and shows
		// the buttons. At exactly 3.5, neither branch runs again.
		if(titlePuckPos.x > 3.5f)
		{
		titlePuckPos.x -= 20* Time.deltaTime;
		titlePuckTrans.localPosition = titlePuckPos;
		}
		
		else if(titlePuckPos.x < 3.5f)
		{
		titlePuckPos.x = 3.5f;
		titlePuckTrans.localPosition = titlePuckPos;
		playBtn.SetActive(true);
		hScore.SetActive(true);
		hScoreNum.SetActive(true);
		youTubes.SetActive(true);
		}
		
		// Same clamp for the stopper moving the other way, but nothing is revealed.
		if(titleStopperPos.x < 3.5f)
		{
		titleStopperPos.x += 20 * Time.deltaTime;
		titleStopperTrans.localPosition = titleStopperPos;
		}
		
		else if(titleStopperPos.x > 3.5f)
		{
		titleStopperPos.x = 3.5f;
		titleStopperTrans.localPosition = titleStopperPos;
		}
		
		
	
	}
	
}
