/*
 * Shows and hides the exit confirmation. PopUpExit turns on the background and the popup together.
 * PopDownExit hides the popup at once and the background 0.12 seconds later. ExitTheGame quits the
 * application.
 */
using UnityEngine;

public class ExitPopManager : MonoBehaviour
{
	public static bool shown = false;
	public Transform MainPopUp;
	public GameObject TranspernetBG;
	public Transform TargetScale;
	Vector3 StartPos;
	// Use this for initialization
	void Start ()
	{

	}


	void EnableInput ()
	{
	
	}

	void OffTheCollider ()
	{
	}

	void OnTheCollider ()
	{
	}

	public void PopUpExit ()
	{
		OffTheCollider ();
		TranspernetBG.SetActive (true);
		MainPopUp.gameObject.SetActive (true);
		// Invoke finds SetYesNo by its name, so renaming that method silently stops this call.
		Invoke ("SetYesNo", 0.25f);
	}

	void SetYesNo ()
	{
		EnableInput ();
	}

	public void PopDownExit ()
	{
		MainPopUp.gameObject.SetActive (false);

		Invoke ("DisableTransBG", 0.12f);
	}

	void DisableTransBG ()
	{
		TranspernetBG.SetActive (false);
		OnTheCollider ();
	}

	public void ExitTheGame ()
	{
		
		// Application.Quit does nothing in the editor, so there the print is the only visible
		// result.
		Application.Quit ();
		print ("Quit");

	}

	public void BackToGame ()
	{
		
		Invoke ("SetSplashScreen", 0.3f);

	}
}
