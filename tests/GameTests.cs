/*
 * Plays level 0 through Program.Step just as typed lines would, then asserts on the player, lane,
 * tiles, blocks, texts, music, camera and page calls. All of this state lives in statics, so the
 * constructor resets it and rebuilds the level before each test. Parallel runs are turned off for
 * the assembly so that no two tests share that state. Game time moves only when a frame runs.
 */
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test plays level 0 as the example builds it, line by line as a player would type them.
public class GameTests {
	/// <summary>
	/// Load drops only objects not kept over loads, so a kept Kongregate object from an earlier
	/// test would survive. Clearing the objects first, and resetting the statics that outlive a
	/// load, gives each test the same start.
	/// </summary>
	public GameTests() {
		PlayerLoop.objects.Clear();
		Begin.begin = false;
		Score.score = 0;
		KongregateAPI.username = "Guest";
		Time.timeScale = 1;
		Time.time = 0;
		PlayerPrefs.SetInt("HighScore", 0);
		WebPage.calls.Clear();
		Program.Start();
	}

	static void Step(string line) { Program.Step(line); }
	static Transform Find(string name) { return GameObject.Find(name).transform; }
	static Transform Player { get { return GameObject.FindGameObjectWithTag("Player").transform; } }
	static AudioSource Music { get { return GameObject.FindGameObjectWithTag("Music").transform.audio; } }
	static bool SignShown { get { return GameObject.FindGameObjectWithTag("Pause").transform.renderer.enabled; } }
	static GUIText Text(string name) { return Find(name).guiText; }
	static float[] Tiles() { return PlayerLoop.objects.Where(o => o.tag == "Spawner").Select(o => o.transform.position.z).ToArray(); }

	// Steers into a block of the first tile and runs until the level loads again.
	static void RunIntoABlock() {
		float x = PlayerLoop.objects.First(o => o.tag == "Enemy").transform.position.x;
		if (x != 0) Step(x > 0 ? "d" : "a");
		for (int i = 0; i < 300 && GameObject.Find("Begin") == null; i++) Step("1");
	}

	[Fact]
	public void SpaceStartsTheFrozenLevel() {
		Step("20");
		Assert.Equal(0, Time.timeScale);
		Assert.True(SignShown);
		Assert.False(Music.enabled);
		Assert.Equal(0, Player.position.z);
		Step("space");
		Assert.True(Begin.begin);
		Assert.Equal(1, Time.timeScale);
		Assert.True(Music.enabled);
		Assert.Null(GameObject.Find("Begin"));
		Step("10");
		Assert.False(SignShown);
		Assert.True(Player.position.z > 0);
	}

	[Fact]
	public void EscapePausesAndResumes() {
		Step("space");
		Step("escape");
		float z = Player.position.z;
		Step("10");
		Assert.Equal(0, Time.timeScale);
		Assert.True(SignShown);
		Assert.False(Music.enabled);
		Assert.Equal(z, Player.position.z);
		Step("escape");
		Step("10");
		Assert.Equal(1, Time.timeScale);
		Assert.False(SignShown);
		Assert.True(Music.enabled);
		Assert.True(Player.position.z > z);
	}

	[Fact]
	public void KeysMoveOneLaneAtATimeAndNotThroughTheWalls() {
		Transform lane = Find("Lane");
		Step("space");
		Step("d");
		// One frame after "d" the lane has moved 50 × 0.016 = 0.8.
		Assert.Equal(50 * Time.frameLength, lane.position.x, 4);
		// Lanes are expected 5 apart and held within ±5. From 5, "right" stays, "a" goes to 0 and
		// "left" to -5, and a further "a" stays; the player's x follows the lane.
		foreach (var (key, x) in new[] { ("10", 5f), ("right", 5f), ("a", 0f), ("left", -5f), ("a", -5f) }) {
			Step(key);
			Step("10");
			Assert.Equal(x, lane.position.x);
			Assert.Equal(x, Player.position.x);
		}
	}

	[Fact]
	public void ArrowsRideWithThePlayerAndMoveTheLane() {
		Transform lane = Find("Lane");
		Step("space");
		foreach (var (arrow, x) in new[] { ("Right", 5f), ("Left", 0f), ("Left", -5f), ("Right", 0f) }) {
			Step("click " + arrow);
			Step("10");
			Assert.Equal(x, lane.position.x);
		}
		Step("click Right");
		Step("10");
		// With the lane at 5, the arrows are expected 0.5 and 1.55 to its right and 2 ahead of the
		// player.
		Assert.Equal(new Vector3(5 + 0.5f, 0, Player.position.z + 2), Find("Left").position);
		Assert.Equal(new Vector3(5 + 1.55f, 0, Player.position.z + 2), Find("Right").position);
	}

	[Fact]
	public void TheJumpButtonRidesBesideThePlayerAndTakesKeysAndClicks() {
		Jump jump = Find("Jump").GetComponent<Jump>();
		Step("1");
		Assert.False(jump.jump);
		Step("up");
		Assert.True(jump.jump);
		jump.jump = false;
		Step("click Jump");
		Assert.True(jump.jump);
		Step("space");
		Step("d");
		Step("10");
		Assert.Equal(new Vector3(4, 0, Player.position.z + 2), jump.transform.position);
	}

	[Fact]
	public void EachTileEnteredScoresOnce() {
		// The score is set before the first frame, yet the text reads 0, so the level's start is
		// expected to reset it.
		Score.score = 3;
		Step("1");
		Assert.Equal("0", Text("Score").text);
		Step("space");
		// 100 frames carry the player to about 40. That is past 34.5, where its 1-deep box starts
		// to overlap the 30-deep tile at z 50. The trigger fires only on the first frame of
		// meeting, so ten more frames add nothing.
		Step("100");
		Assert.Equal("1", Text("Score").text);
		Step("10");
		Assert.Equal("1", Text("Score").text);
		Assert.Equal(850 / 17, Text("Score").fontSize);
		Assert.Equal(850 / 20, Text("Title").fontSize);
	}

	[Fact]
	public void ABlockEndsTheRunStoringAndSubmittingANewBest() {
		Step("space");
		RunIntoABlock();
		Assert.Equal(1, PlayerPrefs.GetInt("HighScore"));
		// ExternalCall puts string arguments in single quotes and leaves numbers bare.
		Assert.Contains("kongregate.stats.submit('Score', 1)", WebPage.calls);
		Assert.False(Begin.begin);
		Assert.Equal(0, Score.score);
		Step("1");
		Assert.Equal(0, Time.timeScale);
		Assert.Equal("High Score: 1", Text("High Score").text);
		Assert.Equal(850 / 25, Text("High Score").fontSize);
	}

	[Fact]
	public void ALowerScoreIsNeitherStoredNorSubmitted() {
		PlayerPrefs.SetInt("HighScore", 5);
		Step("space");
		RunIntoABlock();
		Assert.NotNull(GameObject.Find("Begin"));
		Assert.Equal(5, PlayerPrefs.GetInt("HighScore"));
		Assert.DoesNotContain(WebPage.calls, c => c.Contains("submit"));
	}

	[Fact]
	public void TilesArePlacedOnceAheadAndRemovedBehindWhileTheFloorFollows() {
		Step("1");
		// At z 52 the player is inside the tile at 50, so one tile is expected at 100. At 106 the
		// tile at 50 is expected gone and one is expected at 150.
		Player.position = new Vector3(0, 0, 52);
		Step("5");
		Assert.Equal(new[] { 50f, 100f }, Tiles());
		Find("Lane").position = new Vector3(5, 0, 0);
		Player.position = new Vector3(0, 0, 106);
		Step("1");
		Assert.Equal(new[] { 100f, 150f }, Tiles());
		Assert.Equal(new Vector3(5, 0, 106), Find("Floor").position);
	}

	[Fact]
	public void ATileStandsUnderThePlayerAndSinksTwiceTheDistanceOffIt() {
		Step("1");
		Transform tile = GameObject.FindGameObjectWithTag("Spawner").transform;
		// Expected y is -2 times how far the player lies beyond 15 from the tile's centre, in x
		// and z together. (18, 68) is 3 off in each, √18 ≈ 4.243, giving -8.485; (-18, 29) is 3
		// and 6 off, √45 ≈ 6.708, giving -13.416.
		foreach (var (x, z, y) in new[] { (0f, 40f, 0f), (18f, 40f, -6f), (-18f, 40f, -6f), (0f, 68f, -6f), (0f, 32f, -6f), (18f, 68f, -8.4853f), (-18f, 29f, -13.416f) }) {
			Find("Lane").position = new Vector3(x, 0, 0);
			Player.position = new Vector3(x, 0, z);
			Step("1");
			Assert.Equal(y, tile.position.y, 2);
		}
	}

	[Fact]
	public void BlocksStandInTheLanesAndASecondOneNeverInTheMiddle() {
		Step("1");
		GameObject first = GameObject.FindGameObjectWithTag("Spawner");
		GameObject tile = first.GetComponent<LoadTiles>().tiles;
		// 600 copies of each tile kind, spaced 10 apart, should give each copy its own row of
		// blocks at its z, 1200 rows in all.
		for (int i = 0; i < 600; i++) {
			Object.Instantiate(tile, new Vector3(0, 0, 1000 + 10 * i), Quaternion.identity);
			Object.Instantiate(first, new Vector3(0, 0, 1005 + 10 * i), Quaternion.identity);
		}
		Step("1");
		var rows = PlayerLoop.objects.Where(o => o.tag == "Enemy" && o.transform.position.z >= 1000)
			.GroupBy(o => o.transform.position.z, o => o.transform.position.x).ToList();
		Assert.Equal(1200, rows.Count);
		foreach (var row in rows) {
			Assert.Subset(new[] { -5f, 0f, 5f }.ToHashSet(), row.ToHashSet());
			if (row.Count() > 1) Assert.Equal(new[] { -5f, 5f }, row.OrderBy(x => x));
		}
		Assert.Contains(rows, row => row.Count() == 2);
		// RandomBlock picks the middle half the time, RandomBlock2 a third of the time.
		Assert.InRange(rows.Count(row => row.Key % 10 == 0 && row.Contains(0)) / 600f, 0.4f, 0.6f);
		Assert.InRange(rows.Count(row => row.Key % 10 == 5 && row.Contains(0)) / 600f, 0.24f, 0.43f);
	}

	[Fact]
	public void ThePortalsAnswerSignsThePlayerIn() {
		Step("1");
		KongregateAPI api = Find("KongregateAPI").GetComponent<KongregateAPI>();
		// The answer splits at "|" into id, name and token; an id that is not a number is expected
		// to give 0.
		Step("kongregate 42|alice|tok");
		Assert.Equal(42, api.userId);
		Assert.Equal("alice", KongregateAPI.username);
		Assert.Equal("tok", api.gameAuthToken);
		Step("kongregate x|bob|t");
		Assert.Equal(0, api.userId);
	}

	[Fact]
	public void TheKongregateObjectIsPlacedOnceAndKeptOverALevelLoad() {
		Step("1");
		Assert.Equal("Guest", KongregateAPI.username);
		Step("kongregate 42|alice|tok");
		Step("space");
		RunIntoABlock();
		Step("1");
		GameObject api = Assert.Single(PlayerLoop.objects, o => o.tag == "Kongregate");
		Assert.Equal(42, api.GetComponent<KongregateAPI>().userId);
		Assert.Single(WebPage.calls, c => c.Contains("kongregateUnitySupport.initAPI('KongregateAPI', 'OnKongregateAPILoaded')"));
	}

	[Fact]
	public void PitchBackgroundAndStepsGoWithGameTime() {
		AudioSource steps = Player.audio;
		Step("50");
		Assert.Equal(1, Music.pitch);
		Assert.Equal(0, Camera.main.backgroundColor.r);
		Assert.Equal(0, steps.timesPlayed);
		Step("space");
		Step("30");
		Assert.True(Camera.main.backgroundColor.r > 0.9f);
		Step("31");
		Assert.True(Camera.main.backgroundColor.r < 0.1f);
		// Pitch is expected to rise by 0.02 for each second of game time. While paused, neither
		// the pitch nor the step count moves.
		Assert.Equal(1 + 0.02f * Time.time, Music.pitch, 3);
		Assert.Equal(4, steps.timesPlayed);
		Step("escape");
		float pitch = Music.pitch;
		Step("50");
		Assert.Equal(pitch, Music.pitch);
		Assert.Equal(4, steps.timesPlayed);
		Music.pitch = 1.9999f;
		Step("escape");
		Step("50");
		Assert.InRange(Music.pitch, 2f, 2.0004f);
	}

	[Fact]
	public void TheCameraBobsOnlyWhileMovementIsHeld() {
		Transform camera = Camera.main.transform;
		// Holding "w" before the run starts, the camera is expected to swing between 1.8 and 2.2,
		// then settle at 2 once nothing is held.
		float[] heights = Enumerable.Range(0, 40).Select(i => { PlayerLoop.Frame(null, "w"); return camera.position.y; }).ToArray();
		Assert.Equal(1.8f, heights.Min(), 2);
		Assert.Equal(2.2f, heights.Max(), 2);
		Step("1");
		Assert.Equal(2, camera.position.y);
	}
}
