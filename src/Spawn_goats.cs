/*
 * Spawns random coin prefabs with a sound on the spawner's column at a random height. Before each
 * spawn it waits 10–20, 5–9 or 2–5 s, depending on whether the score is below 3200, below 15100,
 * or higher.
 */
using UnityEngine;
using System.Collections;

public class Spawn_goats : MonoBehaviour {
	public ControlPlayer level;
	public AudioClip StartFruit;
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
		// maxHeight is the half-height minus 1 unit, so ghosts stay vertically on screen.
		maxHeight = targetHeight.y-1.0f;
		StartCoroutine (Spawn());
	}
	IEnumerator Spawn(){
		while(true){
			int randomIndex = Random.Range(0,coin.Length);
			// The height is chosen before the wait. If scorelevel crosses a threshold during a
			// wait, the next tier's wait also runs before the spawn.
			Vector3 spawnPosition = new Vector3(transform.position.x,Random.Range(-maxHeight,maxHeight),0);
			Quaternion spawnRotation = Quaternion.identity;
			
			if(level.scorelevel < 3200){
				yield return new WaitForSeconds(Random.Range(10f,20.0f));
			}
			if(level.scorelevel >= 3200 && level.scorelevel < 15100){
				yield return new WaitForSeconds(Random.Range(5.0f,9.0f));
			}
			if(level.scorelevel >= 15100){
				yield return new WaitForSeconds(Random.Range(2.0f,5.0f));
			}
			Instantiate (coin[randomIndex],spawnPosition,spawnRotation);
			AudioSource.PlayClipAtPoint(StartFruit, transform.position);
		}
	}
}
