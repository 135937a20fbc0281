/*
 * Each Add method creates a GameObject in Host's scene and adds the components its script needs
 * before the script itself, because AddComponent on a scene object runs Awake at once. The cursor
 * is the one object built as a prefab and copied, so its texture array is in place when its Awake
 * runs. Dbg.visible and Oil.defaultScale are set after AddComponent, so the Awake has already run
 * and only later calls see them. SetGamePrefabs must come before anything that copies Game's
 * prefabs.
 */
using UnityEngine;

/// <summary>
/// Unity's part: the scene's objects and Game's prefabs, built in code as the scene file would hold
/// them. Fields that an Awake reads are set on a prefab and copied in, as a scene is loaded.
/// </summary>
public static class Scene {
	/// <summary>
	/// Host.Prefab keeps these objects out of the scene, so they get no Awake or Update until
	/// Instantiate copies them.
	/// </summary>
	public static void SetGamePrefabs() {
		Game.PfRamenMatOil = new Material();
		Game.PfRamenMatOil.color = new Color(1f, 1f, 1f, 1f);

		Game.PfRamenBurst = Host.Prefab("PfRamenBurst");
		// The prefab's tint alpha of 1 stays as set, because Renderer.material gives each copy its
		// own Material on first read.
		Game.PfRamenBurst.AddComponent<Renderer>().material = Tinted(new Color(1f, 1f, 1f, 1f));
		Game.PfRamenBurst.AddComponent<AudioSource>();
		Game.PfRamenBurst.AddComponent<OilBurst>();

		Game.PfOilBurst = Host.Prefab("PfOilBurst");
		Game.PfOilBurst.AddComponent<TextMesh>();
		Game.PfOilBurst.AddComponent<Popup>();
	}

	public static Sound AddSound() {
		return new GameObject("Sound").AddComponent<Sound>();
	}

	public static Music AddMusic() {
		GameObject obj = new GameObject("Music");
		// One AudioSource per BGM value in enum order, so index (int)bgm picks that track.
		foreach(Game.BGM bgm in System.Enum.GetValues<Game.BGM>()) { obj.AddComponent<AudioSource>(); }
		return obj.AddComponent<Music>();
	}

	public static Dbg AddDbg(bool visible) {
		GameObject obj = new GameObject("Dbg");
		// GUIText goes in first, so it is already there when Dbg's Awake runs.
		obj.AddComponent<GUIText>();
		Dbg dbg = obj.AddComponent<Dbg>();
		// This is set after Dbg's Awake has run.
		dbg.visible = visible;
		return dbg;
	}

	// Outline_3 lies under Outline_2.
	public static MyMemory AddMemory() {
		GameObject obj = new GameObject("MyMemory");
		obj.AddComponent<GUIText>();
		Transform parent = obj.transform;
		for(int i = 0; i < 4; i++) {
			GameObject outline = new GameObject("Outline_" + i);
			outline.AddComponent<GUIText>();
			outline.transform.parent = parent;
			// The parent is switched only after Outline_2 is attached. Outline_0 to Outline_2
			// therefore sit directly under MyMemory, and only Outline_3 nests; a depth-first
			// search by name still finds it.
			if(i == 2) { parent = outline.transform; }
		}
		return obj.AddComponent<MyMemory>();
	}

	public static MovieCursor AddCursor() {
		GameObject prefab = Host.Prefab("MovieCursor");
		prefab.AddComponent<GUITexture>().color = new Color(1f, 1f, 1f, 0f);
		prefab.AddComponent<MovieCursor>().texture = new Texture2D[] { new Texture2D { name = "Cursor" }, new Texture2D { name = "CursorDown" } };
		// Instantiate copies the field values and then calls Awake on the copies, so the clone's
		// Awake sees the texture array.
		return ((GameObject)Object.Instantiate(prefab)).GetComponent<MovieCursor>();
	}

	public static ScrollShader AddSoup() {
		GameObject obj = new GameObject("Soup");
		Material mat = new Material();
		// Both offsets are set to zero so that they exist on the material, which this Material
		// only reports once they are set.
		mat.mainTextureOffset = new Vector2(0f, 0f);
		mat.SetTextureOffset("_Detail", new Vector2(0f, 0f));
		obj.AddComponent<Renderer>().material = mat;
		return obj.AddComponent<ScrollShader>();
	}

	public static SleepView AddBody() {
		GameObject obj = new GameObject("Body");
		obj.AddComponent<Rigidbody>();
		// Both _TintColor and _Color end up declared on the body's material.
		Material mat = Tinted(new Color(0.5f, 0.5f, 0.5f, 0.5f));
		mat.color = new Color(0.8f, 0.6f, 0.4f, 1f);
		obj.AddComponent<Renderer>().material = mat;
		return obj.AddComponent<SleepView>();
	}

	public static MyAdMob AddAdMob() {
		return new GameObject("MyAdMob").AddComponent<MyAdMob>();
	}

	public static Oil AddOil(Vector3 position, float size) {
		GameObject obj = new GameObject("Oil");
		obj.transform.position = position;
		// The droplet starts at 0.1; defaultScale is set only after its Awake has run.
		obj.transform.localScale = new Vector3(0.1f, 0.1f, 0.1f);
		obj.AddComponent<Rigidbody>();
		obj.AddComponent<Renderer>();
		Oil oil = obj.AddComponent<Oil>();
		oil.defaultScale = size;
		return oil;
	}

	/// <summary>
	/// A material on which _TintColor is the only property declared.
	/// </summary>
	static Material Tinted(Color tint) {
		Material mat = new Material();
		mat.SetColor("_TintColor", tint);
		return mat;
	}
}
