/*
 * Tests the preference store in two runs. With Fetch off it sets a string, an int and a float and
 * calls Save. With Fetch on it reads the same keys and prints each value, or a tampered message
 * when the getter returns false. Keys and types must match between the two runs.
 */
using UnityEngine;

public class Test : MonoBehaviour
{
	/// <summary>
	/// Picks the read run instead of the write run.
	/// </summary>
	public bool Fetch;
	string outData;

	void Start ()
	{
		Prefs.Init ();

        Prefs.Init();

        if (!Fetch)
        {
            Prefs.SetString("StringKey", "In the end");
            Prefs.SetInt("IntKey", 534);
            Prefs.SetFloat("FloatKey", 14.678f);

            Prefs.Save();
        }
        else
        {
            string ret;
            // Each getter reports success with its bool result, and the out value is printed only
            // when that result is true.
            if (Prefs.GetString("StringKey", out ret))
            {
                print("String : " + ret);
            }
            else
            {
                print("String Tampered");
            }
            int retInt;
            if (Prefs.GetInt("IntKey", out retInt))
            {
                print("Int : " + retInt);
            }
            else
            {
                print("Int Tampered");
            }
            float retFloat;
            if (Prefs.GetFloat("FloatKey", out retFloat))
            {
                print("Float : " + retFloat);
            }
            else
            {
                print("Float Tampered");
            }
        }
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}

	void OnGUI () {
		// Draws outData across the whole screen on every GUI pass.
		GUI.Label (new Rect (0f, 0f, Screen.width, Screen.height), outData);
	}
}
