/*
 * Scores a point, destroys the object and plays a sound for each collider entering this trigger.
 * It shows the running count every frame.
 */
using UnityEngine;

public class PhysicalGloveScript : MonoBehaviour 
{
	public static int scoreCount;
	public TextMesh scoreText;


	private void Start () 
	{
	scoreCount = 0;
	
	}
	
	private void Update () 
	{
	scoreText.text = scoreCount.ToString();
	}
	
	
	
	private void OnTriggerEnter(Collider other) 
	{
		scoreCount++;
		Destroy(other.gameObject);
		
		audio.Play();
	}
	
	
}
