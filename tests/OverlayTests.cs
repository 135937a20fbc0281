/*
 * Each test adds one overlay script to a fresh scene, sets input, body or material state, advances
 * frames with Frames and then checks components, written files and the captured console log. Input
 * and Dbg are read through static members.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class OverlayTests : SceneTest {
	[Fact]
	public void DebugOverlayHidesItsTextWhenNotVisible() {
		Dbg dbg = Scene.AddDbg(false);
		Frames(1);
		Assert.False(dbg.GetComponent<GUIText>().enabled);
		Assert.False(Dbg.IsVisible);
	}

	[Fact]
	public void CursorSavesScreenshotsFollowsTheMouseAndFadesWithShift() {
		MovieCursor cursor = Scene.AddCursor();
		GUITexture tex = cursor.GetComponent<GUITexture>();
		Input.Set(KeyCode.F, true);
		Input.Set(KeyCode.LeftShift, true);
		Input.Set(KeyCode.Mouse0, true);
		Input.mousePosition = new Vector3(640f, 180f, 0f);
		Frames(10);
		string[] shots = Directory.GetFiles(".", "Ss_*.png");
		Assert.Single(shots);
		// Deleting the screenshot keeps files from this run from breaking Assert.Single on the
		// next run.
		File.Delete(shots[0]);
		Assert.Contains("Screen Shot -> Ss_", log.ToString());
		// Mouse pixels (640, 180) are expected to become 0.5 and 0.25, which fits a 1280 by 720
		// screen.
		Assert.Equal(0.5f, cursor.transform.position.x);
		Assert.Equal(0.25f, cursor.transform.position.y);
		Assert.Equal("CursorDown", tex.texture.name);
		Assert.True(tex.color.a > 0.9f);

		Input.Set(KeyCode.Mouse0, false);
		Frames(1);
		Assert.Equal("Cursor", tex.texture.name);

		Input.Set(KeyCode.LeftShift, false);
		Input.mousePosition = new Vector3(0f, 0f, 0f);
		Frames(10);
		Assert.True(tex.color.a < 0.1f);
		// With shift released, x stays at 0.5 even though the mouse moved to the origin.
		Assert.Equal(0.5f, cursor.transform.position.x);
	}

	[Fact]
	public void MemoryDisplayWritesItsTextAndTheFourOutlines() {
		MyMemory memory = Scene.AddMemory();
		Frames(1);
		string text = memory.GetComponent<GUIText>().text;
		// Two lines, each giving two nine-character comma-grouped numbers and a percentage with
		// one decimal.
		Assert.Matches(@"^mono:[\d,]{9}/[\d,]{9} kb\(\d+\.\d%\)\ntotal:[\d,]{9}/[\d,]{9} kb\(\d+\.\d%\)\n$", text);
		for(int i = 0; i < 4; i++) {
			Assert.Equal(text, Objectm.GetChildFromAll(memory.gameObject, "Outline_" + i).GetComponent<GUIText>().text);
		}
	}

	[Fact]
	public void SoupScrollsBothTexturesAndWraps() {
		ScrollShader soup = Scene.AddSoup();
		Material mat = soup.GetComponent<Renderer>().material;
		mat.mainTextureOffset = new Vector2(0.999f, 0.5f);
		Frames(1, 1f);
		// One one-second frame adds 0.005 to each axis, so 0.999 becomes 1.004 and wraps to 0.004.
		Assert.Equal(0.004f, mat.mainTextureOffset.x, 4);
		Assert.Equal(0.505f, mat.mainTextureOffset.y, 4);
		Assert.Equal(0.9975f, mat.GetTextureOffset("_Detail").x, 4);
	}

	[Fact]
	public void SleepViewDimsWhileAwakeAndRestoresAsleep() {
		SleepView view = Scene.AddBody();
		Rigidbody body = view.GetComponent<Rigidbody>();
		Material mat = view.GetComponent<Renderer>().material;
		Color color = mat.color, tint = mat.GetColor("_TintColor");
		Frames(1);
		// While awake, the rgb values are halved, the alpha is set to 0.5 and the tint alpha is
		// halved.
		Assert.Equal(new Color(color.r / 2f, color.g / 2f, color.b / 2f, 0.5f), mat.color);
		Assert.Equal(new Color(tint.r, tint.g, tint.b, tint.a / 2f), mat.GetColor("_TintColor"));
		// After one frame asleep, both colours must return to their starting values.
		body.Sleep();
		Frames(1);
		Assert.Equal(color, mat.color);
		Assert.Equal(tint, mat.GetColor("_TintColor"));
	}
}
