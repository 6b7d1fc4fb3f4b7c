/*
 * On Player entry, opens plank slot boxNumber, unless another slot is still pending.
 */
using UnityEngine;

public class PlankPlaceTrigger : MonoBehaviour {
	public int boxNumber;
	void OnTriggerEnter2D(Collider2D collision){
		if(collision.gameObject.name == "Player" && GameObject.Find("GameData").GetComponent<GameTwoManager>().placePlankNumber < 0){
			GameObject.Find("GameData").GetComponent<GameTwoManager>().placePlankNumber = boxNumber;
		}
	}
}
