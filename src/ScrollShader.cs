/*
 * Scrolls the material's main texture by scrollSpeedA and its _Detail texture by scrollSpeedB, in
 * UV units per second, wrapping each offset into 0 to 1.
 */
using UnityEngine;

public class ScrollShader : MonoBehaviour {
	private Renderer cmpRen;
	public Vector2 scrollSpeedA = new Vector2(0.005f, 0.005f);
	public Vector2 scrollSpeedB = new Vector2(-0.0025f, -0.0025f);
	void Awake() {
		cmpRen = GetComponent<Renderer>();
	}
	
	// Update is called once per frame
	void Update () {
		// At 0.005 per second the main texture takes 200 seconds to cycle once.
		gameObject.GetComponent<Renderer>().material.mainTextureOffset = new Vector2(Mathf.Repeat(cmpRen.material.mainTextureOffset.x + scrollSpeedA.x * Time.deltaTime, 1f), Mathf.Repeat(cmpRen.material.mainTextureOffset.y + scrollSpeedA.y * Time.deltaTime, 1f));

		Vector2 vec = cmpRen.material.GetTextureOffset("_Detail");
		cmpRen.material.SetTextureOffset("_Detail", new Vector2(Mathf.Repeat(vec.x + scrollSpeedB.x * Time.deltaTime, 1f), Mathf.Repeat(vec.y + scrollSpeedB.y * Time.deltaTime, 1f)));
	}
}
