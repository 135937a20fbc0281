/*
 * Start hides this object's GUIText when visible is off and copies that setting to the static
 * IsVisible. The static log and rect methods do nothing.
 */
using UnityEngine;

public class Dbg : MonoBehaviour {
	#region メインの設定
	public bool visible = true;
	public bool menuEnabled = true;

	public static bool IsVisible = false;
	#endregion
	
	void Start() {
		if(!visible) {
			transform.gameObject.GetComponent<GUIText>().enabled = false;
		}

		IsVisible = visible;
	}

	public static void AddLog(string key, string mes) {}
	public static void RemoveLog(string key) {}
	
	public static void ClearLog() {}
	public static void DrawRect(Rect rect, Color col) {}
}
