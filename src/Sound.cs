/*
 * Keeps two static pools of AudioSources on this object: twenty for Game.SE effects and one for
 * each Sound.SE system sound. Each static method comes in two overloads, and the enum type passed
 * in picks the pool. Awake builds both pools, loads the system clips from Resources/Sound, calls
 * Game.SetSound, then applies the saved MuteSound flag. Calls made before Awake find no pools.
 */
using UnityEngine;

public class Sound : MonoBehaviour {
	#region 音の定義
	public enum SE {
		DECIDE,
		CANCEL,
		CURSOR,
		CLICK,
		PAUSE,
		TIPS,
		BEEP,
		DISP_CAPTURE,

		MAX
	}
	#endregion
	
	static AudioSource[] sound = null;
	static AudioSource[] soundSys;
	
	public static bool mute = false;
	
	void Awake() {
		// Game.SE values must stay below 20, the fixed size of this pool.
		sound = new AudioSource[20];
		for(int i = 0; i < 20; i++) {
			AudioSource tmp = gameObject.AddComponent<AudioSource>();
			tmp.playOnAwake = false;
			sound[i] = tmp;
		}
		
		// MAX is only a count, giving one source for each system sound.
		soundSys = new AudioSource[(int)SE.MAX];
		for(int i = 0; i < (int)SE.MAX; i++) {
			AudioSource tmp = gameObject.AddComponent<AudioSource>();
			tmp.playOnAwake = false;
			soundSys[i] = tmp;
		}

		Set(SE.DECIDE		, "Decide"			, 1, 1);
		Set(SE.CANCEL		, "Cancel"			, 1, 1);
		Set(SE.CURSOR		, "Cursor"			, 1, 1);
		Set(SE.CLICK		, "Click"			, 1, 1);
		Set(SE.PAUSE		, "Pause"			, 1, 1);
		Set(SE.TIPS			, "Tips"			, 1, 1);
		Set(SE.BEEP			, "Beep"			, 1, 1);
		Set(SE.DISP_CAPTURE	, "DispCapture"		, 1, 1);

		Game.SetSound();

		//Muteの設定
		Mute(System.Convert.ToBoolean(PlayerPrefs.GetInt("MuteSound", 0)));
	}

	#region Setter
	/* set()SE用 */
	public static void Set(Game.SE num, string fileName, float vol, float pth) {
		// A missing clip is logged and leaves the source with a null clip and its old volume and
		// pitch.
		sound[(int)num].clip = Resources.Load("Sound/" + fileName) as AudioClip;
		if(sound[(int)num].clip == null) {
			Debug.LogError("Not found " + fileName);
			return;
		}

		sound[(int)num].volume	= vol;
		sound[(int)num].pitch 	= pth;
		sound[(int)num].loop	= false;
	}

	/* set()システム用 */
	public static void Set(SE num, string fileName, float vol, float pth) {
		soundSys[(int)num].clip = Resources.Load("Sound/" + fileName) as AudioClip;
		if(soundSys[(int)num].clip == null) {
			Debug.LogError("Not found " + fileName);
			return;
		}

		soundSys[(int)num].volume	= vol;
		soundSys[(int)num].pitch 	= pth;
		soundSys[(int)num].loop		= false;
	}
	#endregion

	#region Player
	/* play()SE用 */
	public static void Play(Game.SE num) {
		sound[(int)num].Play();
	}
	/* play()システム用 */
	public static void Play(SE num) {
		soundSys[(int)num].Play();
	}
	/* ピッチ指定 */
	public static void Play(Game.SE num, float pth) {
		// The pitch and volume overloads change the source for good, and later plain Play calls
		// keep those values until Set runs again.
		sound[(int)num].pitch = pth;
		sound[(int)num].Play();
	}
	/* ピッチ指定 */
	public static void Play(SE num, float pth) {
		soundSys[(int)num].pitch = pth;
		soundSys[(int)num].Play();
	}
	/* ピッチと音量を指定 */
	public static void Play(Game.SE num, float pth, float vol) {
		sound[(int)num].pitch = pth;
		sound[(int)num].volume = vol;
		sound[(int)num].Play();
	}
	public static void Play(SE num, float pth, float vol) {
		soundSys[(int)num].pitch = pth;
		soundSys[(int)num].volume = vol;
		soundSys[(int)num].Play();
	}
	#endregion

	#region Checker
	/* 再生中かどうか確認する(SE用) */
	public static bool Check(Game.SE num) {
		return sound[(int)num].isPlaying;
	}

	/* 再生中かどうか確認する(システム用) */
	public static bool Check(SE num) {
		return soundSys[(int)num].isPlaying;
	}
	#endregion

	#region PlayLoop
	/* 再生後ループ設定(SE用) */
	public static void PlayLoop(Game.SE num) {
		// Loop stays on for later plays until Set resets it to false.
		sound[(int)num].Play();
		sound[(int)num].loop = true;
	}
	public static void PlayLoop(SE num) {
		soundSys[(int)num].Play();
		soundSys[(int)num].loop = true;
	}
	#endregion

	#region Stopper
	/* 停止(SE用) */
	public static void Stop(Game.SE num) {
		sound[(int)num].Stop();
	}
	public static void Stop(SE num) {
		soundSys[(int)num].Stop();
	}

	/* 停止(ALL) */
	public static void Stop() {
		// Stops every source in both pools, looping ones included.
		for(int i = 0; i < sound.Length; i++) {
			sound[i].Stop();
		}
		for(int i = 0; i < soundSys.Length; i++) {
			soundSys[i].Stop();
		}
	}
	#endregion

	public static void Pause(Game.SE num) {
		sound[(int)num].Pause();
	}
	public static void Pause(SE num) {
		soundSys[(int)num].Pause();
	}
	public static void Mute(bool flg) {
		// Mute covers both pools; a nonzero saved MuteSound value from Awake arrives here as true.
		for(int i = 0; i < sound.Length; i++) {
			sound[i].mute = flg;
		}
		for(int i = 0; i < soundSys.Length; i++) {
			soundSys[i].mute = flg;
		}
		mute = flg;
	}
}
