/*
 * Game's prefabs are set before any object is added, then the scene's objects are added and
 * Host.Frame is stepped ninety times at 1/30 s. Scripted input and calls run on chosen frames
 * before each step. A status line is printed every fifteenth frame and after the frame-50 burst. A
 * key given to Input.Set is only read into the frame by the next Host.Frame, so each switch case
 * shapes the frame stepped just after it.
 */
using UnityEngine;

// Unity's part: builds the scene, runs three seconds of frames with scripted input and the calls
// that the game screen would make, and prints what happens.
Scene.SetGamePrefabs();
Scene.AddSound();
Scene.AddMusic();
Scene.AddDbg(true);
MyMemory memory = Scene.AddMemory();
MovieCursor cursor = Scene.AddCursor();
ScrollShader soup = Scene.AddSoup();
SleepView body = Scene.AddBody();
MyAdMob ad = Scene.AddAdMob();
Oil[] oils = {
	Scene.AddOil(new Vector3(-2f, 0.5f, 0f), 1.5f), Scene.AddOil(new Vector3(2f, 0.5f, 0f), 1f),
	Scene.AddOil(new Vector3(0f, 0.5f, 2f), 2f), Scene.AddOil(new Vector3(0f, 0.5f, -2f), 2f),
	Scene.AddOil(new Vector3(4f, 0.5f, 4f), 1f),
};

// Each pass runs the scripted calls first and then one frame, so that frame's Update sees them.
for(int frame = 0; frame < 90; frame++) {
	switch(frame) {
	case 1: Music.Play(Game.BGM.MAIN); ad.Show(); ad.Load(); break;
	// F is held for a single frame, so GetKeyDown reports it once.
	case 5: Input.Set(KeyCode.F, true); break;
	// LeftShift goes down as F is released and stays held until frame 40.
	case 6: Input.Set(KeyCode.F, false); Input.Set(KeyCode.LeftShift, true); break;
	case 10:
		// The body sleeps from here until WakeUp at frame 30.
		body.GetComponent<Rigidbody>().Sleep();
		oils[1].Combine(oils[2].gameObject);
		break;
	case 20: Input.Set(KeyCode.Mouse0, true); break;
	case 30:
		oils[0].Vibrate(true);
		MonoBehaviour.print("Oil 0 wobbles, its sound playing: " + Sound.Check(Game.SE.VIBRATE));
		body.GetComponent<Rigidbody>().WakeUp();
		ad.Show();
		ad.ShowInterstitial();
		break;
	case 40:
		// Vibrate(false) is called at most 50 times and stops as soon as IsBurst is true, so a
		// burst droplet is not wobbled again.
		for(int i = 0; i < 50 && !oils[0].IsBurst; i++) { oils[0].Vibrate(false); }
		MonoBehaviour.print("Oil 0 burst after its wobbles: " + oils[0].IsBurst);
		Input.Set(KeyCode.Mouse0, false);
		Input.Set(KeyCode.LeftShift, false);
		ad.Hide();
		ad.Load();
		break;
	// sizeLimit is set before the burst, so Burst(true) counts toward the challenge.
	case 50: Game.sizeLimit = true; oils[3].Burst(true); break;
	// x 9 is past screenArea's xMax of 5, outside the visible soup.
	case 60: oils[4].transform.position = new Vector3(9f, 0.5f, 0f); break;
	}
	// The mouse moves 10 pixels right each frame, reaching x 890 at frame 89.
	Input.mousePosition = new Vector3(frame * 10f, 360f, 0f);
	Host.Frame(1f / 30f);

	// frame % 15 == 14 prints after frames 15, 30, 45, 60, 75 and 90, since the label is frame +
	// 1; frame 50 is added so the challenge burst shows.
	if(frame % 15 == 14 || frame == 50) {
		GUITexture tex = cursor.GetComponent<GUITexture>();
		MonoBehaviour.print(string.Format("-- frame {0}: oils [{1}], bursts {2}, popups {3}, bonus {4}, cursor ({5:0.00}, {6:0.00}) {7} alpha {8:0.00}, soup offset {9:0.0000}, body colour {10:0.00}",
			frame + 1, string.Join(" ", System.Array.ConvertAll(Object.FindObjectsOfType<Oil>(), o => o.transform.localScale.x.ToString("0.00"))),
			Object.FindObjectsOfType<OilBurst>().Length, Object.FindObjectsOfType<Popup>().Length, Game.bonus,
			cursor.transform.position.x, cursor.transform.position.y, tex.texture.name, tex.color.a,
			soup.GetComponent<Renderer>().material.mainTextureOffset.x, body.GetComponent<Renderer>().material.color.r));
		MonoBehaviour.print(memory.GetComponent<GUIText>().text.TrimEnd());
	}
}
