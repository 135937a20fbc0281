/*
 * Droplets are added and run through SceneTest frames to check the soup colour, growth to
 * defaultScale, the maxOilSize cap, pause, wobble, burst, merging and leaving off screen. The
 * challenge tests cover the bonus, the record and the popup. The frame counts and time steps set
 * how far each animation has gone when it is asserted.
 */
using UnityEngine;
using Xunit;

public class OilTests : SceneTest {
	[Fact]
	public void DropletTakesTheSoupsColourGrowsWobblesAndBursts() {
		Scene.AddSound();
		Game.nowRamen = 2;
		Oil oil = Scene.AddOil(new Vector3(0f, 0.5f, 0f), 1f);
		// 400 frames are enough to grow from the 0.1 start to defaultScale 1.
		Frames(400);
		Assert.Equal(Game.ramen[2].materialColor, oil.GetComponent<Renderer>().material.color);
		Assert.Equal(new Vector3(1f, 1f, 1f), oil.transform.localScale);

		oil.Vibrate(true);
		Assert.True(Sound.Check(Game.SE.VIBRATE));
		Frames(3);
		Assert.NotEqual(1f, oil.transform.localScale.y);

		for(int i = 0; i < 50 && !oil.IsBurst; i++) { oil.Vibrate(false); }
		Assert.True(oil.IsBurst);
		Frames(1);
		Assert.Empty(Object.FindObjectsOfType<Oil>());
		Assert.Single(Object.FindObjectsOfType<OilBurst>());
	}

	[Fact]
	public void GrowthIsCappedAndPausedAndBigDropletsDoNotWearOut() {
		Game.maxOilSize = 5f;
		Oil oil = Scene.AddOil(new Vector3(0f, 0.5f, 0f), 9f);
		Frames(1);
		Game.IsPause = true;
		Vector3 paused = oil.transform.localScale;
		Frames(30);
		Assert.Equal(paused, oil.transform.localScale);

		Game.IsPause = false;
		Frames(600);
		// defaultScale 9 is held at maxOilSize 5, and the mass follows the size.
		Assert.Equal(new Vector3(5f, 5f, 1f), oil.transform.localScale);
		Assert.Equal(5f, oil.GetComponent<Rigidbody>().mass);
		// 60 wobbles do not burst a droplet this big.
		for(int i = 0; i < 60; i++) { oil.Vibrate(false); }
		Assert.False(oil.IsBurst);
	}

	[Fact]
	public void DropletMergesIntoAnotherAndLeavesOffScreen() {
		Oil from = Scene.AddOil(new Vector3(-2f, 0.5f, 0f), 1f);
		Oil into = Scene.AddOil(new Vector3(2f, 0.5f, 0f), 1f);
		Frames(1);
		from.Combine(into.gameObject);
		Assert.True(into.IsCombine);
		Frames(31);
		// After 31 frames the moving droplet is at x 0, between the two.
		Assert.Equal(0f, from.transform.position.x, 3);
		Frames(30);
		Assert.Equal(new[] { into }, Object.FindObjectsOfType<Oil>());
		Assert.False(into.IsCombine);

		// x 6 is past screenArea's xMax of 5, so the droplet is gone after one frame.
		into.transform.position = new Vector3(6f, 0.5f, 0f);
		Frames(1);
		Assert.Empty(Object.FindObjectsOfType<Oil>());
	}

	[Fact]
	public void BurstEffectGrowsFadesAndIsRemoved() {
		Oil oil = Scene.AddOil(new Vector3(1f, 0.5f, 2f), 1f);
		Frames(1);
		oil.Burst(false);
		// Two 1/60 s frames: the burst sits at the droplet, a little larger, and its tint alpha
		// has started to fall.
		Frames(2, 1f / 60f);
		OilBurst burst = Object.FindObjectsOfType<OilBurst>()[0];
		Renderer ren = burst.GetComponent<Renderer>();
		Assert.Equal(oil.transform.position, burst.transform.position);
		Assert.InRange(burst.transform.localScale.x / oil.transform.localScale.x, 1f, 1.1f);
		Assert.Equal(Game.ramen[Game.nowRamen].materialColor, ren.material.color);
		Assert.InRange(ren.material.GetColor("_TintColor").a, 0.5f, 0.99f);
		// The prefab's tint stays 1, since the copy's Renderer made its own Material.
		Assert.Equal(1f, Game.PfRamenBurst.GetComponent<Renderer>().material.GetColor("_TintColor").a);

		Frames(5, 1f / 60f);
		Assert.False(ren.enabled);
		Frames(1, 1f / 60f);
		Assert.Empty(Object.FindObjectsOfType<OilBurst>());
	}

	[Fact]
	public void ChallengeBurstAddsTheBonusAndKeepsTheRecord() {
		Game.sizeLimit = true;
		Oil oil = Scene.AddOil(new Vector3(0f, 0.5f, 0f), 2f);
		Frames(1);
		oil.Burst(true);
		// A size-2 challenge burst gives a bonus of 20.
		Assert.Equal(20, Game.bonus);
		Assert.Contains("Challenge: size 2.00, best 2.00", log.ToString());
		Assert.Equal(2f, PlayerPrefs.GetFloat("ChallengeRecord", 0f));
	}

	[Fact]
	public void ChallengeBonusRules() {
		Game.sizeLimit = true;
		Oil big = Scene.AddOil(new Vector3(0f, 0.5f, 0f), 2.5f), small = Scene.AddOil(new Vector3(1f, 0.5f, 0f), 0.8f);
		Frames(1);
		big.Burst(true);
		// Size 2.5 gives 31 plus 10; size 0.8 adds nothing but is still recorded, and the best
		// stays 2.5.
		Assert.Equal(31 + 10, Game.bonus);
		small.Burst(true);
		Assert.Equal(41, Game.bonus);
		Assert.Contains("Challenge: size 0.80, best 2.50", log.ToString());
		Frames(1);
		// Only the bonus-giving burst leaves a popup.
		Assert.Single(Object.FindObjectsOfType<Popup>());
	}

	[Fact]
	public void BonusPopupSwellsBobsFadesAndIsRemoved() {
		Game.sizeLimit = true;
		Oil oil = Scene.AddOil(new Vector3(1f, 0.5f, 2f), 2f);
		Frames(1);
		oil.Burst(true);
		// At 0.1 s a frame, count grows by 0.4 in the in and out phases and by 0.15 in the stay
		// phase. So the in phase ends in frame 3, the stay phase in frame 10 and the out phase in
		// frame 13, and frame 14 destroys the popup. Frame 1 draws the swell at count 0.
		Frames(1, 0.1f);
		Popup pop = Object.FindObjectsOfType<Popup>()[0];
		TextMesh text = pop.GetComponent<TextMesh>();
		Assert.Equal("+20", text.text);
		Assert.Equal(oil.transform.position, pop.transform.position);
		Assert.InRange(pop.transform.localScale.x, 0f, 0.5f);

		Frames(5, 0.1f);
		// Frame 6 is at stay count 0.3, so the bob is 1 + 0.1 × sin(1.2π), about 0.94.
		Assert.InRange(pop.transform.localScale.x, 1.5f * 0.9f, 1.5f * 1.1f);
		Assert.Equal(1f, text.color.a);

		// By frame 12 the out phase is at count 0.4: the scale is times 1.4 and the alpha is 0.6.
		Frames(6, 0.1f);
		Assert.True(pop.transform.localScale.x > 1f);
		Assert.True(text.color.a < 1f);
		Frames(2, 0.1f);
		Assert.Empty(Object.FindObjectsOfType<Popup>());
	}
}
