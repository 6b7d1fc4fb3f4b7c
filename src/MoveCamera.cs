/*
 * Scrolls its object right at 1.9 units per second, or at the player's multiplier-scaled speed
 * when useSpeedMod is set, until x passes distance or the round fails or finishes.
 */
using UnityEngine;

public class MoveCamera : MonoBehaviour {
	private GameTwoManager gameTwoManager;
	public bool useSpeedMod;
	public float speed = 1.5f;
	public float distance = 5;
	// Use this for initialization
	void Start () {
		gameTwoManager = GameObject.Find("GameData").GetComponent<GameTwoManager>();
	}
	
	// Update is called once per frame
	void Update () {
		if(StaticGameData.PlayGame && !gameTwoManager.gamefailed && !gameTwoManager.finished){
			if(gameObject.transform.position.x <= distance){
				if(!useSpeedMod){
					gameObject.transform.position += new Vector3(1.9f * Time.deltaTime, 0, 0);
					
				}else{
					gameObject.transform.position += new Vector3(1.9f * Time.deltaTime * (StaticGameData.speedMultiplyer*0.5f), 0, 0);}
			}
		}
	}
}
