using UnityEngine;

/// <summary>
/// Text popup at a world position that comes in, stays and goes out, each phase with its own
/// effect and scale, then removes itself.
/// </summary>
public class Popup : MonoBehaviour {
	public enum EFFECT {
		SWELL,
		BUBBLE,
		FADE_SWELL,
	}

	// Rate of each phase: in 0.25s, stay about 0.67s, out 0.25s.
	float[] PHASE_SPEED = new float[3]{ 4f, 1.5f, 4f };

	EFFECT[] effect = new EFFECT[3];
	Vector2[] scale = new Vector2[3];
	int phase = 0;
	float count = 0f;

	TextMesh cmpText;

	void Awake() {
		cmpText = GetComponent<TextMesh>();
	}

	public void Set3D(Vector3 pos, string text) {
		transform.position = pos;
		cmpText.text = text;
	}

	public void SetEffect(EFFECT inEffect, EFFECT stayEffect, EFFECT outEffect, Vector2 inScale, Vector2 stayScale, Vector2 outScale) {
		effect = new EFFECT[3]{ inEffect, stayEffect, outEffect };
		scale = new Vector2[3]{ inScale, stayScale, outScale };
	}

	void Update () {
		if(phase >= 3) {
			Destroy(gameObject);
			return;
		}

		float rate = 1f;
		switch(effect[phase]) {
		case EFFECT.SWELL:
			// Swells in from nothing to its scale.
			rate = Mathf.SmoothStep(0f, 1f, count);
			break;
		case EFFECT.BUBBLE:
			// Bobs around its scale twice a phase.
			rate = 1f + Mathf.Sin(count * 4f * Mathf.PI) * 0.1f;
			break;
		case EFFECT.FADE_SWELL:
			rate = 1f + count;
			cmpText.color = new Color(cmpText.color.r, cmpText.color.g, cmpText.color.b, 1f - count);
			break;
		}
		transform.localScale = new Vector3(scale[phase].x * rate, scale[phase].y * rate, 1f);

		count += Time.deltaTime * PHASE_SPEED[phase];
		if(count >= 1f) {
			count = 0f;
			phase++;
		}
	}
}
