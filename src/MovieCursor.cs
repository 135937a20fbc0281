/*
 * Draws a GUITexture cursor that follows the mouse, fades it in or out with Left Shift, swaps its
 * texture while the left button is held, and saves a screenshot when F is pressed.
 */
using UnityEngine;

public class MovieCursor : MonoBehaviour {
	public Texture2D[] texture;

	public int superSize = 1;

	public bool reverse;

	private float vel;

	GUITexture cmpTex;

	void Awake() {
		cmpTex = GetComponent<GUITexture>();
		cmpTex.texture = texture[0];
	}


	// Update is called once per frame
	void Update () {
		if(Input.GetKeyDown(KeyCode.F)) {
			string file = "Ss_" + System.DateTime.Now.ToString("yyMMdd-HHmmss") + ".png";
			Application.CaptureScreenshot(file, superSize);
			print ("Screen Shot -> " + file);
		}

		// With reverse false the cursor fades out unless Shift is held; with reverse true it fades
		// out while Shift is held. In the fading-out case the early return leaves the position and
		// texture as they were.
		if(Input.GetKey(KeyCode.LeftShift) == reverse) {
			cmpTex.enabled = true;
			cmpTex.color = new Color(cmpTex.color.r, cmpTex.color.g, cmpTex.color.b, Mathf.SmoothDamp(cmpTex.color.a, 0f, ref vel, 0.05f));
			return;
		} else {
			cmpTex.enabled = true;
			cmpTex.color = new Color(cmpTex.color.r, cmpTex.color.g, cmpTex.color.b, Mathf.SmoothDamp(cmpTex.color.a, 1f, ref vel, 0.05f));
		}

		transform.position = Camera.main.ScreenToViewportPoint(Input.mousePosition);
		if(Input.GetMouseButton(0)) { cmpTex.texture = texture[1]; } else { cmpTex.texture = texture[0]; }
	}
}
