using UnityEngine;

/// <summary>
/// The game's shared state and tables: music and sound effect ids, the soups, the prefabs that the
/// scene sets and the size-limit challenge.
/// </summary>
public static class Game {
	// One AudioSource per value on the Music object.
	public enum BGM {
		MAIN,
		CHALLENGE,
	}

	// Every value must stay below 20, the size of Sound's pool.
	public enum SE {
		VIBRATE,
	}

	public struct Ramen {
		public Color materialColor;
	}

	// The soups and the colour of their oil.
	public static Ramen[] ramen = new Ramen[] {
		new Ramen { materialColor = new Color(0.95f, 0.65f, 0.25f, 0.8f) },	// shoyu
		new Ramen { materialColor = new Color(0.9f, 0.55f, 0.2f, 0.85f) },	// miso
		new Ramen { materialColor = new Color(1f, 0.95f, 0.8f, 0.7f) },		// tonkotsu
		new Ramen { materialColor = new Color(1f, 0.9f, 0.5f, 0.6f) },		// shio
	};
	public static int nowRamen = 0;

	// Set by the scene, as the inspector would.
	public static Material PfRamenMatOil;
	public static GameObject PfRamenBurst;
	public static GameObject PfOilBurst;

	public static bool IsPause = false;
	public static bool sizeLimit = false;
	public static float maxOilSize = 5f;
	public static float maxSpawnOilSize = 1f;
	public static float startLevel = 3f;
	// The visible soup, x and z.
	public static Rect screenArea = new Rect(-5f, -5f, 10f, 10f);
	public static int bonus = 0;

	public static void SetMusic() {
		Music.Set(BGM.MAIN, "Main", 0.8f, 1f, true);
		Music.Set(BGM.CHALLENGE, "Challenge", 0.8f, 1f, true);
	}

	public static void SetSound() {
		Sound.Set(SE.VIBRATE, "Vibrate", 1f, 1f);
	}

	// The challenge's result: this droplet's size and the best so far, kept in PlayerPrefs.
	public static void DispRecord(float size) {
		float best = Mathf.Max(size, PlayerPrefs.GetFloat("ChallengeRecord", 0f));
		PlayerPrefs.SetFloat("ChallengeRecord", best);
		MonoBehaviour.print(string.Format("Challenge: size {0:0.00}, best {1:0.00}", size, best));
	}
}
