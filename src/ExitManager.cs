/*
 * Maps the device back key to whatever screen is open. On each Escape release it reads the shared
 * static screen number on PauseTime_GUI. On the home screen it toggles the exit popup, and on
 * other screens it calls the matching pause, resume or back action on PT_GUI. EPM, BGCollider and
 * PT_GUI must be assigned for the branches that use them. Screen numbers outside 0 to 8 are
 * ignored.
 */
using UnityEngine;

public class ExitManager : MonoBehaviour
{
	public ExitPopManager EPM;
	public GameObject BGCollider;
    public PauseTime_GUI PT_GUI;


    // Use this method for initialization
	void Start ()
	{

	}
	
	// Update is called once per frame
	void Update ()
	{
        // GetKeyUp fires once per release, so holding the key triggers only one action.
        if (Input.GetKeyUp(KeyCode.Escape))
        {
            if (PauseTime_GUI.CurrentScreenNumber == 0)
            {
                // An active BGCollider is read as the popup being open, so a second back press
                // closes it instead of opening it again.
                if (BGCollider.activeSelf)
                {
                    EPM.PopDownExit();
                }

                else
                {
                    EPM.PopUpExit();
                }
            }
            else
                if (PauseTime_GUI.CurrentScreenNumber == 1)
                {
                    // Pauses only while the pause button is visible, so a back press on an already
                    // paused screen does nothing.
                    if (PT_GUI.PauseButton.activeSelf)
                    {
                        PT_GUI.PauseTheGame();
                    }
                }
           else
                if (PauseTime_GUI.CurrentScreenNumber == 2)
                {
                    // The opposite check: resumes only while the pause button is hidden.
                    if (!PT_GUI.PauseButton.activeSelf)
                    {
                        PT_GUI.ResumeTheGame();
                    }
                }
           else
             
                if (PauseTime_GUI.CurrentScreenNumber == 3)
                {
                    // Which settings exit is called depends on whether the settings back button is
                    // showing.
                    if (!PT_GUI.backButtonAtSettingScreen.activeSelf)
                    {
                        PT_GUI.backtoHomeFromSettingScreen_WithoutPlayOnce();
                    }

                    else
                    {
                        PT_GUI.backtoHomeFromSettingScreen_WithPlayOnce();
                    }
                }

           else
           if (PauseTime_GUI.CurrentScreenNumber == 4)
           {
               // Screens 4 to 8 each map to a single back method with no extra check.
               PT_GUI.backFromMeScreen();
           }
           else
               if (PauseTime_GUI.CurrentScreenNumber == 5)
               {
                   PT_GUI.backFromShopScreen();
               }
               else
                        if (PauseTime_GUI.CurrentScreenNumber == 6)
                        {
                            PT_GUI.backFromMessionScreen();
                        }
                        else
                            if (PauseTime_GUI.CurrentScreenNumber == 7)
                            {
                                PT_GUI.backFromGameOverScreen();
                            }
                            else
                                if (PauseTime_GUI.CurrentScreenNumber == 8)
                                {
                                    PT_GUI.backFromHelpScreen();
                                }
                
        }
	}
	


	
}
