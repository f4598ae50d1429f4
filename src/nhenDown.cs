/*
 * Dips a randomly sized sprite down, pauses, then sends it upward until it leaves above the view.
 * A click at normal time scale removes it, adds four points and spawns score and star effects.
 */
using UnityEngine;

public class nhenDown : MonoBehaviour {
	public GameObject ScreenScore;
	public GameObject[] star;
	public AudioClip Sound_fruitDeath;
	private Transform cameraTransform;
	private int speed = 4;
	private float timedown = 5;
	
	void Start () {
		cameraTransform = Camera.main.transform;
		float getscale  = Random.Range(-0.3f, 0.1f);
		transform.localScale += new Vector3(getscale,getscale,0);
	}
	void Update () {
		timedown -= Time.deltaTime;
		// From timedown 5 down to 4.5 the sprite drops about 2 units at 4 units/s. It then pauses
		// for 0.5 s and rises until it is 4.5 above the camera.
		if(timedown > 4.5f){
			transform.Translate(Vector3.down*speed*Time.deltaTime);
		}
		if(timedown < 4){
			transform.Translate(Vector3.up*speed*Time.deltaTime);
		}
		if(transform.position.y > cameraTransform.position.y+4.5f){
			Destroy(this.gameObject);
		}
	}
	public void OnMouseDown(){
		if(Time.timeScale == 1.0f){
			Destroy (this.gameObject);
			ControlPlayer.AddPoint();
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
