/*
 * Hides the help and quit panels at start and requests an interstitial ad. Each panel button then
 * shows that ad, plays a click sound and reveals its panel.
 */
using UnityEngine;

public class MenuGame : MonoBehaviour {
	public GameObject Show_Help;
	public GameObject Show_Quit;
	public AudioClip Sound_button;
	// Use this for initialization
	void Start () {
		Show_Help.SetActive(false);
		Show_Quit.SetActive(false);
		AdmobHandler.admob.RequestInterstitial();
	}
	
	// Update is called once per frame
	void Update () {
	}
	public void ShowHelper(){
		AdmobHandler.admob.ShowInterstitial();
		AudioSource.PlayClipAtPoint(Sound_button, transform.position);
		Show_Help.SetActive(true);
	}
	public void ShowQuit(){
		AdmobHandler.admob.ShowInterstitial();
		AudioSource.PlayClipAtPoint(Sound_button, transform.position);
		Show_Quit.SetActive(true);
	}
}
