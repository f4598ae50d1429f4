/*
 * Moves a randomly sized sprite rightward at 3–4.5 units/s and destroys it outside ±6 x and ±4.5 y
 * around the camera. A click at normal time scale removes it, adds three points and spawns score
 * and star effects.
 */
using UnityEngine;

public class Right_Goast : MonoBehaviour {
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
		// Turning 180° about Y reverses the local left axis. Translate works in local space, so
		// the sprite moves rightward in world space.
		transform.Rotate(0,-180,0);
	}
	void Update () {
		transform.Translate(Vector3.left*speed*Time.deltaTime);
		if(transform.position.y > cameraTransform.position.y+4.5f){
			Destroy(this.gameObject);
		}
		if(transform.position.y < cameraTransform.position.y-4.5f){
			Destroy(this.gameObject);
		}
		if(transform.position.x < cameraTransform.position.x-6){
			Destroy(this.gameObject);
		}
		if(transform.position.x > cameraTransform.position.x+6){
			Destroy(this.gameObject);
		}
	}
	public void OnMouseDown(){
		if(Time.timeScale == 1.0f){
			Destroy (this.gameObject);
			ControlPlayer.AddPoint();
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
