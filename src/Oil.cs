/*
 * Controls one oil droplet. Each frame it grows toward defaultScale, wobbles after Vibrate,
 * deletes itself off screen, blends its color and slides into another droplet during a merge.
 * Combine marks both droplets so neither is culled, and on arrival the mover destroys itself while
 * the target stays. Vibrate wears down hp for small normal droplets until Burst spawns effects,
 * may award a bonus and removes the droplet.
 */
using UnityEngine;

public class Oil : MonoBehaviour {
	public const short TYPE_NORMAL = 0;

	public short type;

	public bool IsBurst = false;

	int hp;

	public bool IsCombine;

	//最小、最大
	float[] ENLARGE_SPEED = new float[2]{ 0.4f, 5f };
	//最小、最大
	float[] COMBINE_SPEED = new float[2]{ 0.5f, 1.5f };

	Vector3 startPos;
	float count = -1f;

	public GameObject targetObj;

	public Color targetCol;
	public float countCol = -1f;

	public bool IsExtra = false;

	public float defaultScale = 1f;

	float countVib = -1f;
	float vibLevel = -1f;

	Rigidbody cmpRig;
	Renderer cmpRen;

	// Use this for initialization
	void Start () {
		cmpRig = GetComponent<Rigidbody>();
		cmpRen = GetComponent<Renderer>();

		cmpRen.material = new Material(Game.PfRamenMatOil);

		cmpRen.material.color = targetCol = Game.ramen[Game.nowRamen].materialColor;

		// Random.Range with ints excludes the max, so hp is 25 to 49 vibrations.
		hp = Random.Range(25, 50);
	}
	
	// Update is called once per frame
	void Update () {
		if(Game.IsPause) { return; }

		cmpRig.WakeUp();

		//最大サイズ制限
		defaultScale = Mathf.Min(defaultScale, Game.maxOilSize);

		if(transform.localScale.x <= defaultScale) {
			// Each frame covers a fixed fraction of the remaining gap: at scale 0.5, target 1,
			// deltaTime 0.02 and speed 5, scale becomes 0.55. It snaps to the target once within
			// 0.01.
			float scale = transform.localScale.x + (defaultScale - transform.localScale.x) * Time.deltaTime * ENLARGE_SPEED[Game.sizeLimit ? 1 : 0];
			if(Mathf.Abs(scale - defaultScale) <= 0.01f) {
				scale = defaultScale;
			}
			transform.localScale = new Vector3(scale, scale, Mathf.Min(1f, scale));
			cmpRig.mass = scale;
		}

		if(countVib >= 0f) {
			// Height wobbles around the width once per second with amplitude vibLevel/10. vibLevel
			// starts at a third of the width and drops by one per second, so a droplet of width 3
			// wobbles for one second.
			float y = transform.localScale.x + Mathf.Sin(countVib * 2f * Mathf.PI) * vibLevel / 10f;
			transform.localScale = new Vector3(transform.localScale.x, y, transform.localScale.z);
			countVib = Mathf.Repeat(countVib + Time.deltaTime, 1f);
			vibLevel -= Time.deltaTime;
			if(vibLevel <= 0f) {
				countVib = -1f;
			}
		}

		// Merging droplets are exempt from this check. Half the x scale is tested along x, and
		// half the y scale along world z.
		if(!IsCombine) {
			//カメラの範囲外に出たら削除
			if(transform.position.x + transform.localScale.x / 2f < Game.screenArea.xMin ||
			   Game.screenArea.xMax < transform.position.x - transform.localScale.x / 2f ||
			   transform.position.z + transform.localScale.y / 2f < Game.screenArea.yMin ||
			   Game.screenArea.yMax < transform.position.z - transform.localScale.y / 2f) {
				Destroy(gameObject);
			}
		}

		//ﾏｰｼﾞ中の色変動
		if(countCol >= 0f) {
			cmpRen.material.color = Color.Lerp(cmpRen.material.color, targetCol, countCol);
			countCol += Time.deltaTime * COMBINE_SPEED[Game.sizeLimit ? 1 : 0];
			if(countCol >= 1f) {
				countCol = -1f;
			}
		}

		//ﾏｰｼﾞ
		CombineProcess();
	}

	// The material copy made in Start goes with the droplet.
	void OnDestroy() {
		if(cmpRen != null) { Destroy(cmpRen.material); }
	}

	//結合処理
	void CombineProcess() {
		// A negative count means no merge is running. Otherwise the droplet follows the target's
		// current position at a fixed height of 0.5. Once count reaches 1, it releases the
		// target's IsCombine and destroys itself.
		if(count < 0f) { return; }

		float x = Mathf.SmoothStep(startPos.x, targetObj.transform.position.x, count);
		float y = 0.5f;
		float z = Mathf.SmoothStep(startPos.z, targetObj.transform.position.z, count);
		transform.position = new Vector3(x, y, z);

		count += Time.deltaTime * COMBINE_SPEED[Game.sizeLimit ? 1 : 0];
		if(count >= 1f) {
			count = -1f;
			Oil oil = targetObj.GetComponent<Oil>();
			oil.IsCombine = false;
			Destroy(gameObject);
		}
	}

	//揺れる
	public void Vibrate(bool flgSound) {
		countVib = 0f;
		vibLevel = transform.localScale.x / 3f;
		// hp only drops for TYPE_NORMAL droplets smaller than Game.startLevel, and bursting
		// returns before the sound plays.
		if(type == TYPE_NORMAL && !CheckSize(defaultScale)) {
			hp--;
			if(hp <= 0) {
				Burst(false);
				return;
			}
		}

		if(flgSound) {
			Sound.Play(Game.SE.VIBRATE, Random.Range(0.7f, 1.4f),0.5f);
		}
	}

	//結合開始
	public void Combine(GameObject obj) {
		startPos = transform.position;
		targetObj = obj;
		count = 0f;
		IsCombine = true;
		Oil oil = obj.GetComponent<Oil>();
		oil.IsCombine = true;
	}

	//破裂
	public void Burst(bool flgScore) {
		IsBurst = true;
		GameObject eff = (GameObject)Instantiate(Game.PfRamenBurst);
		//ｻｲｽﾞ調整
		eff.transform.position = transform.position;
		eff.transform.localScale = transform.localScale;
		//判定
		if(Game.sizeLimit && Game.maxSpawnOilSize < defaultScale) {
			//小さいサイズで成功するとボーナスゲット
			int bonus = (int)(Mathf.Pow(10f * defaultScale / Game.screenArea.width, 2f) * 5f);
			if(bonus <= 0) { bonus = 1; }
			if(30 <= bonus) {
				bonus += 10;
			}
			Game.bonus += bonus;
			Popup pop = ((GameObject)Instantiate(Game.PfOilBurst)).GetComponent<Popup>();
			pop.Set3D(transform.position, "+" + bonus.ToString());
			pop.SetEffect(Popup.EFFECT.SWELL, Popup.EFFECT.BUBBLE, Popup.EFFECT.FADE_SWELL, new Vector2(1f, 1f), new Vector2(1.5f, 1.5f), new Vector2(1f, 1f));
		}

		//ﾁｬﾚﾝｼﾞ履歴表示
		if(Game.sizeLimit) {
			Game.DispRecord(defaultScale);
		}

		//自身削除
		Destroy(gameObject);
	}

	//指定サイズ超えの判定
	bool CheckSize(float size) {
		return Game.startLevel <= size;
	}
}
