/*
 * Slides the object left at 2.25 units per second. Once it passes x -14, it activates bottom and
 * loads levelToLoad two seconds later.
 */
using UnityEngine;
using System.Collections;

public class MainThingMove : MonoBehaviour {

	public GameObject bottom;
	public string levelToLoad;
	
	private void Start () {
	
	}
	

	private void Update () {
	
		gameObject.transform.Translate(Vector3.right * Time.deltaTime * -2.25f);
		
		// bottom is active afterward, so the coroutine starts only once.
		if(gameObject.transform.position.x < -14f && !bottom.activeInHierarchy)
		{
			bottom.SetActive(true);
			StartCoroutine("LoadNextLevel");
		}
		
	}
	
	private IEnumerator LoadNextLevel()
	{
		yield return new WaitForSeconds(2f);
		Application.LoadLevel(levelToLoad);
	
	}
}
