// Stand-in for the Unity engine (UnityEngine.dll), which is not rebuilt: only the members that the
// scripts call, so that they run outside the engine. Nothing is drawn and no sound is made.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }

		// Copies a GameObject with its children and their components, as Unity does.
		public static Object Instantiate(Object original)
		{
			GameObject copy = ((GameObject)original).copy(null);
			copy.name = original.name + "(Clone)";
			return copy;
		}

		// Takes a GameObject out of its parent at once; it is no longer live.
		public static void Destroy(Object obj)
		{
			GameObject go = (GameObject)obj;
			go.transform.parent = null;
			go.kill();
		}
	}

	public class GameObject : Object
	{
		internal static List<GameObject> s_live = new List<GameObject>();
		List<Component> m_components = new List<Component>();
		bool m_active = true;

		public GameObject(string name)
		{
			this.name = name;
			AddComponent<Transform>();
			s_live.Add(this);
		}

		public Transform transform { get { return (Transform)m_components[0]; } }
		public bool activeSelf { get { return m_active; } }

		public void SetActive(bool value)
		{
			m_active = value;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			c.gameObject = this;
			m_components.Add(c);
			return c;
		}

		public T GetComponent<T>() where T : class
		{
			foreach (Component c in m_components)
				if (c is T)
					return c as T;
			return null;
		}

		// Calls the method, public or not, on each component that has it: with the value, or with none.
		public void SendMessage(string methodName, object value)
		{
			foreach (Component c in m_components.ToArray()) {
				MethodInfo method = c.GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
				if (method != null)
					method.Invoke(c, method.GetParameters().Length == 0 ? null : new object[] { value });
			}
		}

		internal GameObject copy(Transform parent)
		{
			GameObject obj = new GameObject(name);
			obj.m_active = m_active;
			obj.transform.parent = parent;
			obj.transform.localPosition = transform.localPosition;
			obj.transform.localScale = transform.localScale;
			for (int i = 1; i < m_components.Count; i++)
				obj.m_components.Add(m_components[i].copy(obj));
			foreach (Transform child in transform)
				child.gameObject.copy(obj.transform);
			return obj;
		}

		internal void kill()
		{
			s_live.Remove(this);
			foreach (Transform child in transform)
				child.gameObject.kill();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public T GetComponent<T>() where T : class
		{
			return gameObject.GetComponent<T>();
		}

		internal Component copy(GameObject obj)
		{
			Component c = (Component)MemberwiseClone();
			c.gameObject = obj;
			return c;
		}
	}

	public class MonoBehaviour : Component
	{
	}

	public class Transform : Component, IEnumerable
	{
		Transform m_parent;
		List<Transform> m_children = new List<Transform>();
		public Vector3 localPosition;
		public Vector3 localScale = Vector3.one;

		public Transform parent {
			get { return m_parent; }
			set {
				if (m_parent != null)
					m_parent.m_children.Remove(this);
				m_parent = value;
				if (value != null)
					value.m_children.Add(this);
			}
		}

		public Transform Find(string name)
		{
			foreach (Transform child in m_children)
				if (child.name == name)
					return child;
			return null;
		}

		public Transform FindChild(string name)
		{
			return Find(name);
		}

		public IEnumerator GetEnumerator()
		{
			return m_children.ToArray().GetEnumerator();
		}
	}

	public struct Vector2
	{
	}

	public struct Vector3
	{
		public float x;
		public float y;
		public float z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 one { get { return new Vector3(1, 1, 1); } }
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public static class Application
	{
		static string m_persistent_data_path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".config", "unity3d", "vr_gui");

		// A player, never the editor.
		public static bool isEditor { get { return false; } }

		// A test may point it elsewhere; it is created when asked for, as Unity's is always there.
		public static string persistentDataPath {
			get { Directory.CreateDirectory(m_persistent_data_path); return m_persistent_data_path; }
			set { m_persistent_data_path = value; }
		}

		public static event Action quitting;

		public static void Quit()
		{
			if (quitting != null)
				quitting();
		}
	}

	public static class Time
	{
		// Set by whoever runs the frames.
		public static float deltaTime;
	}

	public static class Resources
	{
		// The file of that path, whatever its extension, under the Resources folder beside the program.
		public static Object Load(string path)
		{
			string full = Path.Combine(AppContext.BaseDirectory, "Resources", path);
			string dir = Path.GetDirectoryName(full);
			string[] files = Directory.Exists(dir) ? Directory.GetFiles(dir, Path.GetFileName(full) + ".*") : new string[0];
			if (files.Length == 0)
				return null;
			if (Path.GetExtension(files[0]) == ".txt")
				return new TextAsset { name = Path.GetFileName(full), text = File.ReadAllText(files[0]) };
			return new AudioClip { name = Path.GetFileName(full) };
		}
	}

	public class TextAsset : Object
	{
		public string text;
	}

	public class AudioClip : Object
	{
	}

	// Makes no sound.
	public class AudioSource : Component
	{
		public AudioClip clip;
		public bool loop;
		public bool isPlaying;

		public void Play()
		{
			isPlaying = clip != null;
		}
	}
}
