/*
 * Sound and Music are checked on fresh scene objects: the AudioSource layout, mute read from
 * PlayerPrefs, and each source's play state, volume and pitch after every call.
 */
using UnityEngine;
using Xunit;

public class AudioTests : SceneTest {
	[Fact]
	public void SoundEffectsPlayLoopStopAndStartMutedFromPrefs() {
		// Set before AddSound, so the mute is read when the object is built.
		PlayerPrefs.SetInt("MuteSound", 1);
		AudioSource[] sources = Scene.AddSound().GetComponents<AudioSource>();
		Assert.DoesNotContain("Not found", log.ToString());
		// 20 sources serve Game.SE ids and one follows per Sound.SE value, so Sound.SE.DECIDE sits
		// at 20 plus its value.
		Assert.Equal(20 + (int)Sound.SE.MAX, sources.Length);
		Assert.True(Sound.mute);
		Assert.All(sources, source => Assert.True(source.mute));

		Sound.Play(Game.SE.VIBRATE, 1.2f, 0.5f);
		Assert.True(Sound.Check(Game.SE.VIBRATE));
		// Play writes pitch and volume onto the source of its own id.
		Assert.Equal(1.2f, sources[(int)Game.SE.VIBRATE].pitch);
		Assert.Equal(0.5f, sources[(int)Game.SE.VIBRATE].volume);
		Sound.PlayLoop(Sound.SE.DECIDE);
		Assert.True(sources[20 + (int)Sound.SE.DECIDE].loop);
		// Pause stops only VIBRATE's source and leaves DECIDE looping.
		Sound.Pause(Game.SE.VIBRATE);
		Assert.False(Sound.Check(Game.SE.VIBRATE));
		Assert.True(Sound.Check(Sound.SE.DECIDE));
		Sound.Stop();
		Assert.False(Sound.Check(Sound.SE.DECIDE));
	}

	[Fact]
	public void MissingSoundIsReportedAndKeepsTheSlotsSettings() {
		AudioSource vibrate = Scene.AddSound().GetComponents<AudioSource>()[(int)Game.SE.VIBRATE];
		// A missing clip leaves the source's volume and pitch at 1 rather than taking 0.3 and 2.
		Sound.Set(Game.SE.VIBRATE, "NoSuchSound", 0.3f, 2f);
		Assert.Contains("Not found NoSuchSound", log.ToString());
		Assert.Equal(1f, vibrate.volume);
		Assert.Equal(1f, vibrate.pitch);
	}

	[Fact]
	public void MusicContinuesStopsAndStartsMutedFromPrefs() {
		PlayerPrefs.SetInt("MuteMusic", 1);
		AudioSource[] tracks = Scene.AddMusic().GetComponents<AudioSource>();
		Assert.DoesNotContain("Not found", log.ToString());
		Assert.Equal("Challenge", tracks[(int)Game.BGM.CHALLENGE].clip.name);
		Assert.All(tracks, track => Assert.True(track.mute && track.loop));

		Music.Play(Game.BGM.MAIN);
		// Cont on a track that is playing keeps it playing and applies the new volume.
		Music.Cont(Game.BGM.MAIN, 1.5f, 0.2f);
		Assert.True(tracks[(int)Game.BGM.MAIN].isPlaying);
		Assert.Equal(0.2f, tracks[(int)Game.BGM.MAIN].volume);
		Music.Stop();
		Assert.False(tracks[(int)Game.BGM.MAIN].isPlaying);
		// Cont also starts a track that was stopped.
		Music.Cont(Game.BGM.CHALLENGE);
		Assert.True(tracks[(int)Game.BGM.CHALLENGE].isPlaying);
		Music.Pause(Game.BGM.CHALLENGE);
		Assert.False(tracks[(int)Game.BGM.CHALLENGE].isPlaying);
	}
}
