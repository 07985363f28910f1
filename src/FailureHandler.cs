/*
 * Counts missed pucks in a static counter that PuckShoot increments, and shows one dot per miss.
 * On the third miss it disables the glove collider, saves the score and loads the fail scene a
 * second later. It plays a buzzer whenever the static flag is raised.
 */
using UnityEngine;
using System.Collections;

public class FailureHandler : MonoBehaviour 
{
	public static int fails;
	public static bool isPlayBuzzer;
	
	public TextMesh failShower;
	public GameObject thePhysicalGlove;


	
	private void Start () 
	{
		fails = 0;
		isPlayBuzzer = false;
				
	}
	
	private void Update () 
	{
		switch(fails)
		{
		case 0:
			failShower.text = string.Empty;
			break;
		case 1:
			failShower.text = ".";
			break;
		case 2: 
			failShower.text = "..";
			break;
		case 3:
			failShower.text = "...";
			thePhysicalGlove.collider.enabled = false;
			StartCoroutine("ShowFailGuis");
			// 4 matches no case, so the coroutine and collider change run only once.
			fails = 4;	
			break;
		
		}
		
		if(isPlayBuzzer)
		{
			isPlayBuzzer = false;
			PlayBuzzer();
		}		
		
	}
	
	private IEnumerator ShowFailGuis()
	{
		NeverDestroyScript.curScore = PhysicalGloveScript.scoreCount;
		yield return new WaitForSeconds(1f);
		Application.LoadLevel("FailScene");
	}
	
	private void PlayBuzzer()
	{
	audio.Play();
	
	}
	

	
}
