/*
 * Drives the game's scripts through Engine by hand: each test feeds taps, touches, keys and
 * contacts, runs frames, then checks what was drawn, the objects in the scene, Engine.events and
 * the scripts' statics. The helpers below rely on one rule: Engine.Frame loads a scene only after
 * OnGUI, so any frame that loads is followed by one more before drawn is read. Tests read and set
 * the same statics, so they run one at a time.
 */
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Each job played through the scripts in the example's scenes, as the engine joins them. The
/// scripts' statics outlive a scene, so each test starts its run the way the game does.
/// </summary>
public class GameTests {

	public GameTests () {
		// With a null path nothing is read and Save writes nothing, so prefs stay in memory and
		// start empty for each test.
		PlayerPrefs.Open (null);
		Scenes.Register ();
		Engine.events.Clear ();
	}

	static void Load (string scene) {
		Application.LoadLevel (scene);
		Frame ();
		Frame ();
	}

	static void Begin () {
		Load ("Menu");
		Tap ("Start");
	}

	/// <summary>
	/// A loading frame's drawn list still holds the old scene's GUI; the extra frame runs the new
	/// scene's Start and OnGUI.
	/// </summary>
	static void Frame () {
		if (Engine.Frame ()) {
			Engine.Frame ();
		}
	}

	static void Tap (string button, int skip = 0) {
		// skip picks among buttons that share a text, such as the two drawn with empty text. The
		// tap lands at the centre, so (10, 20, 100, 40) gives (60, 40), and GUI.Button answers it
		// in the next frame's OnGUI.
		Rect rect = Engine.drawn.Where (d => d.kind == "button" && d.text == button).Skip (skip).First ().rect;
		Engine.Tap (new Vector2 (rect.x + rect.width / 2, rect.y + rect.height / 2));
		Frame ();
	}

	static void Escape () {
		Engine.Key (KeyCode.Escape);
		Frame ();
	}

	static GameObject Find<T> () {
		return Engine.objects.FirstOrDefault (o => o.GetComponent<T> () != null);
	}

	static bool Drew (string text) {
		return Engine.drawn.Any (d => d.text == text);
	}

	static int Birds () {
		return Engine.objects.Count (o => o.GetComponent<KillBirdy> () != null);
	}

	static float NextBird () { //Runs frames until a bird is spawned, for at most 10 s; the time it was.
		int birds = Birds ();
		// 640 frames of 1/64 s make 10 s while timeScale is 1; the assert fails the test if no
		// bird came in that time.
		for (int frame = 0; frame < 640 && Birds () == birds; frame++) {
			Engine.Frame ();
		}
		Assert.NotEqual (birds, Birds ());
		return Time.time;
	}

	static GameObject Bird () {
		NextBird ();
		return Find<KillBirdy> ();
	}

	static (int, float, int, float) Run () {
		return (DestroyAddPoints.myScore, SpawnObject.newLevel, MovePlayer.gameOver, Time.timeScale);
	}

	[Fact]
	public void MenuStartBeginsAFreshRunAndEscapeQuits () {
		// Stale values from an earlier run, which tapping Start is expected to reset to 0, 50, 0
		// and 1.
		DestroyAddPoints.myScore = 9;
		SpawnObject.newLevel = 150;
		MovePlayer.gameOver = 1;
		Time.timeScale = 0;
		Begin ();
		Assert.NotNull (Find<SpawnObject> ());
		Assert.Equal ((0, 50f, 0, 1f), Run ());
		Load ("Menu");
		Escape ();
		Assert.Contains ("quit", Engine.events);
	}

	[Fact]
	public void PlayerFollowsAMovedTouchThroughTheCamera () {
		Begin ();
		Transform player = Find<MovePlayer> ().transform;
		Engine.Touch (new Vector2 (360, 100), TouchPhase.Began);
		Frame ();
		Frame ();
		Assert.Equal (0, player.position.x);
		Engine.Touch (new Vector2 (360, 100), TouchPhase.Moved);
		Frame ();
		// Screen x 360 of 480 is 0.5 right of centre; times 5 units and the 0.6 aspect, that gives
		// 1.5.
		Assert.Equal (1.5f, player.position.x, 0.0001f);
	}

	[Fact]
	public void SpawnerDropsABirdEveryHalfSecondAtARandomX () {
		Begin ();
		// Operands run left to right, so this is the later spawn time minus the earlier one, 32
		// frames apart.
		Assert.Equal (0.5f, -NextBird () + NextBird ());
		Assert.All (Engine.objects.Where (o => o.GetComponent<KillBirdy> () != null), bird => {
			Assert.InRange (bird.transform.position.x, -3, 3);
			Assert.Equal (6, bird.transform.position.y);
		});
	}

	[Theory]
	[InlineData (130, 26 * Engine.step)] //0.4 s, in whole frames.
	[InlineData (131, 0.5f)]
	public void SpawnerPausesAtEachLevelAndSpeedsUpUpToScore130 (int score, float interval) {
		Begin ();
		DestroyAddPoints.myScore = score;
		// Per the asserts, the next bird raises newLevel to 100, and the one after it comes after
		// a pause of at least 4 s.
		Find<SpawnObject> ().GetComponent<SpawnObject> ().spawnedBirds = 48;
		NextBird ();
		Assert.Equal (100, SpawnObject.newLevel);
		float paused = NextBird ();
		float resumed = NextBird ();
		Assert.InRange (resumed - paused, 4, 4 + interval);
		Assert.Equal (interval, NextBird () - resumed);
	}

	[Fact]
	public void ARunEndedDuringALevelPauseLeavesTheNextOneSpawning () {
		Begin ();
		Find<SpawnObject> ().GetComponent<SpawnObject> ().spawnedBirds = 48;
		NextBird ();
		NextBird ();
		Engine.Contact (Find<DestroyOnEnter> (), Find<KillBirdy> ()); //The pause has just begun.
		Frame ();
		Tap ("Restart");
		// 32 frames, exactly 0.5 s at timeScale 1.
		Engine.Run (0.5f);
		Assert.Equal (2, Birds ());
	}

	[Fact]
	public void CatchingABirdScoresAPoint () {
		Begin ();
		GameObject bird = Bird ();
		Engine.Contact (Find<MovePlayer> (), bird);
		Assert.DoesNotContain (bird, Engine.objects);
		Assert.Equal (1, DestroyAddPoints.myScore);
		Assert.Contains ("sound catch", Engine.events);
	}

	[Fact]
	public void BirdOnTheGroundEndsTheRunAndKeepsTheBestScore () {
		PlayerPrefs.SetInt ("highscore", 5);
		Begin ();
		Assert.True (Drew (" Highscore: 5"));
		DestroyAddPoints.myScore = 1000;
		Engine.Contact (Find<DestroyOnEnter> (), Bird ());
		// Game over stops time, so Engine.Contact ignores contacts until Restart sets timeScale
		// back to 1.
		Assert.Equal ((1000, 50f, 1, 0f), Run ());
		Assert.Equal (1000, PlayerPrefs.GetInt ("highscore"));
		Frame ();
		Assert.True (Drew (" 1000") && Drew (" Highscore: 1000") && Drew ("Game Over"));
		// A stale level, which Restart is expected to put back to 50.
		SpawnObject.newLevel = 150;
		Tap ("Restart");
		Assert.Equal ((0, 50f, 0, 1f), Run ());
		DestroyAddPoints.myScore = 999;
		Engine.Contact (Find<DestroyOnEnter> (), Bird ());
		Assert.Equal (1000, PlayerPrefs.GetInt ("highscore"));
		Frame ();
		Tap ("Menu");
		Assert.NotNull (Find<MenuScript> ());
		Assert.Equal (0, MovePlayer.gameOver);
	}

	[Fact]
	public void EscapeInALevelGoesToTheMenu () {
		Begin ();
		Engine.Contact (Find<DestroyOnEnter> (), Bird ());
		Escape ();
		Assert.NotNull (Find<MenuScript> ());
		Assert.Equal ((0, 1f), (MovePlayer.gameOver, Time.timeScale));
	}

	[Fact]
	public void OnlyTheBirdWhoseContactComesAfterGameOverDies () {
		Begin ();
		GameObject bird = Bird ();
		// Engine.Contact delivers to its first object's scripts first, so this order runs the
		// bird's handler before the ground's, and the call further down does the reverse.
		Engine.Contact (bird, Find<DestroyOnEnter> ());
		Assert.Equal ("birdy", bird.GetComponent<SpriteRenderer> ().sprite.name);
		Assert.DoesNotContain ("sound kill", Engine.events);
		Begin ();
		bird = Bird ();
		Engine.Contact (Find<DestroyOnEnter> (), bird);
		Assert.Equal ("deadbirdy", bird.GetComponent<SpriteRenderer> ().sprite.name);
		Assert.Contains ("sound kill", Engine.events);
	}

	[Fact]
	public void HighscoreScreenShowsTheSavedScoreAndGoesBack () {
		PlayerPrefs.SetInt ("highscore", 42);
		Load ("Menu");
		Tap ("Highscore");
		Assert.True (Drew ("Highscore:\n42"));
		Tap ("Menu");
		Assert.NotNull (Find<MenuScript> ());
		Tap ("Highscore");
		Escape ();
		Assert.NotNull (Find<MenuScript> ());
	}

	[Fact]
	public void ShareButtonsOpenTheirLinksWithTheBestScore () {
		PlayerPrefs.SetInt ("highscore", 42);
		Load ("Highscore");
		Tap ("");
		// Both share buttons are drawn with empty text; skip 1 picks the second, in the frame
		// redrawn after the first tap.
		Tap ("", 1);
		Assert.Contains (Engine.events, e => e.StartsWith ("open https://twitter.com/share?") && e.Contains ("My%20highscore%20is%2042!"));
		Assert.Contains ("open https://www.facebook.com/sharer/sharer.php?u=https://play.google.com/store/apps/details?id=com.BrasaVio.FallFlappyFall", Engine.events);
	}

	[Fact]
	public void GameOverShareButtonOpensItsLinkWithThisRunsScore () {
		Begin ();
		DestroyAddPoints.myScore = 7;
		Frame ();
		// No empty-text button is drawn while the run goes on.
		Assert.False (Drew (""));
		Engine.Contact (Find<DestroyOnEnter> (), Bird ());
		Frame ();
		Tap ("");
		Assert.Contains (Engine.events, e => e.StartsWith ("open https://twitter.com/share?") && e.Contains ("I%20caught%207%20birds!"));
	}
}
