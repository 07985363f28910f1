/*
 * Sizes two GUI textures from the screen at load. The glove gets a centered inset of a seventh of
 * the width by about 0.3 of the height, and the net fills the whole screen.
 */
using UnityEngine;

public class GameHudSizer : MonoBehaviour
{
	public GUITexture goalieGlove;
	public GUITexture goaliesNet;
				
	private void Awake()
	{
		goalieGlove.pixelInset = new Rect(Screen.width/-14.0f, Screen.height/-6.6667f, Screen.width/7.0f, Screen.height/3.3333f);
		goaliesNet.pixelInset = new Rect(Screen.width/-2.0f, Screen.height/-2.0f, Screen.width, Screen.height);

	}
	
	void Update () {
	
	}
		
}
