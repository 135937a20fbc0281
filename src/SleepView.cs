/*
 * Dims a material while this Rigidbody is awake and restores the colors captured in Awake when it
 * sleeps, acting only when the sleep state changes.
 */
using UnityEngine;

public class SleepView : MonoBehaviour {
	public GameObject target;
	/// <summary>
	/// Starts true, so a body that is already awake on the first Update is dimmed at once.
	/// </summary>
	bool befSleep = true;

	Color defaultColor;
	Color defaultTintColor;

	Rigidbody cmpRig;
	Material cmpMat;

	void Awake() {
		cmpRig = GetComponent<Rigidbody>();
		// Reading material from either renderer makes that renderer's own copy, so other objects
		// sharing the original are not dimmed.
		if(target != null) {
			cmpMat = target.GetComponent<Renderer>().material;
		} else {
			cmpMat = GetComponent<Renderer>().material;
		}

		if(cmpMat.HasProperty("_Color")) {
			defaultColor = cmpMat.GetColor("_Color");
		}
		if(cmpMat.HasProperty("_TintColor")) {
			defaultTintColor = cmpMat.GetColor("_TintColor");
		}
	}

	void Update () {
		if(befSleep == cmpRig.IsSleeping()) { return; }
		befSleep = cmpRig.IsSleeping();

		if(befSleep) {
			if(cmpMat.HasProperty("_Color")) {
				cmpMat.SetColor("_Color", defaultColor);
			}
			if(cmpMat.HasProperty("_TintColor")) {
				cmpMat.SetColor("_TintColor", defaultTintColor);
			}
		} else {
			if(cmpMat.HasProperty("_Color")) {
				cmpMat.SetColor("_Color", new Color(defaultColor.r / 2f, defaultColor.g / 2f, defaultColor.b / 2f, 0.5f));
			}
			if(cmpMat.HasProperty("_TintColor")) {
	cmpMat.SetColor("_TintColor", new Color(defaultTintColor.r, defaultTintColor.g, defaultTintColor.b, defaultTintColor.a / 2f));
			}
		}
	}
}
