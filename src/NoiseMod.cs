/*
 * Silences this object's audio source while the AudioManager mute flag is set. Otherwise it
 * restores the volume read in Awake.
 */
using UnityEngine;

public class NoiseMod : MonoBehaviour 
{

	private AudioSource myAudio;
	private float myVol;


	private void Awake()
	{
	myAudio = audio;
	myVol = myAudio.volume;
	
		if(AudioManager.isMute)
		{
			myAudio.volume = 0;
		}
	}

	
	private void Update () 
	{
	
		if(AudioManager.isMute)
		{
			myAudio.volume = 0;
		}
		else 
		{
			myAudio.volume = myVol;		
		}
		
	}
	
}
