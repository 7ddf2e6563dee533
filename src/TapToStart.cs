/*
 * Sets up the start screen and switches to gameplay on a tap. Start plays the aroundBull
 * animation, stops the player, bull and follow scripts, and fixes the camera and bull in a preset
 * pose. TapToStartMetod moves the camera and bull to gameplay positions and fires the particle
 * burst for one second. It then re-enables the gameplay scripts and disables itself.
 */
using UnityEngine;

public class TapToStart : MonoBehaviour {
	public TextMesh coinCounterText;
	public Animation animOfPlayer;
	public PlayerMove_V_2 PLMoveScript;
	public MonoBehaviour SMFOLLOEW;
	public BullBehaviours BB;
	public CameraLookAtPlayer lookPlayre;
	public Transform main_CameraRotation;
	public GameObject goScarySet;
	public ParticleEmitter P1;
	public Transform cam;
	public Transform SecCameraAtGamePlayScreenPosition;
	public Transform bull;
	public AudioSource FootAudio;
	public Transform NurbCirclePos;
	public GameOverPlayerAnimation gameOverAnimationScript;



	// Use this for initialization
	void Start () {

		animOfPlayer.Play("aroundBull");
		PLMoveScript.CancelInvoke();
		BB.enabled = false;
		BB.CancelInvoke();
		SMFOLLOEW.enabled = false;

		main_CameraRotation.position = new Vector3(-0.09534736f, 0.9897064f, 73.19328f);
		main_CameraRotation.eulerAngles = new Vector3(14.76031f, 180f, 0f);

		bull.localPosition = new Vector3(0.02309509f, -0.04367506f, 0.8047485f);
		bull.localEulerAngles = new Vector3(0, 34.17273f, 0);

		coinCounterText.text = "0";
		P1.emit = false;

		gameOverAnimationScript.enabled = false;

	}

	public void TapToStartMetod () {
		FootAudio.mute = false;

		P1.emit = true;
		Invoke("setofFireWorkParticle",1.0f);

		cam.position = SecCameraAtGamePlayScreenPosition.position;
		bull.eulerAngles = new Vector3 (0,180,0);
		// Shifts the bull 6 units along z and 0.05 down from wherever it stands when tapped.
		bull.position = new Vector3(bull.position.x,bull.position.y-0.05f,bull.position.z+6f);
		main_CameraRotation.eulerAngles = new Vector3(14.76031f, 180f, 0f);

		PLMoveScript.enabled = true;;
		PLMoveScript.StartGame();
		SMFOLLOEW.enabled = true;
		BB.enabled=true;
		lookPlayre.enabled=false;
		goScarySet.SetActive(false);

		enabled=false;

	}

	void setofFireWorkParticle(){
		P1.emit=false;
	}

}
