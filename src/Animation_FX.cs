/*
 * Ends a pooled or one-off effect on a timer: PlayEffects schedules EndEffects, which returns
 * pooled copies to EffectsManager and then hides the object and parents it under the pool.
 */
using UnityEngine;

public class Animation_FX : MonoBehaviour{
	
	public float playTime;
	public bool multiple=false;
	public bool permanent=false;
	public EffectsManager.EffectType type;

	void Start()
	{

	}
	
	public void PlayEffects()
	{
		CancelInvoke("EndEffects");
		//play effect if it's temporary
		if(!permanent)
			Invoke("EndEffects", playTime);
	}
	
	public void PlayEffects(float duration)
	{
		CancelInvoke("EndEffects");
		//play effect if it's temporary
		if(!permanent)
			Invoke("EndEffects", duration);
	}
	
	/// <summary>
	/// StopUniqueFX also calls this directly to end a running or permanent effect early.
	/// </summary>
	public void EndEffects()
	{
		//if multiple-use FX, save for later
		if(multiple)
			EffectsManager.instance.StoreEffects(gameObject, type);

		//deactivate and place under pool
		gameObject.SetActive(false);
		transform.parent=EffectsManager.instance.effectsPool.transform;
	}
}
