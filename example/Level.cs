// Level 0, set up in code from the game's classes as the scene would hold it.
using UnityEngine;

public static class Level {
	/// <summary>
	/// Runs as level 0 when PlayerLoop.Load calls it. AddComponent on a live object calls Awake at
	/// once, so each component's Awake sees only the objects, tags and components made before it.
	/// Fields set after an AddComponent, such as music, player or follow, are still unset while
	/// that Awake runs.
	/// </summary>
	public static void Build() {
		new GameObject("Begin").AddComponent<Begin>();
		GameObject sign = Tagged(new GameObject("Pause"), "Pause");
		sign.AddComponent<Renderer>();
		sign.AddComponent<Pause>();
		GameObject music = Tagged(new GameObject("Music"), "Music");
		music.AddComponent<AudioSource>();
		music.AddComponent<AudioPitch>().music = music.transform;

		GameObject player = Tagged(new GameObject("Player"), "Player");
		// CharacterController is a Collider, so this 1×2×1 box is the player's in the trigger
		// checks. It meets a 15×1×30 tile box while their centres are less than 8 apart across,
		// 1.5 up and 15.5 along.
		player.AddComponent<CharacterController>().size = new Vector3(1, 2, 1);
		player.AddComponent<AudioSource>();
		player.AddComponent<WalkingSound>().walkSounds = new[] { new AudioClip(), new AudioClip() };
		player.AddComponent<Enemy>();
		player.AddComponent<PassBlock>();
		player.AddComponent<Motor>();
		GameObject lane = new GameObject("Lane");
		lane.AddComponent<MoveSide>();
		GameObject camera = Tagged(new GameObject("Camera"), "MainCamera");
		camera.AddComponent<Camera>();
		camera.AddComponent<HeadBobber>();
		camera.AddComponent<ChangeBackground>();
		Slide slide = player.AddComponent<Slide>();
		slide.player = player.transform;
		slide.cam = camera.transform;
		slide.follow = lane.transform;
		new GameObject("Floor").AddComponent<FloorMove>().player = player.transform;

		MoveLeft left = new GameObject("Left").AddComponent<MoveLeft>();
		left.player = player.transform;
		left.follow = lane.transform;
		MoveRight right = new GameObject("Right").AddComponent<MoveRight>();
		right.player = player.transform;
		right.follow = lane.transform;
		new GameObject("Jump").AddComponent<Jump>().player = player.transform;
		Text("Score").AddComponent<Score>().player = player.transform;
		Text("High Score").AddComponent<HighScore>();
		Text("Title").AddComponent<Tag>();

		// Prefab keeps this object out of PlayerLoop.objects and marks it not live, so
		// AddComponent runs no Awake on it. Frames, finds, tag counts and triggers ignore it until
		// Object.Instantiate copies it.
		GameObject api = Tagged(PlayerLoop.Prefab("KongregateAPI"), "Kongregate");
		api.AddComponent<KongregateAPI>();
		new GameObject("LoadKongregate").AddComponent<LoadKongregate>().Kongregate = api;

		GameObject block = Box(PlayerLoop.Prefab("Block"), "Enemy", new Vector3(2, 2, 2));
		block.AddComponent<TileActions>();
		GameObject tile = Tile(PlayerLoop.Prefab("Tile"), null);
		// The prefab tile names itself as its next tile, and Instantiate copies field values, so
		// every copy also points back at this prefab.
		tile.GetComponent<LoadTiles>().tiles = tile;
		tile.AddComponent<RandomBlock>().block = block.transform;
		GameObject first = Tile(new GameObject("Tile"), tile);
		// The first, live tile sits at z 50 and names the prefab as its next. It gets
		// RandomBlock2, where copies of the prefab get RandomBlock.
		first.transform.position = new Vector3(0, 0, 50);
		first.AddComponent<RandomBlock2>().block = block.transform;
	}

	static GameObject Tile(GameObject tile, GameObject next) {
		Box(tile, "Spawner", new Vector3(15, 1, 30));
		tile.AddComponent<TileActions>();
		tile.AddComponent<LoadTiles>().tiles = next;
		return tile;
	}

	static GameObject Box(GameObject thing, string tag, Vector3 size) {
		thing.AddComponent<Collider>().size = size;
		return Tagged(thing, tag);
	}

	static GameObject Text(string name) {
		GameObject text = new GameObject(name);
		text.AddComponent<GUIText>();
		return text;
	}

	static GameObject Tagged(GameObject thing, string tag) {
		thing.tag = tag;
		return thing;
	}
}

// The scene's motor, the engine's part: runs the player forward while time runs.
public class Motor : MonoBehaviour {
	public float speed = 25;

	public void Update() {
		CharacterController body = GetComponent<CharacterController>();
		// deltaTime is 0 while timeScale is 0, so both the velocity and the move below drop to 0.
		// At scale 1 the player moves 25 × 0.016 = 0.4 a frame.
		body.velocity = new Vector3(0, 0, Time.deltaTime > 0 ? speed : 0);
		body.isGrounded = true;
		transform.Translate(new Vector3(0, 0, speed * Time.deltaTime));
	}
}
