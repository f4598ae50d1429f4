/*
 * After a fixed 3 s delay, spawns random coin prefabs without sound on the spawner's column at a
 * random height, each after a score-dependent wait.
 */
using UnityEngine;
using System.Collections;

public class Spawn_wicth : MonoBehaviour {
	public ControlPlayer level;
	public GameObject[] coin;
	
	public Camera cam;
	private float maxHeight;
	// Use this for initialization
	void Start () {
		if(cam == null){
			cam = Camera.main;
		}
		Vector3 upperCorner = new Vector3(Screen.width, Screen.height, 0.0f);
		Vector3 targetHeight = cam.ScreenToWorldPoint(upperCorner);
		// Example: a corner y of 3.0 gives a maxHeight of 2.0 and spawn heights in [-2, 2].
		maxHeight = targetHeight.y-1.0f;
		StartCoroutine (Spawn());
	}
	IEnumerator Spawn(){
		yield return new WaitForSeconds(3.0f);
		while(true){
			int randomIndex = Random.Range(0,coin.Length);
			Vector3 spawnPosition = new Vector3(transform.position.x,Random.Range(-maxHeight,maxHeight),0);
			Quaternion spawnRotation = Quaternion.identity;
			
			// Below 800 points the wait is 100–103 s; from 800 it is 10–80 s, and from 8300 it is
			// 10–40 s.
			if(level.scorelevel < 800){
				yield return new WaitForSeconds(Random.Range(100.0f,103.0f));
			}
			if(level.scorelevel >= 800 && level.scorelevel < 8300){
				yield return new WaitForSeconds(Random.Range(10.0f,80.0f));
			}
			if(level.scorelevel >= 8300){
				yield return new WaitForSeconds(Random.Range(10.0f,40.0f));
			}
			Instantiate (coin[randomIndex],spawnPosition,spawnRotation);
		}
	}
}
