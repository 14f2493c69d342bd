// The start: plays the engine's part on the stand-in in stubs/. It builds level 0, runs a frame or
// more for each typed line, and prints one line of what a player would see.
using System;
using System.Linq;
using UnityEngine;

public static class Program {
	/// <summary>
	/// Only these words reach a frame as held keys; any other word in a key line, such as "s" or
	/// "down", is dropped.
	/// </summary>
	static readonly string[] keys = { "space", "escape", "a", "d", "left", "right", "w", "up" };

	public static void Main() {
		Start();
		string line;
		while ((line = Console.ReadLine()) != null) {
			Step(line);
			Console.WriteLine(Describe());
		}
	}

	/// <summary>
	/// Clearing the list lets the tests call this again without stacking levels. Load then drops
	/// every object that is not kept and runs Level.Build.
	/// </summary>
	public static void Start() {
		PlayerLoop.levels.Clear();
		PlayerLoop.levels.Add(Level.Build);
		PlayerLoop.Load(0);
	}

	// Keys held for a frame, "click NAME", "kongregate ID|NAME|TOKEN" or a number of frames.
	public static void Step(string line) {
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		int frames;
		// Find gives null for an unknown name, which makes this a plain frame with no click.
		if (words.Length == 2 && words[0] == "click") PlayerLoop.Frame(GameObject.Find(words[1]));
		else if (words.Length > 1 && words[0] == "kongregate") {
			// Hands the rest of the line, such as "42|alice|tok", to the page's answer, then runs
			// one frame.
			WebPage.Answer(line.Trim().Substring("kongregate ".Length));
			PlayerLoop.Frame(null);
		}
		else if (words.Length == 1 && int.TryParse(words[0], out frames)) for (int i = 0; i < frames; i++) PlayerLoop.Frame(null);
		else PlayerLoop.Frame(null, words.Where(keys.Contains).ToArray());
	}

	public static string Describe() {
		Transform player = GameObject.FindGameObjectWithTag("Player").transform;
		AudioSource music = GameObject.FindGameObjectWithTag("Music").GetComponent<AudioSource>();
		string tiles = string.Join(" ", Tagged("Spawner").Select(t => t.position.z));
		string blocks = string.Join(" ", Tagged("Enemy").Select(b => b.position.x + "@" + b.position.z));
		return string.Format("frame {0} time {1:0.00} | x {2:0.0} z {3:0.0} | score {4} | {5} | pause {6} | music {7} pitch {8:0.000} | grey {9:0.00} | camera y {10:0.00} | jump {11} | steps {12} | tiles {13} | blocks {14} | kongregate x{15} {16}",
			PlayerLoop.frameCount, Time.time, player.position.x, player.position.z, Text("Score"), Text("High Score"),
			GameObject.FindGameObjectWithTag("Pause").GetComponent<Renderer>().enabled ? "shown" : "hidden",
			music.enabled ? "on" : "off", music.pitch, Camera.main.backgroundColor.r, Camera.main.transform.position.y,
			GameObject.Find("Jump").GetComponent<Jump>().jump ? "set" : "clear", player.GetComponent<AudioSource>().timesPlayed, tiles, blocks,
			Tagged("Kongregate").Length, KongregateAPI.username);
	}

	static string Text(string name) {
		return GameObject.Find(name).GetComponent<GUIText>().text;
	}

	static Transform[] Tagged(string tag) {
		return PlayerLoop.objects.Where(o => o.tag == tag).Select(o => o.transform).ToArray();
	}
}
