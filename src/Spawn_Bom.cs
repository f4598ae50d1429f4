/*
 * Waits a score-dependent time, then spawns a random coin prefab with a sound at a random x on the
 * spawner's row, and repeats. The first wait is preceded by a 1–3 s delay.
 */
using UnityEngine;
using System.Collections;

public class Spawn_Bom : MonoBehaviour {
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
		maxWidth = targetWidth.x-0.2f;
		StartCoroutine (Spawn());
	}
	IEnumerator Spawn(){
		yield return new WaitForSeconds(Random.Range(1.0f,3.0f));
		while(true){
			int randomIndex = Random.Range(0,coin.Length);
			Vector3 spawnPosition = new Vector3(Random.Range(-maxWidth,maxWidth),transform.position.y,0);
			Quaternion spawnRotation = Quaternion.identity;
			
			// The spawn spot is picked before waiting. The tiers are tested one after another, so
			// if scorelevel crosses a boundary during a wait (for example 3100 to 3300), the next
			// tier's wait also runs in the same pass.
			if(level.scorelevel < 3200){
				yield return new WaitForSeconds(Random.Range(3.0f,5.0f));
			}
			if(level.scorelevel >= 3200 && level.scorelevel < 6400){
				yield return new WaitForSeconds(Random.Range(2.0f,3.0f));
			}
			if(level.scorelevel >= 6400 && level.scorelevel < 15100){
				yield return new WaitForSeconds(Random.Range(1.5f,2.5f));
			}
			if(level.scorelevel >= 15100){
				yield return new WaitForSeconds(Random.Range(1.0f,2.0f));
			}
			Instantiate (coin[randomIndex],spawnPosition,spawnRotation);
			AudioSource.PlayClipAtPoint(StartFruit, transform.position);
		}
	}
}
