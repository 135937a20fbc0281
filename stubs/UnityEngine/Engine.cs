// Stand-in for the Unity engine, not the engine itself: input, camera, screenshots, log,
// preferences, resources and the profiler. There is no renderer here, so CaptureScreenshot
// writes the named file without pixels.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;

namespace UnityEngine {
	public enum KeyCode {
		F,
		LeftShift,
		Mouse0,
	}

	public static class Input {
		// The host's part sets the mouse, and the keys and buttons held in the next frame.
		public static Vector3 mousePosition;
		static HashSet<KeyCode> next = new HashSet<KeyCode>(), now = new HashSet<KeyCode>(), before = new HashSet<KeyCode>();

		public static void Set(KeyCode key, bool held) {
			if(held) { next.Add(key); } else { next.Remove(key); }
		}

		internal static void NextFrame() {
			before = now;
			now = new HashSet<KeyCode>(next);
		}

		internal static void Clear() {
			next.Clear();
			now.Clear();
			before.Clear();
			mousePosition = new Vector3();
		}

		public static bool GetKey(KeyCode key) {
			return now.Contains(key);
		}

		// True only in the frame the key went down.
		public static bool GetKeyDown(KeyCode key) {
			return now.Contains(key) && !before.Contains(key);
		}

		public static bool GetMouseButton(int button) {
			return GetKey(KeyCode.Mouse0 + button);
		}
	}

	public class Camera {
		public static Camera main = new Camera();

		// There is no screen: a fixed one of this size in pixels.
		public const float width = 1280f, height = 720f;

		public Vector3 ScreenToViewportPoint(Vector3 position) {
			return new Vector3(position.x / width, position.y / height, position.z);
		}
	}

	public enum RuntimePlatform {
		Android,
		IPhonePlayer,
	}

	public static class Application {
		// The device the host runs as; Android unless the host's part sets it.
		public static RuntimePlatform platform = RuntimePlatform.Android;

		public static void CaptureScreenshot(string filename, int superSize) {
			File.WriteAllBytes(filename, new byte[0]);
		}
	}

	public static class Debug {
		public static void LogError(object message) {
			Console.Error.WriteLine(message);
		}
	}

	// Kept in memory for the run.
	public static class PlayerPrefs {
		static Dictionary<string, object> prefs = new Dictionary<string, object>();

		public static int GetInt(string key, int defaultValue) {
			return prefs.TryGetValue(key, out object value) ? (int)value : defaultValue;
		}

		public static float GetFloat(string key, float defaultValue) {
			return prefs.TryGetValue(key, out object value) ? (float)value : defaultValue;
		}

		public static void SetInt(string key, int value) { prefs[key] = value; }
		public static void SetFloat(string key, float value) { prefs[key] = value; }
		public static void DeleteAll() { prefs.Clear(); }
	}

	public static class Resources {
		// "Sound/Decide" is any file Resources/Sound/Decide.* beside the program; null when none.
		public static Object Load(string path) {
			string dir = Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path));
			string file = Path.GetFileName(path);
			if(!Directory.Exists(dir) || Directory.GetFiles(dir, file + ".*").Length == 0) { return null; }
			return new AudioClip { name = file };
		}
	}

	// This process's own figures from the .NET runtime.
	public static class Profiler {
		public static uint GetMonoUsedSize() { return Fit(GC.GetTotalMemory(false)); }
		public static uint GetMonoHeapSize() { return Fit(Math.Max(GC.GetTotalMemory(false), GC.GetGCMemoryInfo().TotalCommittedBytes)); }
		public static uint GetTotalAllocatedMemory() { return Fit(Environment.WorkingSet); }
		public static uint GetTotalReservedMemory() { return Fit(Math.Max(Environment.WorkingSet, Process.GetCurrentProcess().PrivateMemorySize64)); }

		static uint Fit(long bytes) {
			return (uint)Math.Min(bytes, uint.MaxValue);
		}
	}
}
