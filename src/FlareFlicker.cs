/*
 * Pulses the object's x scale between about 0.012 and 0.018. It eases toward targets past those
 * limits and flips direction at each threshold.
 */
using UnityEngine;

public class FlareFlicker : MonoBehaviour 
{
	private Vector3 newSc;
	private bool toBig = true;

	
	private void Start () 
	{
		newSc.x = 0.016f;
		newSc.y = 1.0f;
		newSc.z = 0.2f;

	}

	
	private void Update () 
	{

		if(toBig)
		{
			// Lerp never reaches 0.02, so the 0.018 threshold below is what turns it back.
			newSc.x = Mathf.Lerp(newSc.x, 0.02f, Time.deltaTime * 5f);
			gameObject.transform.localScale = newSc;
		}
		
		else
		{
			newSc.x = Mathf.Lerp(newSc.x, 0.01f, Time.deltaTime * 5f);
			gameObject.transform.localScale = newSc;

		}


		if(newSc.x < 0.012f && !toBig)
		{
			toBig = true;
			
		}
		
		else if(newSc.x > 0.018f && toBig)
		{
			toBig = false;
			
		}

		
	}
}
