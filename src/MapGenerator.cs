/*
 * Recycles a fixed ring of map segments. Each call to generateNextMepAtEndOfAllMap moves the
 * segment numbered by the static mapCountno along negative z by 100 units per segment and advances
 * mapCountno with wrap-around. It then starts the coin coroutine that matches the segment it
 * moved. Each coin coroutine waits 0.09 seconds, re-activates one coin from its list and restarts
 * itself until the shared index reaches the list length. Start must run first so that mapCountno
 * is 1 before any move.
 */
using UnityEngine;

using System.Collections;
using System.Collections.Generic;

public class MapGenerator : MonoBehaviour {

	/// <summary>
	/// Static 1-based number of the segment to move next, shared by every MapGenerator, running
	/// from 1 to myList.Count.
	/// </summary>
	public static int mapCountno;
	/// <summary>
	/// Segments in ring order, with segment n at index n-1. Its Count sets both the wrap point of
	/// mapCountno and the distance of each jump.
	/// </summary>
	public  List<GameObject> myList = new List<GameObject>();

	/// <summary>
	/// Scratch copy of a position: Transform.position returns a Vector3 value, so it is changed
	/// here and then written back whole.
	/// </summary>
	Vector3 tempPosition; 

	/// <summary>
	/// Coin list k belongs to segment k, and only lists 1 to 14 have a case in the switch below.
	/// </summary>
	public List<GameObject> Coin_List_map1 = new List<GameObject>();
	public List<GameObject> Coin_List_map2 = new List<GameObject>();
	public List<GameObject> Coin_List_map3 = new List<GameObject>();
	public List<GameObject> Coin_List_map4 = new List<GameObject>();
	public List<GameObject> Coin_List_map5 = new List<GameObject>();
	public List<GameObject> Coin_List_map6 = new List<GameObject>();
	public List<GameObject> Coin_List_map7 = new List<GameObject>();
	public List<GameObject> Coin_List_map8 = new List<GameObject>();
	public List<GameObject> Coin_List_map9 = new List<GameObject>();
	public List<GameObject> Coin_List_map10 = new List<GameObject>();
	public List<GameObject> Coin_List_map11 = new List<GameObject>();
	public List<GameObject> Coin_List_map12 = new List<GameObject>();
	public List<GameObject> Coin_List_map13 = new List<GameObject>();
	public List<GameObject> Coin_List_map14 = new List<GameObject>();


	/// <summary>
	/// Number of the segment moved by the latest call, kept because mapCountno has already advanced
	/// by the time the switch runs.
	/// </summary>
	int TempMepNo ;
	// Use this for initialization
	void Start () 
	{
		mapCountno = 1;
		CounterOfCoinsTobeActicvate = 0;
		leanthOfCurrentCoinList = 0;
	}

	public void generateNextMepAtEndOfAllMap()
	{
		// Example: with 14 segments at z = 0, -100, ..., -1300, segment 1 moves from 0 to 0 - 1400
		// = -1400, directly past segment 14, so the list order stays a ring.
		tempPosition = myList[mapCountno -1].transform.position;
		tempPosition.z =tempPosition.z +( -100 * myList.Count);
		myList[mapCountno -1].transform.position = tempPosition;
		TempMepNo = mapCountno;
		// Wrap-around: after the last segment moves, numbering goes back to 1, for example 14
		// becomes 1 when there are 14 segments.
		if (mapCountno == myList.Count)
		{
			mapCountno = 1;

		}
		else
		{
			mapCountno++;
		}
		
		// Cases exist only for 1 to 14, so with more segments the extra numbers re-enable no
		// coins. Every case loads its list's length and resets the shared index to 0 before
		// starting its chain, so the chain still running from the segment before is ended first.
		StopAllCoroutines();
		switch (TempMepNo) 
		{
		case 1:
		{
			leanthOfCurrentCoinList = Coin_List_map1.Count;
			CounterOfCoinsTobeActicvate = 0;
			StartCoroutine(CoinActivationOfmap1());
			break;
		} 
		case 2:
		{
			leanthOfCurrentCoinList = Coin_List_map2.Count;
			CounterOfCoinsTobeActicvate = 0;
			StartCoroutine(CoinActivationOfmap2());
			break;
		}
		case 3:
		{
			leanthOfCurrentCoinList = Coin_List_map3.Count;
			CounterOfCoinsTobeActicvate = 0;
			StartCoroutine(CoinActivationOfmap3());
			break;
		}
		case 4:
		{
			leanthOfCurrentCoinList = Coin_List_map4.Count;
			CounterOfCoinsTobeActicvate = 0;
			StartCoroutine(CoinActivationOfmap4());
			break;
		}
		case 5:
		{
			leanthOfCurrentCoinList = Coin_List_map5.Count;
			CounterOfCoinsTobeActicvate = 0;
			StartCoroutine(CoinActivationOfmap5());
			break;
		}
		case 6:
		{
			leanthOfCurrentCoinList = Coin_List_map6.Count;
			CounterOfCoinsTobeActicvate = 0;
			StartCoroutine(CoinActivationOfmap6());
			break;
		}
		case 7:
		{
			leanthOfCurrentCoinList = Coin_List_map7.Count;
			CounterOfCoinsTobeActicvate = 0;
			StartCoroutine(CoinActivationOfmap7());
			break;
		}
		case 8:
		{
			leanthOfCurrentCoinList = Coin_List_map8.Count;
			CounterOfCoinsTobeActicvate = 0;
			StartCoroutine(CoinActivationOfmap8());
			break;
		}
		case 9:
		{
			leanthOfCurrentCoinList = Coin_List_map9.Count;
			CounterOfCoinsTobeActicvate = 0;
			StartCoroutine(CoinActivationOfmap9());
			break;
		}
		case 10:
		{
			leanthOfCurrentCoinList = Coin_List_map10.Count;
			CounterOfCoinsTobeActicvate = 0;
			StartCoroutine(CoinActivationOfmap10());
			break;
		}
		case 11:
		{
			leanthOfCurrentCoinList = Coin_List_map11.Count;
			CounterOfCoinsTobeActicvate = 0;
			StartCoroutine(CoinActivationOfmap11());
			break;
		}
		case 12:
		{
			leanthOfCurrentCoinList = Coin_List_map12.Count;
			CounterOfCoinsTobeActicvate = 0;
			StartCoroutine(CoinActivationOfmap12());
			break;
		}
		case 13:
		{
			leanthOfCurrentCoinList = Coin_List_map13.Count;
			CounterOfCoinsTobeActicvate = 0;
			StartCoroutine(CoinActivationOfmap13());
			break;
		}
		case 14:
		{
			leanthOfCurrentCoinList = Coin_List_map14.Count;
			CounterOfCoinsTobeActicvate = 0;
			StartCoroutine(CoinActivationOfmap14());
			break;
		}
		}
	}
	
	
	/// <summary>
	/// Shared by all fourteen chains: the next coin index and the length it stops at. Only one
	/// chain runs at a time, and each call to generateNextMepAtEndOfAllMap overwrites both values.
	/// </summary>
	int CounterOfCoinsTobeActicvate ;
	int leanthOfCurrentCoinList ;
	IEnumerator CoinActivationOfmap1()
	{
		
		// Each link waits before acting, so coins appear one every 0.09 s. Twenty coins take about
		// 1.8 s, and an empty list ends the chain after a single wait.
		yield return new WaitForSeconds(0.09f);
		
		if (CounterOfCoinsTobeActicvate < leanthOfCurrentCoinList)
		{
			// A coin that is already active is skipped but still counted, so the index always
			// moves forward by one per link.
			if(!(Coin_List_map1[CounterOfCoinsTobeActicvate].active))
			{
				Coin_List_map1[CounterOfCoinsTobeActicvate].SetActive(true);
			}
			CounterOfCoinsTobeActicvate ++;
			
			// The chain continues by starting a fresh coroutine for the next coin rather than
			// looping, and it stops once the index equals the length.
			StartCoroutine( CoinActivationOfmap1());
		}
		
	}
	IEnumerator CoinActivationOfmap2()
	{
		
		yield return new WaitForSeconds(0.09f);
		
		if (CounterOfCoinsTobeActicvate < leanthOfCurrentCoinList)
		{
			if(!(Coin_List_map2[CounterOfCoinsTobeActicvate].active))
			{
				Coin_List_map2[CounterOfCoinsTobeActicvate].SetActive(true);
			}
			CounterOfCoinsTobeActicvate ++;
			
			StartCoroutine( CoinActivationOfmap2());
		}
		
	}
	IEnumerator CoinActivationOfmap3()
	{
		
		yield return new WaitForSeconds(0.09f);
		
		if (CounterOfCoinsTobeActicvate < leanthOfCurrentCoinList)
		{
			if(!(Coin_List_map3[CounterOfCoinsTobeActicvate].active))
			{
				Coin_List_map3[CounterOfCoinsTobeActicvate].SetActive(true);
			}
			CounterOfCoinsTobeActicvate ++;
			
			StartCoroutine( CoinActivationOfmap3());
		}
		
	}
	IEnumerator CoinActivationOfmap4()
	{
		
		yield return new WaitForSeconds(0.09f);
		
		if (CounterOfCoinsTobeActicvate < leanthOfCurrentCoinList)
		{
			if(!(Coin_List_map4[CounterOfCoinsTobeActicvate].active))
			{
				Coin_List_map4[CounterOfCoinsTobeActicvate].SetActive(true);
			}
			CounterOfCoinsTobeActicvate ++;
			
			StartCoroutine( CoinActivationOfmap4());
		}
		
	}
	/// <summary>
	/// Same chain as for map 1, reading Coin_List_map5 with the shared index and length.
	/// </summary>
	IEnumerator CoinActivationOfmap5()
	{
		
		yield return new WaitForSeconds(0.09f);
		
		if (CounterOfCoinsTobeActicvate < leanthOfCurrentCoinList)
		{
			if(!(Coin_List_map5[CounterOfCoinsTobeActicvate].active))
			{
				Coin_List_map5[CounterOfCoinsTobeActicvate].SetActive(true);
			}
			CounterOfCoinsTobeActicvate ++;
			
			StartCoroutine( CoinActivationOfmap5());
		}
		
	}
	IEnumerator CoinActivationOfmap6()
	{
		
		yield return new WaitForSeconds(0.09f);
		
		if (CounterOfCoinsTobeActicvate < leanthOfCurrentCoinList)
		{
			if(!(Coin_List_map6[CounterOfCoinsTobeActicvate].active))
			{
				Coin_List_map6[CounterOfCoinsTobeActicvate].SetActive(true);
			}
			CounterOfCoinsTobeActicvate ++;
			
			StartCoroutine( CoinActivationOfmap6());
		}
		
	}
	IEnumerator CoinActivationOfmap7()
	{
		
		yield return new WaitForSeconds(0.09f);
		
		if (CounterOfCoinsTobeActicvate < leanthOfCurrentCoinList)
		{
			if(!(Coin_List_map7[CounterOfCoinsTobeActicvate].active))
			{
				Coin_List_map7[CounterOfCoinsTobeActicvate].SetActive(true);
			}
			CounterOfCoinsTobeActicvate ++;
			
			StartCoroutine( CoinActivationOfmap7());
		}
		
	}
	IEnumerator CoinActivationOfmap8()
	{
		
		yield return new WaitForSeconds(0.09f);
		
		if (CounterOfCoinsTobeActicvate < leanthOfCurrentCoinList)
		{
			if(!(Coin_List_map8[CounterOfCoinsTobeActicvate].active))
			{
				Coin_List_map8[CounterOfCoinsTobeActicvate].SetActive(true);
			}
			CounterOfCoinsTobeActicvate ++;
			
			StartCoroutine( CoinActivationOfmap8());
		}
		
	}
	IEnumerator CoinActivationOfmap9()
	{
		
		yield return new WaitForSeconds(0.09f);
		
		if (CounterOfCoinsTobeActicvate < leanthOfCurrentCoinList)
		{
			if(!(Coin_List_map9[CounterOfCoinsTobeActicvate].active))
			{
				Coin_List_map9[CounterOfCoinsTobeActicvate].SetActive(true);
			}
			CounterOfCoinsTobeActicvate ++;
			
			StartCoroutine( CoinActivationOfmap9());
		}
		
	}
	IEnumerator CoinActivationOfmap10()
	{
		
		yield return new WaitForSeconds(0.09f);
		
		if (CounterOfCoinsTobeActicvate < leanthOfCurrentCoinList)
		{
			if(!(Coin_List_map10[CounterOfCoinsTobeActicvate].active))
			{
				Coin_List_map10[CounterOfCoinsTobeActicvate].SetActive(true);
			}
			CounterOfCoinsTobeActicvate ++;
			
			StartCoroutine( CoinActivationOfmap10());
		}
		
	}
	IEnumerator CoinActivationOfmap11()
	{
		
		yield return new WaitForSeconds(0.09f);
		
		if (CounterOfCoinsTobeActicvate < leanthOfCurrentCoinList)
		{
			if(!(Coin_List_map11[CounterOfCoinsTobeActicvate].active))
			{
				Coin_List_map11[CounterOfCoinsTobeActicvate].SetActive(true);
			}
			CounterOfCoinsTobeActicvate ++;
			
			StartCoroutine( CoinActivationOfmap11());
		}
		
	}
	IEnumerator CoinActivationOfmap12()
	{
		
		yield return new WaitForSeconds(0.09f);
		
		if (CounterOfCoinsTobeActicvate < leanthOfCurrentCoinList)
		{
			if(!(Coin_List_map12[CounterOfCoinsTobeActicvate].active))
			{
				Coin_List_map12[CounterOfCoinsTobeActicvate].SetActive(true);
			}
			CounterOfCoinsTobeActicvate ++;
			
			StartCoroutine( CoinActivationOfmap12());
		}
		
	}
	IEnumerator CoinActivationOfmap13()
	{
		
		yield return new WaitForSeconds(0.09f);
		
		if (CounterOfCoinsTobeActicvate < leanthOfCurrentCoinList)
		{
			if(!(Coin_List_map13[CounterOfCoinsTobeActicvate].active))
			{
				Coin_List_map13[CounterOfCoinsTobeActicvate].SetActive(true);
			}
			CounterOfCoinsTobeActicvate ++;
			
			StartCoroutine( CoinActivationOfmap13());
		}
		
	}
	/// <summary>
	/// Last chain, for segment 14; it stops at the length that case 14 loaded.
	/// </summary>
	IEnumerator CoinActivationOfmap14()
	{
		
		yield return new WaitForSeconds(0.09f);
		
		if (CounterOfCoinsTobeActicvate < leanthOfCurrentCoinList)
		{
			if(!(Coin_List_map14[CounterOfCoinsTobeActicvate].active))
			{
				Coin_List_map14[CounterOfCoinsTobeActicvate].SetActive(true);
			}
			CounterOfCoinsTobeActicvate ++;
			
			StartCoroutine( CoinActivationOfmap14());
		}
		
	}
}
