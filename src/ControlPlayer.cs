using UnityEngine;

/// <summary>
/// Keeps the score. A point counts 100, and the spawners read the score as scorelevel to choose
/// their wait band.
/// </summary>
public class ControlPlayer : MonoBehaviour {
	public static int score;
	public int scorelevel {
		get { return score; }
	}
	// A new game starts at 0.
	void Start () {
		score = 0;
	}
	public static void AddPoint(){
		score += 100;
	}
	// Never below 0: Level_levelBom's bands start at 0 and would find no wait below it.
	public static void UnAddPoint(){
		if(score >= 100){
			score -= 100;
		}
	}
}
