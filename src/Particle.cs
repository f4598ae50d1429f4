using UnityEngine;

public class Particle : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Draws these particles on the pumpkin sorting layer, so they sort with pumpkin sprites.
		particleSystem.renderer.sortingLayerName = "pumpkin";
	}
	// Update is called once per frame
	void Update () {
	
	}
}
