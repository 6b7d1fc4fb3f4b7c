/*
 * Keeps this component's GameObject alive across scene loads once Start runs.
 */
using UnityEngine;

public class DontDistoryOnLoad : MonoBehaviour {
	
	
	void Start()
	{
		DontDestroyOnLoad(this);
	}
}
