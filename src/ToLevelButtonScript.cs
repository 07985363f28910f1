/*
 * Loads levelToOpen when the first touch begins over this object. It casts a ray from the main
 * camera and checks that the nearest collider hit is this object's own.
 */
using UnityEngine;

public class ToLevelButtonScript : MonoBehaviour {

	public string levelToOpen;
	

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		if(Input.touchCount > 0)
		{
		

			if(Input.GetTouch(0).phase == TouchPhase.Began)
			{
				
				Ray ray_cast = Camera.main.ScreenPointToRay( Input.GetTouch(0).position );
				RaycastHit ray_hit;
			
				if( Physics.Raycast( ray_cast, out ray_hit ) )
				{
					if(ray_hit.collider == gameObject.collider)
					{
				Application.LoadLevel(levelToOpen);
					}
				}
			}
		}		
		
	}
}
