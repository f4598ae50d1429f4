/*
 * Spawns random coin prefabs with a sound at a random x on the spawner's row, waiting first in
 * each loop. The wait shortens from 4–5 s to 2–3 s at 4600 points, and to 1–3 s at 15100.
 */
using UnityEngine;
using System.Collections;

public class Spawn_Panpkin : MonoBehaviour {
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
		// The range stays one unit in from the corner's world x; a corner at 3.2 gives spawns in
		// [-2.2, 2.2].
		maxWidth = targetWidth.x-1.0f;
		StartCoroutine (Spawn());
	}
	IEnumerator Spawn(){
		while(true){
			int randomIndex = Random.Range(0,coin.Length);
			Vector3 spawnPosition = new Vector3(Random.Range(-maxWidth,maxWidth),transform.position.y,0);
			Quaternion spawnRotation = Quaternion.identity;
			if(level.scorelevel < 4600){
				yield return new WaitForSeconds(Random.Range(4.0f,5.0f));
			}
			if(level.scorelevel >= 4600 && level.scorelevel < 15100){
				yield return new WaitForSeconds(Random.Range(2.0f,3.0f));
			}
			if(level.scorelevel >= 15100){
				yield return new WaitForSeconds(Random.Range(1.0f,3.0f));
			}
			Instantiate (coin[randomIndex],spawnPosition,spawnRotation);
			AudioSource.PlayClipAtPoint(StartFruit, transform.position);
		}
	}
}
