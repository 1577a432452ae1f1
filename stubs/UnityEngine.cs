// Stand-in for the Unity engine: only what the scripts call; the host (the start, the tests) runs its frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using static System.Reflection.BindingFlags;

namespace UnityEngine {

	public class MonoBehaviour {

		List<IEnumerator> routines = new List<IEnumerator> ();

		public void StartCoroutine (IEnumerator routine) {
			if (routine.MoveNext ()) routines.Add (routine);
		}

		public static void print (object message) { Debug.Log (message); }

		public void SendMessage (string name) {
			GetType ().GetMethod (name, Instance | Public | NonPublic).Invoke (this, null);
		}

		// One frame in the engine's order: Update, the routines' waits in scaled time, OnGUI.
		public void Frame (float seconds) {
			SendMessage ("Update");
			// Only waits on WaitForSeconds advance, so a routine yielding null never resumes,
			// unlike Unity, which resumes it next frame.
			routines.RemoveAll (r => r.Current is WaitForSeconds w && (w.left -= seconds * Time.timeScale) <= 0 && !r.MoveNext ());
			SendMessage ("OnGUI");
			GUI.click = null;
		}
	}

	public class WaitForSeconds (float seconds) { public float left = seconds; }
	public record struct Rect (float x, float y, float width, float height);
	public class Texture {}
	public class GUIStyle {}
	public class GUISkin { public GUIStyle[] customStyles = { new GUIStyle (), new GUIStyle () }; }

	public static class GUI {
		public static GUISkin skin;
		public static (float x, float y)? click;

		public static void DrawTexture (Rect position, Texture image) {}

		public static bool Button (Rect r, string text, GUIStyle style) {
			return click is { } c && c.x >= r.x && c.x < r.x + r.width && c.y >= r.y && c.y < r.y + r.height;
		}
	}

	public static class Screen { public static int width = 1280, height = 720; }
	public static class Time { public static float timeScale = 1; }
	public static class AudioListener { public static float volume = 1; }
	public static class Debug { public static void Log (object message) { Console.WriteLine (message); } }

	public static class Application {
		public static int loadedLevel, loads;

		/// <summary>
		/// Unity replaces the scene after the frame; this only records the number and counts the
		/// call.
		/// </summary>
		public static void LoadLevel (int level) {
			loadedLevel = level;
			loads++;
			Debug.Log ("Level " + level + " loaded");
		}
	}

	public static class PlayerPrefs {
		public static Dictionary<string, string> saved = new Dictionary<string, string> ();

		public static void SetString (string key, string value) { saved[key] = value; }

		public static void Save () {
			string text = string.Join (" ", saved);
			File.WriteAllText (Path.Combine (AppContext.BaseDirectory, "PlayerPrefs.txt"), text);
			Debug.Log ("PlayerPrefs saved: " + text);
		}
	}
}
