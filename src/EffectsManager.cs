/*
 * Keeps the runner's effect objects. Start pre-builds copies of six kinds (coins, picked coins,
 * crashes, lane switches, jump starts and vanishing lane objects) into stacks. PlayFX hands these
 * copies out, and StoreEffects takes them back when Animation_FX ends them. The other effects are
 * single scene objects that PlayUniqueFX moves and shows. Awake publishes the static instance so
 * Animation_FX can reach the manager, but PlayFX and StoreEffects need Start to have filled the
 * stacks first. Every effect finishes hidden under the object tagged EffectsPool.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class EffectsManager : MonoBehaviour
{
	/// <summary>
	/// Set in Awake; if more than one manager wakes, the last one wins.
	/// </summary>
	public static EffectsManager instance;

	/// <summary>
	/// Found by tag in Start; it is the parent of every idle effect object.
	/// </summary>
	[HideInInspector]
	public GameObject effectsPool;

	[HideInInspector]
	public enum EffectType{Default, 
							Coin, CoinPicked, 
							PUP_Invincibility, PUP_CoinMagnet, 
							Barrier, Charging,
							JumpStart, JumpLand,
							Collide, DiveLand, Duck, DiveDown, SwitchLane, AscendLevel, TeleportPlayerDisappear, TeleportPlayerAppear, LaneObjectDisappear
	};
	[HideInInspector]
	public EffectType effect;

	//Begin Inspector Variables
	//Items being picked up
	public GameObject FX_RegularCoin;
	/// <summary>
	/// Number of copies built in Start; zero leaves that pool empty, so PlayFX never shows that
	/// effect.
	/// </summary>
	public int FX_RegularCoin_max;
	public GameObject FX_RegularCoinPicked;
	public int FX_RegularCoinPicked_max;

	//Obstacle crashes
	public GameObject FX_Collide;
	public int FX_Collide_max;
	public GameObject FX_SwitchLane;
	public int FX_SwitchLane_max;
	public GameObject FX_JumpStart;
	public int FX_JumpStart_max;
	public GameObject FX_LaneObjectDisappear;
	public int FX_LaneObjectDisappear_max;

	//Ongoing PowerUps
	public GameObject FX_Invincibility;
	public GameObject FX_CoinMagnet;
	public GameObject FX_Barrier;
	public GameObject FX_Charging;

	//Jump Action
	public GameObject FX_JumpLand;
	public GameObject FX_DiveLand;
	public GameObject FX_Duck;
	public GameObject FX_DiveDown;
	//End Inspector Variables

	//Storage
	private Stack <GameObject> regularCoins;
	/// <summary>
	/// Each of these stacks holds the idle copies of one pooled type: PlayFX pops a copy and
	/// StoreEffects pushes it back, so a copy in use sits in no stack.
	/// </summary>
	private Stack <GameObject> regularCoinsPicked;
	private Stack <GameObject> collide;
	private Stack <GameObject> switchLane;
	private Stack <GameObject> jumpStart;
	private Stack <GameObject> laneObjectDisappear;

	//Other object effects
	public GameObject FX_AscendLevel;
	public GameObject FX_TeleportPlayerDisappear;
	public GameObject FX_TeleportPlayerAppear;

	void Awake()
	{
		instance = this;
	}

	void Start()
	{
		//Set pool
		effectsPool=GameObject.FindGameObjectWithTag ("EffectsPool");

		//FX List creation
		regularCoins = new Stack<GameObject>();
		// Start must find the object tagged EffectsPool, because every copy is parented under it.
		// Copies start inactive, so with FX_RegularCoin_max = 5 the stack holds 5 and a sixth coin
		// effect shown at the same moment is skipped.
		for(int i=0;i<FX_RegularCoin_max; i++)
		{
			GameObject obj=(GameObject) Instantiate (FX_RegularCoin);
			obj.SetActive(false);
			regularCoins.Push (obj);
			obj.transform.parent=effectsPool.transform;
		}

		regularCoinsPicked = new Stack<GameObject>();
		for(int i=0;i<FX_RegularCoinPicked_max; i++)
		{
			GameObject obj=(GameObject) Instantiate (FX_RegularCoinPicked);
			obj.SetActive(false);
			regularCoinsPicked.Push (obj);
			obj.transform.parent=effectsPool.transform;
		}

		collide = new Stack<GameObject>();
		for(int i=0;i<FX_Collide_max; i++)
		{
			GameObject obj=(GameObject) Instantiate (FX_Collide);
			obj.SetActive(false);
			collide.Push (obj);
			obj.transform.parent=effectsPool.transform;
		}

		switchLane = new Stack<GameObject>();
		for(int i=0;i<FX_SwitchLane_max; i++)
		{
			GameObject obj=(GameObject) Instantiate (FX_SwitchLane);
			obj.SetActive(false);
			switchLane.Push (obj);
			obj.transform.parent=effectsPool.transform;
		}

		jumpStart = new Stack<GameObject>();
		for(int i=0;i<FX_JumpStart_max; i++)
		{
			GameObject obj=(GameObject) Instantiate (FX_JumpStart);
			obj.SetActive(false);
			jumpStart.Push (obj);
			obj.transform.parent=effectsPool.transform;
		}

		laneObjectDisappear = new Stack<GameObject>();
		for(int i=0;i<FX_LaneObjectDisappear_max; i++)
		{
			GameObject obj=(GameObject) Instantiate (FX_LaneObjectDisappear);
			obj.SetActive(false);
			laneObjectDisappear.Push (obj);
			obj.transform.parent=effectsPool.transform;
		}

		//Deactivate original prefab copies
		FX_RegularCoin.SetActive(false);
		FX_RegularCoinPicked.SetActive(false);
		FX_Collide.SetActive(false);
		FX_SwitchLane.SetActive(false);
		FX_JumpStart.SetActive(false);
		FX_LaneObjectDisappear.SetActive(false);

		// The unique effects are the very objects that PlayUniqueFX shows, so they must start
		// hidden.
		FX_Invincibility.SetActive(false);
		FX_CoinMagnet.SetActive(false);
		FX_Barrier.SetActive(false);
		FX_Charging.SetActive(false);

		FX_JumpLand.SetActive(false);
		FX_DiveLand.SetActive(false);
		FX_Duck.SetActive(false);
		FX_DiveDown.SetActive(false);

		FX_AscendLevel.SetActive(false);
		FX_TeleportPlayerDisappear.SetActive(false);
		FX_TeleportPlayerAppear.SetActive(false);
	}
	
	void Update ()
	{
	
	}

	/// <summary>
	/// Only one object exists for each unique type, so a second call moves the object already
	/// showing to the new place.
	/// </summary>
	public void PlayUniqueFX(Transform effectTransform, EffectType type, Vector3 offset, bool makeChildren)
	{
		GameObject usefulEffect=null;
		// Types outside this switch, such as the pooled ones, leave usefulEffect null and the call
		// does nothing.
		switch(type)
		{
		//PowerUp EFX
		case EffectType.PUP_Invincibility:
			usefulEffect=FX_Invincibility;
			break;
		case EffectType.PUP_CoinMagnet:
			usefulEffect=FX_CoinMagnet;
			break;
		case EffectType.Barrier:
			usefulEffect=FX_Barrier;
			break;
		case EffectType.Charging:
			usefulEffect=FX_Charging;
			break;
		//Jump EFX
		case EffectType.JumpLand:
			usefulEffect=FX_JumpLand;
			break;
		case EffectType.DiveLand:
			usefulEffect=FX_DiveLand;
			break;
		case EffectType.Duck:
			usefulEffect=FX_Duck;
			break;
		case EffectType.DiveDown:
			usefulEffect=FX_DiveDown;
			break;
		//Other object EFX
		case EffectType.AscendLevel:
			usefulEffect=FX_AscendLevel;
			break;
		case EffectType.TeleportPlayerDisappear:
			usefulEffect=FX_TeleportPlayerDisappear;
			break;
		case EffectType.TeleportPlayerAppear:
			usefulEffect=FX_TeleportPlayerAppear;
			break;
		}

		if(usefulEffect!=null)
		{
			// With makeChildren the effect follows effectTransform at local offset; otherwise it
			// is placed once at the world position and offset is not used.
			if(makeChildren)
			{
				usefulEffect.transform.parent=effectTransform;
				usefulEffect.transform.localPosition = offset;
			}
			else
			{
				usefulEffect.transform.position=effectTransform.position;
			}

			usefulEffect.SetActive(true);
			usefulEffect.GetComponent<Animation_FX>().PlayEffects();
		}
	}

	//Stop an effect prematurely
	public void StopUniqueFX(EffectType type)
	{
		// Only the four power-up effects can be stopped here; EndEffects hides them and parents
		// them back under the pool.
		GameObject usefulEffect=null;

		switch(type)
		{
		case EffectType.PUP_Invincibility:
			usefulEffect=FX_Invincibility;
			break;
		case EffectType.PUP_CoinMagnet:
			usefulEffect=FX_CoinMagnet;
			break;
		case EffectType.Barrier:
			usefulEffect=FX_Barrier;
			break;
		case EffectType.Charging:
			usefulEffect=FX_Charging;
			break;
		}

		if(usefulEffect!=null)
			usefulEffect.GetComponent<Animation_FX>().EndEffects();
	}
	
	/// <summary>
	/// Pops an idle copy for the pooled types. If the stack is empty the effect is dropped rather
	/// than built, and any other type leaves effectObj null, so nothing happens.
	/// </summary>
	public void PlayFX(Transform effectTransform, EffectType type, Vector3 offset, bool makeChildren)
	{
		//get new obj
		GameObject effectObj=null;

		switch(type)
		{
		case EffectType.Coin:
			if(regularCoins.Count>0)
				effectObj=regularCoins.Pop();
			else
				return;
			break;
		case EffectType.CoinPicked:
			if(regularCoinsPicked.Count>0)
				effectObj=regularCoinsPicked.Pop();
			else
				return;
			break;
		case EffectType.Collide:
			if(collide.Count>0)
				effectObj=collide.Pop();
			else
				return;
			break;
		case EffectType.SwitchLane:
			if(switchLane.Count>0)
				effectObj=switchLane.Pop();
			else
				return;
			break;
		case EffectType.JumpStart:
			if(jumpStart.Count>0)
				effectObj=jumpStart.Pop();
			else
				return;
			break;
		case EffectType.LaneObjectDisappear:
			if(laneObjectDisappear.Count>0)
				effectObj=laneObjectDisappear.Pop();
			else
				return;
			break;
		}

		if(effectObj != null)
		{
			//if child
			if(makeChildren)
			{
				effectObj.transform.parent=effectTransform;
				effectObj.transform.localPosition=offset;
			}
			else
			{
				effectObj.transform.position=effectTransform.position;
			}

			// A copy goes back to its stack only if its Animation_FX has multiple set, because
			// EndEffects is the only caller of StoreEffects.
			effectObj.SetActive(true);
			effectObj.GetComponent<Animation_FX>().PlayEffects();
		}
	}

	/// <summary>
	/// Called from EndEffects with the object's own type; EndEffects also sets the object's parent
	/// and active state, and types that are not pooled are ignored here.
	/// </summary>
	public void StoreEffects(GameObject effects, EffectType type)
	{
		switch(type)
		{
		case EffectType.Coin:
			regularCoins.Push(effects);
			break;
		case EffectType.CoinPicked:
			regularCoinsPicked.Push(effects);
			break;
		case EffectType.Collide:
			collide.Push(effects);
			break;
		case EffectType.SwitchLane:
			switchLane.Push(effects);
			break;
		case EffectType.JumpStart:
			jumpStart.Push(effects);
			break;
		case EffectType.LaneObjectDisappear:
			laneObjectDisappear.Push(effects);
			break;
		}
	}
}
