/*
 * Moves a randomly sized sprite along its local left axis at 3–4.5 units/s and destroys it outside
 * ±7 x and ±4.5 y around the camera.
 */
using UnityEngine;

public class witch : MonoBehaviour {
	public GameObject ScreenScore;
	public GameObject[] star;
	public AudioClip Sound_fruitDeath;
	private Transform cameraTransform;
	public float speed; 
	void Start () {
		speed = Random.Range(3.0f, 4.5f);
		float getscale = Random.Range(-0.3f, 0.1f);
		transform.localScale += new Vector3(getscale,getscale,0);
		cameraTransform = Camera.main.transform;
	}
	void Update () {
		transform.Translate(Vector3.left*speed*Time.deltaTime);
		if(transform.position.y > cameraTransform.position.y+4.5f){
			Destroy(this.gameObject);
		}
		if(transform.position.y < cameraTransform.position.y-4.5f){
			Destroy(this.gameObject);
		}
		if(transform.position.x < cameraTransform.position.x-7){
			Destroy(this.gameObject);
		}
		if(transform.position.x > cameraTransform.position.x+7){
			Destroy(this.gameObject);
		}
	}
	public void OnMouseDown(){
		// This runs only while timeScale is exactly 1. Each click adds two points, plays the sound
		// and spawns a score marker and a random star at the sprite. The sprite is left in place,
		// so later clicks repeat all of this.
		if(Time.timeScale == 1.0f){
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
