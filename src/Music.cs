/*
 * Holds every AudioSource on this object in a static array indexed by Game.BGM, so any code can
 * load, play, stop and mute music through static calls. Awake fills that array, then calls
 * Game.SetMusic and applies the saved MuteMusic flag.
 */
using UnityEngine;

public class Music : MonoBehaviour {
	public static bool mute = false;

	public static AudioSource[] music = null;

	void Awake() {
		// The order of the AudioSource components decides which Game.BGM value reaches which
		// source; a value at or beyond their count throws.
		music = GetComponents<AudioSource>();
		
		Game.SetMusic();

		//Muteの設定
		Mute(System.Convert.ToBoolean(PlayerPrefs.GetInt("MuteMusic", 0)));
	}

	/* set()BGM用 */
	public static void Set(Game.BGM num, string fileName, float vol, float pitch, bool loop) {
		// A missing resource leaves the clip null and returns before volume, pitch and loop are
		// touched.
		music[(int)num].clip	= Resources.Load("Music/" + fileName) as AudioClip;
		if(music[(int)num].clip == null) {
			Debug.LogError("Not found " + fileName);
			return;
		}

		music[(int)num].volume	= vol;
		music[(int)num].pitch	= pitch;
		music[(int)num].loop	= loop;
	}

	/* play()BGM用 */
	public static void Play(Game.BGM num) {
		music[(int)num].Play();
	}
	public static void Play(Game.BGM num, float vol) {
		music[(int)num].volume = vol;
		music[(int)num].Play();
	}
	public static void Play(Game.BGM num, float pth, float vol) {
		music[(int)num].pitch = pth;
		music[(int)num].volume = vol;
		music[(int)num].Play();
	}

	/* cont()BGM用 */
	public static void Cont(Game.BGM num) {
		if(!music[(int)num].isPlaying) {
			music[(int)num].Play();
		}
	}
	public static void Cont(Game.BGM num, float pth, float vol) {
		music[(int)num].pitch = pth;
		music[(int)num].volume = vol;
		if(!music[(int)num].isPlaying) {
			music[(int)num].Play();
		}
	}

	/* Stop()BGM用 */
	public static void Stop(Game.BGM num) {
		music[(int)num].Stop();
	}
	public static void Stop() {
		for(int i = 0; i < music.Length; i++) {
			music[i].Stop();
		}
	}
	public static void Pause(Game.BGM num) {
		music[(int)num].Pause();
	}
	public static void Mute(bool flg) {
		for(int i = 0; i < music.Length; i++) {
			music[i].mute = flg;
		}
		mute = flg;
	}
}
