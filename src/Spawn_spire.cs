/*
 * After a fixed 3 s delay, repeatedly waits a score-dependent time and then spawns a random coin
 * prefab with a sound at a random x on the spawner's row.
 */
using UnityEngine;
using System.Collections;

public class Spawn_spire : MonoBehaviour {
	public ControlPlayer level;
	public AudioClip StartFruit;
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
		maxWidth = targetWidth.x-1.0f;
		StartCoroutine (Spawn());
	}
	IEnumerator Spawn(){
		yield return new WaitForSeconds(3.0f);
		while(true){
			int randomIndex = Random.Range(0,coin.Length);
			Vector3 spawnPosition = new Vector3(Random.Range(-maxWidth,maxWidth),transform.position.y,0);
			Quaternion spawnRotation = Quaternion.identity;

			// Below 1900 points the wait is 100–103 s; from 1900 it is 5–9 s, and from 8300 it is
			// 2–5 s. The tiers are checked in turn, so crossing one mid-wait adds the next wait
			// too.
			if(level.scorelevel < 1900){
				yield return new WaitForSeconds(Random.Range(100.0f,103.0f));
			}
			if(level.scorelevel >= 1900 && level.scorelevel < 8300){
				yield return new WaitForSeconds(Random.Range(5.0f,9.0f));
			}
			if(level.scorelevel >= 8300){
				yield return new WaitForSeconds(Random.Range(2.0f,5.0f));
			}
			Instantiate (coin[randomIndex],spawnPosition,spawnRotation);
			AudioSource.PlayClipAtPoint(StartFruit, transform.position);
		}
	}
}
