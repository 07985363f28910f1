/*
 * Keeps this object across scene loads and holds the scores other scripts share. The best score is
 * loaded from PlayerPrefs, which gives 0 when nothing is saved.
 */
using UnityEngine;

public class NeverDestroyScript : MonoBehaviour 
{
	public static int curScore;
	public static int highScore;
															
	private void Awake ()
	{
		DontDestroyOnLoad(gameObject);
		curScore = 0;
		
		highScore = PlayerPrefs.GetInt("HockeyGameHighScore");
	
	}
	
	private void Update () 
	{
	
	}
	
	
}
