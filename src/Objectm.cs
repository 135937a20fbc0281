using UnityEngine;

/// <summary>
/// Looks up objects in a hierarchy.
/// </summary>
public static class Objectm {
	// The first of all descendants with that name, depth first; null when there is none.
	public static GameObject GetChildFromAll(GameObject obj, string name) {
		foreach(Transform child in obj.transform) {
			if(child.gameObject.name == name) { return child.gameObject; }
			GameObject found = GetChildFromAll(child.gameObject, name);
			if(found != null) { return found; }
		}
		return null;
	}
}
