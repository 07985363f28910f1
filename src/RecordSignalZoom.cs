/*
 * Moves the object backward at 50 units per second until its z reaches middle. Then it moves
 * forward at 25 until z reaches end. There it snaps to its starting x and y with z end and stops.
 */
using UnityEngine;

public class RecordSignalZoom : MonoBehaviour
{
	private Transform myTransform;
	public float middle;
	public float end;
	
	private bool atMiddle;
	private bool isFinished;
	private Vector3 restPos;
	
	
	private void Start ()
	{
		myTransform = transform;
		
		restPos = myTransform.position;
		restPos.z = end;
	}

	private void Update ()
	{
	if(!isFinished)
	{
		if(!atMiddle)
		{
			if(myTransform.position.z > middle)
			{
			myTransform.Translate(Vector3.back * Time.deltaTime * 50f, Space.Self);
			}		
			
			else
			{
			atMiddle = true;
			}
		
		}
		
		else if(myTransform.position.z < end)
		{
		myTransform.Translate(Vector3.forward * Time.deltaTime * 25f, Space.Self);
		}		

		else
		{
		// The snap removes any overshoot from the last frame's step.
		myTransform.position = restPos;
		isFinished = true;
		}

		}
	}
}
