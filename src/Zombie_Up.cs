/*
 * Pops a slightly enlarged sprite up, holds it, then drops it out of view. A click at normal time
 * scale removes it, adds two points and spawns score and star effects.
 */
using UnityEngine;

public class Zombie_Up : MonoBehaviour {
	public GameObject ScreenScore;
	public GameObject[] star;
	public AudioClip Sound_fruitDeath;
	private Transform cameraTransform;
	private int speed = 4;
	private float timedown = 5;
	
	void Start () {
		cameraTransform = Camera.main.transform;
		float getscale  = Random.Range(0.0f, 0.2f);
		transform.localScale += new Vector3(getscale,getscale,0);
	}
	void Update () {
		timedown -= Time.deltaTime;
		// timedown starts at 5. For the first 0.5 s the sprite rises at 4 units/s (about 2 units),
		// then holds until 3 remains, then sinks until it is 4.5 below the camera.
		if(timedown > 4.5f){
			transform.Translate(Vector3.up*speed*Time.deltaTime);
		}
		if(timedown < 3){
			transform.Translate(Vector3.down*speed*Time.deltaTime);
		}
		if(transform.position.y < cameraTransform.position.y-4.5f){
			Destroy(this.gameObject);
		}
	}
	public void OnMouseDown(){
		if(Time.timeScale == 1.0f){
			Destroy (this.gameObject);
			ControlPlayer.AddPoint();
			ControlPlayer.AddPoint();
			AudioSource.PlayClipAtPoint(Sound_fruitDeath, transform.position);
			Vector3 createobj = this.transform.position;
			int randomchar = Random.Range(0,star.Length);
			Instantiate(ScreenScore,createobj,Quaternion.identity);
			Instantiate(star[randomchar],createobj,Quaternion.identity);
		}
	}
}
