using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using Object = UnityEngine.Object;
using Random = UnityEngine.Random;

/// <summary>
/// The play scene, built in code as the scene file would hold it: what the editor would set in each
/// script's public fields is set here. Art and sounds are blank placeholders.
/// </summary>
public static class Scene {
	/// <summary>A new scene with the main camera at the origin and the ControlPlayer.</summary>
	public static ControlPlayer Stage () {
		Engine.Clear();
		new GameObject("Main Camera", typeof(Camera)).GetComponent<Camera>().orthographicSize = 4.5f;
		return new GameObject("ControlPlayer").AddComponent<ControlPlayer>();
	}

	/// <summary>Adds a script with its empty fields set: the ControlPlayer, and blanks for popups, stars and sounds.</summary>
	public static Component Add (GameObject owner, Type script, ControlPlayer player) {
		Component component = owner.AddComponent(script);
		foreach (FieldInfo field in script.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly)) {
			if (field.FieldType == typeof(ControlPlayer)) {
				field.SetValue(component, player);
			} else if (field.FieldType == typeof(GameObject)) {
				field.SetValue(component, Engine.Prefab(field.Name));
			} else if (field.FieldType == typeof(GameObject[])) {
				field.SetValue(component, new GameObject[] { Engine.Prefab(field.Name) });
			} else if (field.FieldType == typeof(AudioClip)) {
				field.SetValue(component, new AudioClip { name = field.Name });
			}
		}
		return component;
	}

	/// <summary>Whether the object is still in the scene, not yet destroyed.</summary>
	public static bool Alive (GameObject gameObject) {
		return Array.IndexOf(Object.FindObjectsOfType(typeof(Transform)), gameObject.transform) >= 0;
	}

	/// <summary>A creature's prefab; the thrown ones have a Rigidbody2D.</summary>
	public static GameObject Creature (Type script) {
		GameObject prefab = Engine.Prefab(script.Name);
		Add(prefab, script, null);
		if (script == typeof(Bom) || script == typeof(Panpkin)) {
			prefab.AddComponent<Rigidbody2D>();
		}
		return prefab;
	}

	public static GameObject Spawner (Type script, float x, float y, ControlPlayer player, GameObject coin) {
		GameObject spawner = new GameObject(script.Name);
		spawner.transform.position = new Vector3(x, y, 0);
		script.GetField("coin").SetValue(Add(spawner, script, player), new GameObject[] { coin });
		return spawner;
	}

	/// <summary>
	/// The whole scene. The spawners stand where their creatures enter, inside the kill lines the
	/// creatures check on their first frame: pumpkins below -4, bombs below -3, zombies below -4.5.
	/// </summary>
	public static MenuGame Build () {
		ControlPlayer player = Stage();
		GameObject bom = Creature(typeof(Bom));
		Spawner(typeof(Spawn_Panpkin), 0, -3.9f, player, Creature(typeof(Panpkin)));
		Spawner(typeof(Spawn_Bom), 0, -2.9f, player, bom);
		Spawner(typeof(Level_levelBom), 0, -2.9f, player, bom);
		Spawner(typeof(Spawn_Zombie), 0, -4.4f, player, Creature(typeof(Zombie_Up)));
		Spawner(typeof(Spawn_spire), 0, 4.4f, player, Creature(typeof(nhenDown)));
		Spawner(typeof(Spawn_goats), 5.9f, 0, player, Creature(typeof(Left_Goast)));
		Spawner(typeof(Spawn_goats), -5.9f, 0, player, Creature(typeof(Right_Goast)));
		Spawner(typeof(Spawn_wicth), 6.5f, 0, player, Creature(typeof(witch)));
		new GameObject("Particle", typeof(ParticleSystem), typeof(Renderer), typeof(Particle));
		GameObject menu = new GameObject("Menu");
		Add(menu, typeof(AdmobHandler), player);
		AdmobHandler.admob.interstitialId = "interstitial";
		MenuGame menuGame = (MenuGame)Add(menu, typeof(MenuGame), player);
		menuGame.Show_Help = new GameObject("Show_Help");
		menuGame.Show_Quit = new GameObject("Show_Quit");
		return menuGame;
	}
}

/// <summary>
/// Plays the scene for 200 seconds of game time, tapping creatures now and then, as a player would.
/// The witch's first wait alone can reach 186 seconds.
/// </summary>
public static class Program {
	public static void Main () {
		MenuGame menu = Scene.Build();
		bool paused = false;
		for (int second = 2; second <= 200; second += 2) {
			Engine.Play(2);
			List<string> seen = new List<string>();
			List<GameObject> creatures = new List<GameObject>();
			foreach (MonoBehaviour script in Object.FindObjectsOfType(typeof(MonoBehaviour))) {
				if (script.gameObject.name.EndsWith("(Clone)")) {
					creatures.Add(script.gameObject);
					seen.Add(script.gameObject.name.Replace("(Clone)", " ") + script.transform.position);
				}
			}
			Console.WriteLine("{0,5:F1}s  score {1,5}  on screen: {2}", Time.time, ControlPlayer.score, string.Join(", ", seen));
			if (creatures.Count == 0 || second % 4 != 0) {
				continue;
			}
			GameObject creature = creatures[Random.Range(0, creatures.Count)];
			int score = ControlPlayer.score;
			int sounds = AudioSource.played.Count;
			if (!paused && second >= 60) {
				paused = true;
				Time.timeScale = 0;
				creature.SendMessage("OnMouseDown");
				Engine.Frame();
				Time.timeScale = 1;
				Console.WriteLine("        paused, tap {0}: score {1} -> {2}, still there: {3}", creature.name, score, ControlPlayer.score, Scene.Alive(creature));
				continue;
			}
			creature.SendMessage("OnMouseDown");
			Console.WriteLine("        tap {0}: score {1} -> {2}, sound {3}", creature.name, score, ControlPlayer.score, AudioSource.played[sounds].Key.name);
		}
		Console.WriteLine("particles on sorting layer {0}", GameObject.Find("Particle").GetComponent<Renderer>().sortingLayerName);
		Console.WriteLine("menu: Help {0}, Quit {1}, interstitial loaded {2}, shown {3}", menu.Show_Help.activeSelf, menu.Show_Quit.activeSelf, AdmobHandler.admob.interstitial.IsLoaded(), AdmobHandler.admob.interstitial.Shown);
		menu.ShowHelper();
		Console.WriteLine("Help pressed: Help {0}, Quit {1}, interstitial shown {2}", menu.Show_Help.activeSelf, menu.Show_Quit.activeSelf, AdmobHandler.admob.interstitial.Shown);
		menu.ShowQuit();
		Console.WriteLine("Quit pressed: Help {0}, Quit {1}", menu.Show_Help.activeSelf, menu.Show_Quit.activeSelf);
	}
}
