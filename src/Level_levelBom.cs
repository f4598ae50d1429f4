/*
 * After a 5–10 s start delay, spawns a random coin prefab with a sound at a random x on the
 * spawner's row. The wait after each spawn shrinks as bomLevel.scorelevel rises.
 */
using UnityEngine;
using System.Collections;

public class Level_levelBom : MonoBehaviour {
	public ControlPlayer bomLevel;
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
		// Example: if the top-right corner maps to x = 3.2, maxWidth is 2.7 and spawns fall in
		// [-2.7, 2.7].
		maxWidth = targetWidth.x-0.5f;
		StartCoroutine (Spawn());
	}
	IEnumerator Spawn(){
		yield return new WaitForSeconds(Random.Range(5.0f,10.0f));
		while(true){
			int randomIndex = Random.Range(0,coin.Length);
			Vector3 spawnPosition = new Vector3(Random.Range(-maxWidth,maxWidth),transform.position.y,0);
			Quaternion spawnRotation = Quaternion.identity;
			
			Instantiate (coin[randomIndex],spawnPosition,spawnRotation);
			AudioSource.PlayClipAtPoint(StartFruit, transform.position);
			
			// Below 1900 points the gap is 45–90 s; the later tiers drop it to a few seconds.
			if(bomLevel.scorelevel>=0&&bomLevel.scorelevel<1900){
				yield return new WaitForSeconds(Random.Range(45.0f,90.0f));
			}
			if(bomLevel.scorelevel>=1900&&bomLevel.scorelevel<15100){
				yield return new WaitForSeconds(Random.Range(2.0f,3.5f));
			}
			if(bomLevel.scorelevel>=15100&&bomLevel.scorelevel<23700){
				yield return new WaitForSeconds(Random.Range(3.0f,4.0f));
			}
			if(bomLevel.scorelevel>=23700){
				yield return new WaitForSeconds(Random.Range(2.0f,3.0f));
			}
		}
	}
}
