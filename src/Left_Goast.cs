/*
 * Moves a sprite along its local left axis at a random 3–4.5 units/s and destroys it outside ±6 x
 * and ±4.5 y around the camera. A click turns it into three points with score and star effects.
 */
using UnityEngine;

public class Left_Goast : MonoBehaviour {
	public GameObject ScreenScore;
	public GameObject[] star;
	public AudioClip Sound_fruitDeath;
	private Transform cameraTransform;
	public float speed; 
	void Start () {
		speed = Random.Range (3.0f, 4.5f);
		// The offset in [-0.3, 0.1] is added to x and y scale, so a unit-scale sprite ends up
		// between 0.7 and 1.1.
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
		if(transform.position.x < cameraTransform.position.x-6){
			Destroy(this.gameObject);
		}
		if(transform.position.x > cameraTransform.position.x+6){
			Destroy(this.gameObject);
		}
	}
	public void OnMouseDown(){
		// Clicks are ignored unless timeScale is exactly 1, for example while it is 0.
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
