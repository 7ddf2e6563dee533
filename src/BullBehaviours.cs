/*
 * The bull chasing the player; the player and the start screen switch it on and off.
 */
using UnityEngine;

public class BullBehaviours : MonoBehaviour {
}
