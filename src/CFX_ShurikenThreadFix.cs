/*
 * Turns off emission on every child particle system in Awake, waits one frame, then turns emission
 * back on and plays them all together.
 */
using System.Collections;
using UnityEngine;

public class CFX_ShurikenThreadFix : MonoBehaviour {

	private ParticleSystem[] systems;
	
	void Awake () {
		systems = GetComponentsInChildren<ParticleSystem>();
		foreach(ParticleSystem ps in systems) {
			ps.enableEmission = false;
		}
		
		StartCoroutine("WaitFrame");
	}
	
	IEnumerator WaitFrame () {
		// Yielding null resumes on the next frame.
		yield return null;
		
		foreach(ParticleSystem ps in systems) {
			ps.enableEmission = true;
			// Passing true also plays each system's children.
			ps.Play(true);
		}
	}
}
