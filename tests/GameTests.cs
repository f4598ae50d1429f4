/*
 * Checks the creatures, spawners, score and menu on the stub engine, each test starting a fresh
 * scene through Scene.Stage or Scene.Build. Spawn clones a prefab that Scene.Creature builds
 * outside the scene, so only the clone runs: Awake when it is added, and Start on the next
 * Engine.Frame. Taps are OnMouseDown messages sent straight to the object. Drops steps one frame
 * at a time and records when the number of coin clones grows, and AssertGaps checks the spacing of
 * those times. Time.time is never reset between tests, so every time is measured from a start
 * taken inside the test.
 */
using System;
using System.Collections.Generic;
using GoogleMobileAds.Api;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

public class GameTests {
	/// <summary>
	/// Each call builds a new prefab, so its public fields get fresh blank popups and sounds; the
	/// clone is named with "(Clone)".
	/// </summary>
	static GameObject Spawn (Type creature, float x, float y) {
		return (GameObject)Object.Instantiate(Scene.Creature(creature), new Vector3(x, y, 0), Quaternion.identity);
	}

	/// <summary>
	/// Only live, active objects are found, and names must match exactly, such as "coin(Clone)".
	/// </summary>
	static List<Transform> Named (string name) {
		List<Transform> found = new List<Transform>();
		foreach (Transform transform in Object.FindObjectsOfType(typeof(Transform))) {
			if (transform.gameObject.name == name) {
				found.Add(transform);
			}
		}
		return found;
	}

	/// <summary>Plays frame by frame and returns the game times at which a coin was dropped.</summary>
	static List<float> Drops (float seconds) {
		List<float> times = new List<float>();
		// Stops on the first frame at or past the end, so Drops(110) runs about 6600 frames of
		// 1/60 s.
		for (float end = Time.time + seconds; Time.time < end; ) {
			int before = Named("coin(Clone)").Count;
			Engine.Frame();
			if (Named("coin(Clone)").Count > before) {
				times.Add(Time.time);
			}
		}
		return times;
	}

	static void AssertGaps (List<float> times, float min, float max) {
		for (int i = 1; i < times.Count; i++) {
			// The 0.02 s slack is a little over one frame (about 0.0167 s), so a wait that ends
			// one frame late still passes; for a band of 3 to 5, gaps from 2.98 to 5.02 are
			// accepted.
			Assert.InRange(times[i] - times[i - 1], min - 0.02f, max + 0.02f);
		}
	}

	[Fact]
	public void GhostsDriftAcrossAndOutAndScoreThreeOnlyAtNormalSpeed () {
		Scene.Stage();
		GameObject left = Spawn(typeof(Left_Goast), 5, 0);
		GameObject right = Spawn(typeof(Right_Goast), -5, 1);
		Engine.Play(1);
		Assert.InRange(left.transform.position.x, 0.4f, 2.1f);
		Assert.InRange(right.transform.position.x, -2.1f, -0.4f);
		Engine.Play(3);
		Assert.False(Scene.Alive(left));
		Assert.False(Scene.Alive(right));

		GameObject ghost = Spawn(typeof(Left_Goast), 2, 2);
		Engine.Frame();
		// A time scale of 0 makes this frame's deltaTime 0, and the test expects a tap made then
		// to neither score nor remove the ghost.
		Time.timeScale = 0;
		ghost.SendMessage("OnMouseDown");
		Engine.Frame();
		Time.timeScale = 1;
		Assert.True(Scene.Alive(ghost));
		Assert.Equal(0, ControlPlayer.score);
		Vector3 at = ghost.transform.position;
		ghost.SendMessage("OnMouseDown");
		Engine.Frame();
		Assert.False(Scene.Alive(ghost));
		Assert.Equal(300, ControlPlayer.score);
		// The score popup and the star must appear exactly where the ghost was when it was tapped.
		Assert.Equal(at, Named("ScreenScore(Clone)")[0].position);
		Assert.Equal(at, Named("star(Clone)")[0].position);
	}

	[Fact]
	public void WitchFliesLeftScoresTwoATapStaysAndGoesPastSevenUnits () {
		Scene.Stage();
		GameObject witch = Spawn(typeof(witch), 6.5f, 0);
		Engine.Play(1);
		Assert.InRange(witch.transform.position.x, 1.9f, 3.6f);
		witch.SendMessage("OnMouseDown");
		// Two taps must bring the score from 0 to 400, and the witch must still be there.
		witch.SendMessage("OnMouseDown");
		Engine.Play(1.9f);
		Assert.True(Scene.Alive(witch));
		Assert.Equal(400, ControlPlayer.score);
		Engine.Play(1.7f);
		Assert.False(Scene.Alive(witch));
	}

	[Fact]
	public void PumpkinAndBombRiseFromTheRightFallAwayAndTapsMoveTheScore () {
		Scene.Stage();
		GameObject[] thrown = { Spawn(typeof(Panpkin), 3, 0), Spawn(typeof(Bom), 3, 0) };
		Engine.Play(0.3f);
		foreach (GameObject gameObject in thrown) {
			Assert.InRange(gameObject.transform.position.x, 2f, 2.9f);
			Assert.InRange(gameObject.transform.position.y, 0.5f, 1.3f);
		}
		Engine.Play(2);
		Assert.False(Scene.Alive(thrown[0]));
		Assert.False(Scene.Alive(thrown[1]));

		GameObject panpkin = Spawn(typeof(Panpkin), 0, 0);
		GameObject bom = Spawn(typeof(Bom), 0, 0);
		Engine.Frame();
		panpkin.SendMessage("OnMouseDown");
		// No frame runs between the two taps, so the score is read straight after each one: 200
		// after the pumpkin, then 100 after the bomb.
		Assert.Equal(200, ControlPlayer.score);
		bom.SendMessage("OnMouseDown");
		Engine.Frame();
		Assert.Equal(100, ControlPlayer.score);
		Assert.Equal(0, Bom.checkshake);
		Assert.False(Scene.Alive(bom));
		Assert.Equal(2, Named("ScreenScore(Clone)").Count);
		Assert.Single(Named("ScreenScore1(Clone)"));
	}

	[Fact]
	public void ZombieRisesHoldsAndSinksSpiderDropsHangsAndRises () {
		Scene.Stage();
		GameObject zombie = Spawn(typeof(Zombie_Up), -2, -4);
		GameObject spider = Spawn(typeof(nhenDown), 2, 4);
		Engine.Play(0.6f);
		Assert.Equal(-2, zombie.transform.position.y, 0.1f);
		Assert.Equal(2, spider.transform.position.y, 0.1f);
		Engine.Play(1.3f);
		Assert.Equal(-2, zombie.transform.position.y, 0.1f);
		Assert.False(Scene.Alive(spider));
		Engine.Play(1.1f);
		Assert.False(Scene.Alive(zombie));

		zombie = Spawn(typeof(Zombie_Up), -2, -4);
		spider = Spawn(typeof(nhenDown), 2, 4);
		Engine.Frame();
		zombie.SendMessage("OnMouseDown");
		Assert.Equal(200, ControlPlayer.score);
		spider.SendMessage("OnMouseDown");
		Assert.Equal(600, ControlPlayer.score);
	}

	[Theory]
	[InlineData(typeof(Spawn_Panpkin), 4f, false)]
	[InlineData(typeof(Spawn_Bom), 4f, false)]
	[InlineData(typeof(Level_levelBom), 5f, false)]
	[InlineData(typeof(Spawn_Zombie), 4f, false)]
	[InlineData(typeof(Spawn_spire), 103f, false)]
	[InlineData(typeof(Spawn_goats), 10f, true)]
	[InlineData(typeof(Spawn_wicth), 103f, true)]
	public void SpawnersDropTheirCoinOnScreenAfterTheirFirstWait (Type spawner, float firstWait, bool atOwnX) {
		// Scene.Stage is evaluated before the spawner is built, so its Clear cannot remove the
		// spawner. The camera's orthographicSize of 4.5 on the 1024 by 768 stub screen gives a
		// view 4.5 * 1024 / 768 = 6 units to each side and 4.5 up and down, which are the bounds
		// checked below.
		Scene.Spawner(spawner, 1.5f, -2.5f, Scene.Stage(), Engine.Prefab("coin"));
		float start = Time.time;
		List<float> drops = Drops(110);
		Assert.NotEmpty(drops);
		// start is read after the scene is staged, so the first wait is counted from the spawner's
		// creation.
		Assert.True(drops[0] - start >= firstWait - 0.02f);
		foreach (Transform coin in Named("coin(Clone)")) {
			Assert.Equal(atOwnX ? 1.5f : -2.5f, atOwnX ? coin.position.x : coin.position.y);
			Assert.InRange(coin.position.x, -6f, 6f);
			Assert.InRange(coin.position.y, -4.5f, 4.5f);
		}
	}

	[Fact]
	public void SpawnBomWaitsLessAsTheScoreRises () {
		Scene.Spawner(typeof(Spawn_Bom), 0, -2.5f, Scene.Stage(), Engine.Prefab("coin"));
		AssertGaps(Drops(30), 3, 5);
		// ControlPlayer.Start has already run during the first Drops, and Start runs only once per
		// script, so this score stays set.
		ControlPlayer.score = 15100;
		List<float> fast = Drops(20);
		Assert.True(fast.Count > 5);
		AssertGaps(fast, 1, 2);
	}

	[Fact]
	public void PointsCountHundredNeverGoBelowZeroAndLevelBomFollowsThem () {
		Level_levelBom spawner = Scene.Spawner(typeof(Level_levelBom), 0, -2.5f, Scene.Stage(), Engine.Prefab("coin")).GetComponent<Level_levelBom>();
		GameObject bom = Spawn(typeof(Bom), 0, 0);
		Engine.Frame();
		// At a score of 0 the bomb's tap cannot lower it, because UnAddPoint takes 100 only when
		// at least 100 is there.
		bom.SendMessage("OnMouseDown");
		Assert.Equal(0, ControlPlayer.score);
		List<float> slow = Drops(101);
		Assert.True(slow.Count >= 2);
		AssertGaps(slow, 45, 90);

		// Each spider tap adds 400 here: five taps take the score from 0 to 2000.
		for (int spider = 0; spider < 5; spider++) {
			Spawn(typeof(nhenDown), 0, 0).SendMessage("OnMouseDown");
		}
		// scorelevel reads the static score, so the spawner sees the spiders' points at once.
		Assert.Equal(2000, spawner.bomLevel.scorelevel);
		List<float> fast = Drops(110);
		Assert.True(fast.Count > 3);
		AssertGaps(fast, 2, 3.5f);
	}

	[Fact]
	public void SceneHidesThePanelsLoadsTheAdAndShowsItBeforeEachPanel () {
		MenuGame menu = Scene.Build();
		// One frame runs every script's Start; AdmobHandler.admob was already set by Awake when
		// Build added the script.
		Engine.Frame();
		InterstitialAd ad = AdmobHandler.admob.interstitial;
		Assert.False(menu.Show_Help.activeSelf);
		Assert.False(menu.Show_Quit.activeSelf);
		// The stub's LoadAd marks the ad loaded at once, without any ad service.
		Assert.True(ad.IsLoaded());
		Assert.False(ad.Shown);
		Assert.Equal("pumpkin", GameObject.Find("Particle").GetComponent<Renderer>().sortingLayerName);
		menu.ShowHelper();
		Assert.True(ad.Shown);
		Assert.True(menu.Show_Help.activeSelf);
		Assert.False(menu.Show_Quit.activeSelf);
		menu.ShowQuit();
		Assert.True(menu.Show_Quit.activeSelf);
	}
}
