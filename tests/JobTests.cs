/*
 * Plays the game through Example.Play commands and checks the results through GameObject.Find, the
 * GUI texts and PlayerPrefs. xUnit makes a new JobTests for each fact, so the constructor wipes
 * saved prefs and reloads Level1 before every one.
 */
using System.IO;
using UnityEngine;
using Xunit;

// The stand-in's state is static, so the jobs run one after another in this one class.
public class JobTests {

	public JobTests () {
		PlayerPrefs.DeleteAll();
		Example.Play("load Level1");
	}

	static Score Score () {
		return GameObject.Find("gui_score").GetComponent<Score>();
	}

	static string Text (string name) {
		return GameObject.Find(name).GetComponent<GUIText>().text;
	}

	[Fact]
	public void CoinAddsOnePointAndHides () {
		Example.Play("touch Coin_0");
		Assert.Equal(1, Score().score);
		Assert.Equal("1", Text("gui_score"));
		Assert.False(GameObject.Find("Coin_0").GetComponent<Renderer>().enabled);
	}

	[Fact]
	public void ObstacleEndsTheGameAndReloadsAfterHalfASecond () {
		Example.Play("touch Coin_0");
		Example.Play("touch Coin_0");
		Example.Play("touch Spike");
		Assert.Null(GameObject.Find("Player"));
		Transform camera = GameObject.Find("Main Camera").transform;
		float x = camera.position.x;
		// The touch frame plus 25 make 26 frames of 1/60 s, about 0.43 s, short of the half-second
		// reload. The camera has stopped and the score still stands.
		Example.Play("frames 25");
		Assert.Equal(x, camera.position.x);
		Assert.Equal(2, Score().score);
		// 36 frames, 0.6 s, pass it: the reloaded level starts at 0 after saving the best score
		// and counting the death.
		Example.Play("frames 10");
		Assert.NotNull(GameObject.Find("Player"));
		Assert.Equal(0, Score().score);
		Assert.Equal(2, PlayerPrefs.GetInt("Highscore1"));
		Assert.Equal(1, PlayerPrefs.GetInt("DeathCount"));

		// A second death scoring 0 leaves the high score at 2 but still raises the death count.
		Example.Play("touch Spike");
		Example.Play("frames 35");
		Assert.Equal(2, PlayerPrefs.GetInt("Highscore1"));
		Assert.Equal(2, PlayerPrefs.GetInt("DeathCount"));

		// each level keeps its own high score
		Example.Play("load Level2");
		Example.Play("touch Coin_0");
		Example.Play("touch Spike");
		Example.Play("frames 35");
		Assert.Equal(1, PlayerPrefs.GetInt("Highscore2"));
		Assert.Equal(2, PlayerPrefs.GetInt("Highscore1"));
	}

	[Fact]
	public void RiddleCoinMovesTheScoreByThree () {
		Example.Play("touch Riddle Coin");
		// Only the size is checked, so the coin may add or take away 3.
		Assert.Equal(3, System.Math.Abs(Score().score));
		Assert.False(GameObject.Find("Riddle Coin").GetComponent<Renderer>().enabled);

		// A load must put timeScale back to 1.
		Time.timeScale = 0.5f;
		Example.Play("load Level1");
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void StagesChangeAtTheScores () {
		string[] stages = { "Dawn", "Dusk", "Night" };
		// Any of the three names is accepted here.
		Assert.Contains(Text("Stage"), new[] { "Stage 1: Dawn", "Stage 1: Dusk", "Stage 1: Night" });
		for (int i = 0; i < 9; i++) {
			Example.Play("touch Coin_0");
		}
		Assert.StartsWith("Stage 1: ", Text("Stage"));
		// The tenth coin reaches 10, the start of stage 2. The console is captured to see a song
		// start with it.
		StringWriter console = new StringWriter();
		TextWriter standard = System.Console.Out;
		System.Console.SetOut(console);
		Example.Play("touch Coin_0");
		System.Console.SetOut(standard);
		Assert.StartsWith("Stage 2: ", Text("Stage"));
		Assert.Contains("sound song", console.ToString());

		// a riddle coin's +3 jumps past 20, and the stage still changes
		GameObject.Find("gui_score").SendMessage("addScore", 9);
		GameObject.Find("gui_score").SendMessage("addScore", 3);
		Example.Play("frames 1");
		Assert.StartsWith("Stage 3: ", Text("Stage"));

		Example.Play("load Menu");
		// On the menu the text is the bare stage name, with no Stage prefix.
		Assert.Contains(Text("Stage"), stages);
	}

	[Fact]
	public void NavigationMutesAndLoadsLevels () {
		SpriteRenderer volume = GameObject.Find("Volume").GetComponent<SpriteRenderer>();
		Example.Play("click Volume");
		Assert.Equal("False", PlayerPrefs.GetString("Volume"));
		Assert.Equal(0, AudioListener.volume);
		Assert.Equal("volume off", volume.sprite.name);
		Example.Play("click Volume");
		Assert.Equal("True", PlayerPrefs.GetString("Volume"));
		Assert.Equal(1, AudioListener.volume);
		Assert.Equal("volume on", volume.sprite.name);

		Example.Play("click Back");
		// Back loads the menu after a delay: not yet after 11 frames (0.18 s), done by 14 (0.23
		// s).
		Example.Play("frames 10");
		Assert.Equal("Level1", Application.loadedLevelName);
		Example.Play("frames 3");
		Assert.Equal("Menu", Application.loadedLevelName);

		Example.Play("load Level1");
		Example.Play("key Escape");
		Assert.Equal("Menu", Application.loadedLevelName);

		Example.Play("load Level1");
		Example.Play("click Pause");
		// Pause loads the level set in gameNav.loadLevel, which Build sets to Level2.
		Assert.Equal("Level2", Application.loadedLevelName);
	}

	[Fact]
	public void MenuShowsTheSavedScoresAndRResets () {
		PlayerPrefs.SetInt("Highscore1", 7);
		PlayerPrefs.SetInt("DeathCount", 4);
		Example.Play("load Menu");
		Assert.Equal("7", Text("Highscore"));
		Assert.Equal("4", Text("Deaths"));
		Example.Play("key R");
		Assert.Equal(0, PlayerPrefs.GetInt("Highscore1"));
	}

	[Fact]
	public void HintFadesByOneFifthASecond () {
		GUIText hint = GameObject.Find("Hint").GetComponent<GUIText>();
		float alpha = hint.color.a;
		Example.Play("frames 60");
		Assert.Equal(alpha - 0.2f, hint.color.a, 3);
	}
}
