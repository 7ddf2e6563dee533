/*
 * Button helper that plays a click sound at AudioPlaceCam when the pointer enters its collider and
 * puts the original material colour back on mouse release and on visibility changes.
 */
using UnityEngine;

public class OnMouseGui : MonoBehaviour {

	Color temp;
	Color pressColor;
	public AudioClip ClickSound;
	public Transform AudioPlaceCam;

	void Start()
	{
		temp=renderer.material.color;
		pressColor = renderer.material.color;
		pressColor.r = 53f/255;
		pressColor.g = 53f/255;
		pressColor.b = 53f/255;
		// Update then runs only while the button is visible.
		enabled=false;
	}
	

	void Update()
	{
		if(Input.GetMouseButtonUp(0))
		{
			renderer.material.color=temp;
		}
	}

	void OnMouseEnter()
	{
		AudioSource.PlayClipAtPoint(ClickSound,AudioPlaceCam.position,0.5f);
	}
	
	void OnBecameVisible()
	{
		enabled=true;
		renderer.material.color=temp;
	}
	void OnBecameInvisible()
	{
		renderer.material.color=temp;
		enabled=false;
	}
}
