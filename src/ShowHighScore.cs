using UnityEngine;

public class ShowHighScore : MonoBehaviour 
{


	// Use this for initialization
	private void Start () 
	{
	
	// Read once on start; later changes to highScore are not shown.
	GetComponent<TextMesh>().text = NeverDestroyScript.highScore.ToString();
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
