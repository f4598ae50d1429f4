/*
 * Launches a slightly shrunk physics sprite upward with a sideways push toward the camera's
 * centre, and spins it at the difference of two random rates. It is destroyed once it falls 4
 * below the camera. A click at normal time scale removes it, adds two points and spawns score and
 * star effects.
 */
using UnityEngine;

public class Panpkin : MonoBehaviour {
	public GameObject[] star;
	public GameObject ScreenScore;
	public AudioClip Sound_fruitDeath;
	private Transform cameraTransform;
	public float scaleGameObject;
	public float rotationObject;
	public float rotationObject1;
	public float forrightSpeed;
	public float forwardSpeed;
	public float forleftSpeed;

	void Start () {
		// Scale drops by up to 0.2; for example, -0.15 turns scale 1 into 0.85.
		scaleGameObject = Random.Range (-0.2f, 0f);
		transform.localScale += new Vector3(scaleGameObject,scaleGameObject,0);
		cameraTransform = Camera.main.transform;
		rotationObject = Random.Range (1.0f, 500f);
		rotationObject1 = Random.Range (1.0f, 500f);
		forwardSpeed = Random.Range(230.0f,260.0f);
		forrightSpeed = Random.Range(30.0f,100.0f);
		forleftSpeed = Random.Range(30.0f,100.0f);
		// Forces are applied only here, once. A sprite right of the centre band is pushed left,
		// and one left of it is pushed right.
		if(transform.position.x > cameraTransform.position.x+1){
			rigidbody2D.AddForce(-Vector2.right*forrightSpeed);
			rigidbody2D.AddForce(Vector2.up*forwardSpeed);
		}
		if(transform.position.x < cameraTransform.position.x-1){
			rigidbody2D.AddForce(Vector2.right*forrightSpeed);
			rigidbody2D.AddForce(Vector2.up*forwardSpeed);
		}
		if(transform.position.x < cameraTransform.position.x+1){
			if(transform.position.x > cameraTransform.position.x-1){
				// In the centre band both sideways forces apply, so the drift is their difference:
				// 80 right minus 50 left gives 30 to the right.
				rigidbody2D.AddForce(Vector2.right*forrightSpeed);
				rigidbody2D.AddForce(-Vector2.right*forleftSpeed);
				rigidbody2D.AddForce(Vector2.up*forwardSpeed);
			}
		}

	}
	void Update () {
		transform.RotateAround(transform.position,Vector3.forward,rotationObject*Time.deltaTime);
		transform.RotateAround(transform.position,-Vector3.forward,rotationObject1*Time.deltaTime);
		if(transform.position.y < cameraTransform.position.y-4){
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
