using UnityEngine;

/// <summary>
/// Burst effect that grows by up to 10% and fades out over about 0.1 seconds.
/// </summary>
public class OilBurst : MonoBehaviour {
	const float WAVE_PIXEL_RATE = 0.93359375f;

	float startSize, finalSize;
	float defaultSize;

	float count = 0f;

	Renderer cmpRen;

	// Use this for initialization
	void Start () {
		cmpRen = GetComponent<Renderer>();
		defaultSize = transform.localScale.x;

		cmpRen.material.color = Game.ramen[Game.nowRamen].materialColor;

		gameObject.GetComponent<AudioSource>().pitch = Random.Range(1f, 1.5f);
	}
	
	// Update is called once per frame
	void Update () {
		if(count >= 1f) {
			Destroy(gameObject);
			return;
		}
		float exSize = defaultSize * (1f + count / 10f);
		transform.localScale = new Vector3(exSize, exSize, exSize);

		Color bef = cmpRen.material.GetColor("_TintColor");
		cmpRen.material.SetColor("_TintColor", new Color(bef.r, bef.g, bef.b, Mathf.Lerp(1f, 0f, count)));

		// Rate 10 means count reaches 1 after 0.1s; the renderer is hidden then and the object
		// destroyed next frame.
		count += Time.deltaTime * 10f;
		if(count >= 1f) {
			cmpRen.enabled = false;
		}
	}

	// The material copy that Start's first use of cmpRen.material made goes with the effect.
	void OnDestroy() {
		if(cmpRen != null) { Destroy(cmpRen.material); }
	}
}
