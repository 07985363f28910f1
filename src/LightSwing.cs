using UnityEngine;

public class LightSwing : MonoBehaviour 
{
	private Transform myTransform;
	public float addRotZ;
	
	// Use this for initialization
	void Start () 
	{
		myTransform = transform;
	}
	
	// Update is called once per frame
	void Update () 
	{
		// addRotZ is degrees per second; scaling by deltaTime keeps the turn rate independent of
		// frame rate.
		myTransform.Rotate(0, 0, addRotZ * Time.deltaTime);
	}
}
