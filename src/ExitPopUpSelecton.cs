/*
 * Makes a popup button grow and change colour while pressed. On a completed tap it quits the game
 * and closes the exit popup, unless the button is the one named NoToExitPopUp.
 */
using UnityEngine;

public class ExitPopUpSelecton : MonoBehaviour
{
	public Color DefaultColor;
	public Color TouchedColor;
	public Vector3 TouchedScale;

	public Vector3 DefaultScale;
	public ExitPopManager EPM;

	private string ObjectName = string.Empty;
	public float ScaleFactor = 1.25f;

	// Use this for initialization
	void Start ()
	{


		ObjectName = gameObject.name;


		// Replaces any Inspector value with the scale at start, so OnMouseUp restores the original
		// size.
		DefaultScale = transform.localScale;

		// With the default ScaleFactor, a scale of (1, 1, 1) becomes (1.25, 1.25, 1.25) while
		// pressed.
		TouchedScale = DefaultScale * ScaleFactor;
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}

	void OnMouseDown ()
	{
		transform.localScale = TouchedScale;
		transform.renderer.material.color = TouchedColor;
	}
	
	void OnMouseUp ()
	{
		transform.localScale = DefaultScale;
		transform.renderer.material.color = DefaultColor;
	}

	void OnMouseUpAsButton ()
	{
	
		if (ObjectName == "NoToExitPopUp") {
		
		} else {
			EPM.ExitTheGame ();
		}

		// Runs on both branches, so the popup closes whichever button was tapped.
		EPM.PopDownExit ();
	}
}
