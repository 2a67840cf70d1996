// The engine host's part: builds each level as its scene would, runs frames, delivers touches,
// clicks and keys. Art and sound are blank placeholders.
using UnityEngine;

public static class Example {

	/// <summary>
	/// Runs before Example's first static member is used, so Build is in place before Main or a
	/// test's first Play calls Application.Open.
	/// </summary>
	static Example () {
		Application.levelBuilder = Build;
	}

	public static void Main () {
		Play("load Level1");
		string line;
		while ((line = System.Console.ReadLine()) != null) {
			Play(line);
		}
	}

	// frames N, touch NAME, click NAME, key R|Escape or load NAME; then prints every text
	public static void Play (string command) {
		// The split gives at most two parts, so a name with spaces stays whole: "touch Riddle
		// Coin" gives "touch" and "Riddle Coin". A bare word leaves name empty.
		string[] words = command.Split(' ', 2);
		string name = words.Length > 1 ? words[1] : "";
		// Every command but frames still runs one frame, so the touch, click or key is handled and
		// the one-frame input is cleared before the texts print.
		int frames = 1;
		switch (words[0]) {
			case "frames":
				frames = int.Parse(name);
				break;
			case "touch":
				// the first object of that name whose trigger is still on
				GameObject touched = GameObject.scene.Find(o => o.name == name && o.GetComponent<Collider2D>().enabled);
				// A name with no match touches nothing but still runs the frame below.
				if (touched) {
					// Player must still be active and in the scene, and some script on the touched
					// object must have OnTriggerEnter2D, or this throws.
					touched.SendMessage("OnTriggerEnter2D", GameObject.Find("Player").GetComponent<Collider2D>());
				}
				break;
			case "click":
				// The stub camera maps screen to world one to one, so the click lands on the
				// object's position.
				Input.mousePosition = GameObject.Find(name).transform.position;
				Input.click = true;
				break;
			case "key":
				// Enum.Parse is case-sensitive here and throws on a name outside None, R and
				// Escape.
				Input.key = System.Enum.Parse<KeyCode>(name);
				break;
			case "load":
				Application.Open(name);
				break;
			default:
				System.Console.WriteLine("commands: frames N, touch NAME, click NAME, key R|Escape, load NAME");
				return;
		}
		for (int i = 0; i < frames; i++) {
			Application.Frame(1f / 60);
		}
		foreach (GameObject gameObject in GameObject.scene) {
			GUIText text = gameObject.GetComponent<GUIText>();
			if (text) {
				// Alpha shows only when below 1, to at most three decimals: 0.8 prints as (alpha
				// 0.8).
				System.Console.WriteLine("  " + gameObject.name + ": " + text.text + (text.color.a < 1 ? "  (alpha " + text.color.a.ToString("0.###") + ")" : ""));
			}
		}
	}

	/// <summary>
	/// Objects every level shares are made first. Menu returns after adding its score texts, so it
	/// gets no player, coins, camera motion or navigation.
	/// </summary>
	public static void Build (string level) {
		GameObject camera = new GameObject("Main Camera");
		camera.AddComponent<Camera>();
		GameObject music = new GameObject("Music Manager");
		music.AddComponent<AudioSource>();
		// The AudioSource is added first on the same object, where MusicManager's audio getter
		// finds it.
		music.AddComponent<MusicManager>().sounds = new AudioClip[] { Clip("song A"), Clip("song B"), Clip("song C") };
		GameObject score = Text("gui_score", "0");
		score.AddComponent<Score>();
		ColorFader fader = new GameObject("Color Fader").AddComponent<ColorFader>();
		fader.stages = new string[] { "Dawn", "Dusk", "Night" };
		fader.themes = new GameObject[] { new GameObject("Theme Sea"), new GameObject("Theme Sand") };
		fader.guiStageName = Text("Stage", "").GetComponent<GUIText>();
		fader.scoreObject = score;
		fader.menu = level == "Menu";
		if (level == "Menu") {
			Text("Highscore", "").AddComponent<Highscore>().currentLevel = 1;
			Text("Highscore2", "").AddComponent<Highscore>().currentLevel = 2;
			Text("Deaths", "").AddComponent<DeathScore>();
			return;
		}
		camera.AddComponent<CameraVelocity>().speed = 2;
		GameOver gameOver = new GameObject("Game Over").AddComponent<GameOver>();
		gameOver.levelName = level;
		// Level2 and Level3 keep their own high scores; any other game level is level 1
		gameOver.currentLevel = level == "Level2" ? 2 : level == "Level3" ? 3 : 1;
		ParticleEffectHelper effects = new GameObject("Effects").AddComponent<ParticleEffectHelper>();
		effects.explosionEffect = new GameObject("Explosion");
		effects.coinEffect = new GameObject("Sparkle");
		effects.riddleCoinEffect = new GameObject("Riddle Sparkle");
		GameObject player = new GameObject("Player");
		player.tag = "Player";
		player.AddComponent<Collider2D>();
		// coins are known by the name Coin_0; enough of them for every stage
		for (int i = 0; i < 70; i++) {
			// Coins stand one unit apart from x 10 to x 79, past the spike at 6 and the riddle
			// coin at 9.
			Sprite("Coin_0", 10 + i).AddComponent<Collision>().coin = Clip("coin");
		}
		Sprite("Spike", 6).AddComponent<Collision>().explosion = Clip("explosion");
		Sprite("Riddle Coin", 9).AddComponent<CoinCollision>().coin = Clip("riddle coin");
		Text("Hint", "Collect the coins, dodge the spikes").AddComponent<FadeMeOut>().isText = true;
		GameObject nav = new GameObject("Navigation");
		nav.AddComponent<AudioSource>();
		GameNav gameNav = nav.AddComponent<GameNav>();
		gameNav.buttonSound = Clip("click");
		gameNav.volumeOn = new Sprite { name = "volume on" };
		gameNav.volumeOff = new Sprite { name = "volume off" };
		// Buttons sit at y 4, one unit apart, so each click's half-unit hit box takes only that
		// button.
		gameNav.back = Button("Back", -4);
		gameNav.volume = Button("Volume", -3);
		gameNav.pause = Button("Pause", -2);
		gameNav.spriteRendererVolume = gameNav.volume.AddComponent<SpriteRenderer>();
		gameNav.loadLevel = "Level2";
	}

	static AudioClip Clip (string name) {
		return new AudioClip { name = name };
	}

	static GameObject Text (string name, string text) {
		GameObject gameObject = new GameObject(name);
		gameObject.AddComponent<GUIText>().text = text;
		return gameObject;
	}

	static GameObject Sprite (string name, float x) {
		GameObject gameObject = new GameObject(name);
		gameObject.transform.position = new Vector3(x, 0, 0);
		gameObject.AddComponent<AudioSource>();
		gameObject.AddComponent<SpriteRenderer>();
		gameObject.AddComponent<Collider2D>();
		return gameObject;
	}

	static GameObject Button (string name, float x) {
		GameObject gameObject = new GameObject(name);
		gameObject.transform.position = new Vector3(x, 4, 0);
		gameObject.AddComponent<Collider2D>();
		return gameObject;
	}
}
