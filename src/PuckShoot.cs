/*
 * Aims a new puck at a random point in a fixed region and moves it a fixed step each physics tick.
 * Past z -2, it counts a miss, raises the buzzer flag and destroys itself.
 */
using UnityEngine;

public class PuckShoot : MonoBehaviour
{

	private Transform myTransform;
	private Vector3 aimPoint;
	
	private float speed;

	
	private void Start () {
		
		myTransform = transform;
		
		aimPoint.x = Random.Range(-3.0f, 3.0f);
		aimPoint.y = Random.Range(1.5f, 5.9f);
		aimPoint.z = -1.65f;	
		
		myTransform.LookAt(aimPoint);
	
		// Copied once, so later speed increases from PuckSpawn affect only pucks spawned after
		// them.
		speed = PuckSpawn.puckSpeed;
	
	}
	
	
	
	private void Update () {
	
		if(myTransform.position.z < -2f)
		{
			FailureHandler.fails += 1;
			FailureHandler.isPlayBuzzer = true;
			Destroy(gameObject);
			
		}
			
		
	}
	
	private void FixedUpdate()
	{
	transform.Translate(Vector3.forward * speed);
	}
	
}
