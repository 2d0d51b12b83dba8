// Stand-in of the Unity engine (not the engine): time, input, levels, settings and the log.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float fixedDeltaTime { get; set; } = 0.02f;
		public static float timeScale { get; set; } = 1;
	}

	public enum KeyCode { Escape }

	// Buttons by the names the code uses, set by the host.
	public static class Input
	{
		internal static HashSet<string> held = new HashSet<string>();
		internal static HashSet<string> down = new HashSet<string>();

		public static bool GetButton(string buttonName) { return held.Contains(buttonName) || down.Contains(buttonName); }
		public static bool GetButtonDown(string buttonName) { return down.Contains(buttonName); }
		/// <summary>
		/// The value is only 1 or 0, at once; Unity's axes run from -1 to 1 and ease between.
		/// </summary>
		public static float GetAxis(string axisName) { return GetButton(axisName) ? 1 : 0; }
		public static bool GetKeyDown(KeyCode key) { return down.Contains(key.ToString()); }
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }
		public static string loadedLevelName { get { return EngineHost.LevelNames[loadedLevel]; } }

		// Carried out at the end of the frame.
		public static void LoadLevel(int index) { EngineHost.pendingLevel = index; }
		/// <summary>
		/// A name not in LevelNames gives index -1, which is still queued; Unity logs an error and
		/// loads nothing.
		/// </summary>
		public static void LoadLevel(string name) { LoadLevel(Array.IndexOf(EngineHost.LevelNames, name)); }
		public static void Quit() { EngineHost.QuitRequested = true; }
	}

	public enum ScreenOrientation { LandscapeLeft }

	public static class Screen
	{
		public static ScreenOrientation orientation { get; set; }
	}

	// No assets ship: nothing is found.
	public static class Resources
	{
		public static Object Load(string path) { return null; }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}

	// Kept in PlayerPrefs.txt of the working folder, one "key=value" a line.
	public static class PlayerPrefs
	{
		const string arquivo = "PlayerPrefs.txt";

		static Dictionary<string, string> Ler()
		{
			Dictionary<string, string> valores = new Dictionary<string, string>();
			if (File.Exists(arquivo))
			{
				foreach (string linha in File.ReadAllLines(arquivo))
				{
					int i = linha.IndexOf('=');
					if (i > 0) valores[linha.Substring(0, i)] = linha.Substring(i + 1);
				}
			}
			return valores;
		}

		public static int GetInt(string key)
		{
			return Ler().TryGetValue(key, out string v) && int.TryParse(v, out int n) ? n : 0;
		}

		public static void SetInt(string key, int value)
		{
			Dictionary<string, string> valores = Ler();
			valores[key] = value.ToString();
			List<string> linhas = new List<string>();
			foreach (KeyValuePair<string, string> p in valores) linhas.Add(p.Key + "=" + p.Value);
			File.WriteAllLines(arquivo, linhas);
		}
	}
}
