/*
 * Shows the round's result on the fail screen. Start saves a higher score to PlayerPrefs and picks
 * a cheering clip by score. Update counts the shown number up, then reveals the record objects.
 * After the first clip ends, it loops the cheer.
 */
using UnityEngine;

public class FailScreenScore : MonoBehaviour
{

	public GameObject newRecordObj;
	public GameObject oldBestObj;
	public TextMesh bestScore;
	
	public AudioClip cheeringVeryBad;
	public AudioClip cheeringBad;
	public AudioClip cheeringGood;
	private AudioClip theCheering;
	
	private float scoreCountUp;
	private TextMesh myTextMesh;
	private bool isBetter;

	
		
	// Use this for initialization
	private void Start ()
	{

		// This is read before highScore is updated below, so it shows the previous best even when
		// a new record is set.
		bestScore.text = NeverDestroyScript.highScore.ToString();

		scoreCountUp = 0;
		myTextMesh = gameObject.GetComponent<TextMesh>();
		isBetter = false;
	
		// The test is strict, so a score that ties the record does not count as a new one.
		if(NeverDestroyScript.curScore > NeverDestroyScript.highScore)
		{
			NeverDestroyScript.highScore = NeverDestroyScript.curScore;
			
			PlayerPrefs.SetInt("HockeyGameHighScore", NeverDestroyScript.highScore);
			isBetter = true;
		}
		
		audio.Play();
		
			// Below 35 gets the very bad clip, 35 to 74 the bad one, and 75 or more the good one.
			if(NeverDestroyScript.curScore < 35)
			{
				theCheering = cheeringVeryBad;
			}
			
			else if(NeverDestroyScript.curScore < 75)
			{
				theCheering = cheeringBad;
		
			}

			else
			{
				theCheering = cheeringGood;
			}

	}
	
	// Update is called once per frame
	private void Update () 
	{
		// -1 marks the count-up as finished. With a score of 0, the first frame finalizes at once.
		if(scoreCountUp >= NeverDestroyScript.curScore)
			{
				scoreCountUp = -1;
				FinalizeTexts();
			}
		
		else if(scoreCountUp >= 0)
		{
			// Adds a quarter of the score per second, so any positive score takes about four
			// seconds to count up.
			scoreCountUp += (NeverDestroyScript.curScore / 4f) * Time.deltaTime;
			myTextMesh.text = ((int)scoreCountUp).ToString();
		}

		
		// Waits for the clip started in Start to end, then switches to the looping cheer. The clip
		// check stops it from restarting every frame.
		if(!audio.isPlaying && scoreCountUp == -1f)
		{
			if(audio.clip != theCheering)
			{
				audio.Stop();
				audio.loop = true;
				audio.clip = theCheering;
				audio.Play();
			}
		}
		
	}
	
	void FinalizeTexts()
	{
		myTextMesh.text = NeverDestroyScript.curScore.ToString();
		
		if(isBetter)
		{
			newRecordObj.SetActive(true);
			oldBestObj.SetActive(true);
		}
		

		
	}	
	
}
