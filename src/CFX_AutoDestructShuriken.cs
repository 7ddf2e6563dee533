/*
 * Checks the required particle system every half second. Once neither it nor its children have
 * live particles, it deactivates or destroys this object.
 */
using System.Collections;
using UnityEngine;

[RequireComponent(typeof(ParticleSystem))]
public class CFX_AutoDestructShuriken : MonoBehaviour {

    public bool OnlyDeactivate;

    /// <summary>
    /// This runs on every enable, so an object reactivated after OnlyDeactivate starts checking
    /// again.
    /// </summary>
    void OnEnable () {
        StartCoroutine("CheckIfAlive");
    }

    IEnumerator CheckIfAlive () {

        while(true) {

            yield return new WaitForSeconds(0.5f);
            if (!particleSystem.IsAlive(true))
            {
                if (OnlyDeactivate) {
                    gameObject.SetActive(false);
                } else {
                    GameObject.Destroy(gameObject);
                }

                // Leaving the loop ends the coroutine after that single deactivate or destroy.
                break;
            }
        }
	}
}
