// Stand-in for the Unity engine's Resources, PlayerPrefs, WWW and WWWForm (UnityEngine): prefabs
// come from the builders the host registered, prefs are kept in a file under the folder the host
// names (in memory when none), and WWW makes a real HTTP request, so the http_proxy setting applies.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
	public static class Resources
	{
		/// <summary>The prefab registered for the path; nothing registered gives a blank placeholder.</summary>
		public static Object Load(string path)
		{
			Func<GameObject> builder;
			string name = path.Substring(path.LastIndexOf('/') + 1);
			if (!Engine.Prefabs.TryGetValue(path, out builder)) builder = () => new GameObject(name);
			return new GameObject(name, builder);
		}
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, string> values = new Dictionary<string, string>();
		static string folder;

		/// <summary>The folder the prefs file is kept in; null keeps them in memory only.</summary>
		public static string Folder
		{
			get { return folder; }
			set
			{
				folder = value;
				values.Clear();
				string file = File();
				if (file == null || !System.IO.File.Exists(file)) return;
				foreach (string line in System.IO.File.ReadAllLines(file))
				{
					int tab = line.IndexOf('\t');
					if (tab > 0) values[Uri.UnescapeDataString(line.Substring(0, tab))] = Uri.UnescapeDataString(line.Substring(tab + 1));
				}
			}
		}
		static string File() { return folder == null ? null : Path.Combine(folder, "prefs.txt"); }

		public static bool HasKey(string key) { return values.ContainsKey(key); }
		public static void DeleteKey(string key) { values.Remove(key); }
		public static void DeleteAll() { values.Clear(); }
		public static int GetInt(string key, int defaultValue = 0) { string v; return values.TryGetValue(key, out v) ? int.Parse(v) : defaultValue; }
		public static void SetInt(string key, int value) { values[key] = value.ToString(); }
		public static float GetFloat(string key, float defaultValue = 0f) { string v; return values.TryGetValue(key, out v) ? float.Parse(v, System.Globalization.CultureInfo.InvariantCulture) : defaultValue; }
		public static void SetFloat(string key, float value) { values[key] = value.ToString("R", System.Globalization.CultureInfo.InvariantCulture); }
		public static string GetString(string key, string defaultValue = "") { string v; return values.TryGetValue(key, out v) ? v : defaultValue; }
		public static void SetString(string key, string value) { values[key] = value; }
		public static void Save()
		{
			string file = File();
			if (file == null) return;
			Directory.CreateDirectory(folder);
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, string> kv in values) lines.Add(Uri.EscapeDataString(kv.Key) + "\t" + Uri.EscapeDataString(kv.Value));
			System.IO.File.WriteAllLines(file, lines);
		}
	}

	public class WWWForm
	{
		internal List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();
		public void AddField(string fieldName, string value) { fields.Add(new KeyValuePair<string, string>(fieldName, value)); }
	}

	public class WWW : IDisposable
	{
		Task task;
		string body, fault;

		public WWW(string url) : this(url, null) { }
		public WWW(string url, WWWForm form)
		{
			task = Task.Run(async () =>
			{
				try
				{
					using (HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) })
					{
						HttpResponseMessage response = form == null ? await client.GetAsync(url) : await client.PostAsync(url, new FormUrlEncodedContent(form.fields));
						body = await response.Content.ReadAsStringAsync();
						if (!response.IsSuccessStatusCode) fault = (int)response.StatusCode + " " + response.ReasonPhrase;
					}
				}
				catch (Exception e) { fault = e.Message; }
			});
		}

		public bool isDone { get { return task.IsCompleted; } }
		/// <summary>Waits for the answer: the frame loop holds a coroutine that yields this until then.</summary>
		internal bool Finish() { task.Wait(); return true; }
		public string text { get { Finish(); return body ?? ""; } }
		public string error { get { Finish(); return fault; } }
		public void Dispose() { }
	}
}
