/*
 * Each frame, writes Mono and total memory use, in kilobytes with a percentage, to this object's
 * GUIText and to four child GUITexts named Outline_0 to Outline_3.
 */
using UnityEngine;

public class MyMemory : MonoBehaviour {
	GUIText[] objOut = new GUIText[4];

	void Awake() {
		for(int i = 0; i < 4; i++) {
			objOut[i] = Objectm.GetChildFromAll(gameObject, "Outline_" + i.ToString()).GetComponent<GUIText>();
		}
	}
	
	// Update is called once per frame
	void Update () {
		uint monoUse	= UnityEngine.Profiler.GetMonoUsedSize();
		uint monoHeap	= UnityEngine.Profiler.GetMonoHeapSize();
		uint total		= UnityEngine.Profiler.GetTotalAllocatedMemory();
		uint totalRes	= UnityEngine.Profiler.GetTotalReservedMemory();
		// Integer division gives whole kilobytes, so 2,097,152 bytes shows as 0,002,048; the
		// percentages use double math.
		string mes = string.Format("mono:{0:0,000,000}/{1:0,000,000} kb({2:00.0}%)\ntotal:{3:0,000,000}/{4:0,000,000} kb({5:00.0}%)\n",
			monoUse / 1024, monoHeap / 1024, 100.0 * monoUse / monoHeap,
			total / 1024, totalRes / 1024, 100.0 * total / totalRes);
		GetComponent<GUIText>().text = mes;
		for(int i = 0; i < 4; i++) { objOut[i].text = mes; }
	}
}
