using UnityEngine;
using System.Collections;

public class PuckSpawn : MonoBehaviour {
	
	public Transform spawnPos;
	public GameObject puck;
	public static float puckSpeed;

	private float animSpeed;


	


	
	// Use this for initialization
	void Start ()
	{
	animSpeed = 2f;
	animation["stickSwing"].speed = animSpeed;
	puckSpeed = 0.35f;


	 
	StartCoroutine("StartDelay");
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Called by the stickSwing animation's event, once per stick swing.
	/// </summary>
	private void SpawnPuck()
	{
	Instantiate(puck, spawnPos.position,  new Quaternion());
	
	// Fast ramp to 0.65, then ten times slower: 60 spawns lift 0.35 to 0.65.
	if(puckSpeed < 0.65f)
	{
		puckSpeed += 0.005f;
	}
	else
	{
		puckSpeed += 0.0005f;
	}
	
		// Swing speed ramps alike; 188 spawns take 2 up to about 3.5, then the rise slows tenfold.
		if(animSpeed < 3.5f)
		{
			animSpeed += 0.008f;
			animation["stickSwing"].speed = animSpeed;		
		}
		else
		{
			animSpeed += 0.0008f;
			animation["stickSwing"].speed = animSpeed;
		}
	
	}
	
	IEnumerator StartDelay()
	{
		yield return new WaitForSeconds(1.0f);
			
		audio.Play();
		
		yield return new WaitForSeconds(1.0f);
		
		animation.Play("stickSwing");
	}

}
