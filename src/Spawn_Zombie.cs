/*
 * After a 4–5 s start delay, spawns a random coin prefab at a random x on the spawner's row every
 * 3–7 s, with no score dependence or sound.
 */
using UnityEngine;
using System.Collections;

public class Spawn_Zombie : MonoBehaviour {
	
	public GameObject[] coin;

	public Camera cam;
	private float maxWidth;
	// Use this for initialization
	void Start () {
		if(cam == null){
			cam = Camera.main;
		}
		Vector3 upperCorner = new Vector3(Screen.width, Screen.height, 0.0f);
		Vector3 targetWidth = cam.ScreenToWorldPoint(upperCorner);
		// Example: a corner x of 3.2 yields a spawn range of [-2.2, 2.2].
		maxWidth = targetWidth.x-1.0f;
		StartCoroutine (Spawn());
	}
	IEnumerator Spawn(){
		yield return new WaitForSeconds(Random.Range(4.0f,5.0f));
		while(true){
			int randomIndex = Random.Range(0,coin.Length);
			Vector3 spawnPosition = new Vector3(Random.Range(-maxWidth,maxWidth),transform.position.y,0);
			Quaternion spawnRotation = Quaternion.identity;
			
			Instantiate (coin[randomIndex],spawnPosition,spawnRotation);
			yield return new WaitForSeconds(Random.Range(3.0f,7.0f));
		}
	}
}
