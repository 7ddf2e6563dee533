/*
 * Floating text that rises, fades its alpha from 1 to 0 over a set duration and then deactivates
 * itself for reuse, turning to match the main camera every frame.
 */
using UnityEngine;

[RequireComponent(typeof(TextMesh))]
public class InAppPurchaseIndicatorParticle : MonoBehaviour {
	
	private Vector3   crds_delta;
	private float     alpha;
	private float     life_loss;
	private Camera cam;
	public TextMesh Text3D;

	public Color color = Color.white;
	
	public void setup(
		int points,
		float duration,
		float rise_speed
		){
		(this.GetComponent(typeof(TextMesh)) as TextMesh).text = points.ToString();
		// Alpha lost per second; a duration of 2 gives 0.5, so the fade takes 2 seconds.
		life_loss = 1f/duration;
		crds_delta = new Vector3(0,rise_speed,0);
	}
	
	void OnEnable() {
		alpha = 1;
	}

	void Start () {
		alpha = 1;
		cam = Camera.main;
		
		// Without a setup call it rises 0.5 units per second and fades over 2 seconds.
		if(life_loss == 0){
			crds_delta = new Vector3(0,0.5f,0);
			life_loss = 0.5f;
		}
	}
	
	void Update () {
		
		transform.Translate(crds_delta * Time.deltaTime, Space.World);
		
		alpha -= Time.deltaTime * life_loss;

		renderer.material.color = new Color(color.r, color.g, color.b, alpha);
		
		if(alpha <= 0){
			gameObject.SetActive(false);	
			alpha = 1;
		}
		
		transform.LookAt(cam.transform.position);
		transform.rotation = cam.transform.rotation;	

		// The text is copied from Text3D each frame, replacing the number set in setup.
		GetComponent<TextMesh>().text= Text3D.text;
		
	
	}
}
