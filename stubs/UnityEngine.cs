// Stand-in for the Unity engine: only what src/, example/ and tests/ call.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class GameObject
	{
		internal List<Component> components = new();
		public bool activeSelf = true;

		/// <summary>
		/// Unlike Unity, adding a component here runs none of its Awake or OnEnable, so callers
		/// send those messages themselves.
		/// </summary>
		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public Component GetComponent(Type type) => components.Find(type.IsInstanceOfType);
		public void SetActive(bool value) => activeSelf = value;
	}

	public class Component
	{
		public GameObject gameObject;
		public T GetComponent<T>() where T : Component => (T)gameObject.GetComponent(typeof(T));

		/// <summary>
		/// A name that no component has is skipped silently here, while Unity's default logs an
		/// error.
		/// </summary>
		public void SendMessage(string name)
		{
			foreach (Component component in gameObject.components)
				component.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(component, null);
		}
	}

	public class MonoBehaviour : Component { }
	public class Transform { }
	public class SpriteRenderer { }
	public class Sprite { }
	public class Camera : Component { public static Camera main; }

	public class AudioSource : Component
	{
		public bool isPlaying;
		public void Play() => isPlaying = true;
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, object> prefs = new();
		public static int GetInt(string key) => prefs.GetValueOrDefault(key) as int? ?? 0;
		public static string GetString(string key) => prefs.GetValueOrDefault(key) as string ?? "";
		public static void SetInt(string key, int value) => prefs[key] = value;
		public static void SetString(string key, string value) => prefs[key] = value;
	}

	public static class Time
	{
		/// <summary>
		/// Unlike Unity, deltaTime is set by callers and is not scaled by timeScale.
		/// </summary>
		public static float timeScale = 1, deltaTime;
	}

	public record struct Vector3(float x, float y, float z);

	public record struct Vector4(float x, float y, float z, float w)
	{
		public static Vector4 Lerp(Vector4 a, Vector4 b, float t)
		{
			t = Math.Clamp(t, 0, 1);
			return new Vector4(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t, a.w + (b.w - a.w) * t);
		}
	}

	public record struct Color(float r, float g, float b, float a)
	{
		public static implicit operator Vector4(Color c) => new Vector4(c.r, c.g, c.b, c.a);
		public static implicit operator Color(Vector4 v) => new Color(v.x, v.y, v.z, v.w);
	}

	public class AnimationCurve(float time_start, float value_start, float time_end, float value_end)
	{
		public static AnimationCurve Linear(float timeStart, float valueStart, float timeEnd, float valueEnd) => new(timeStart, valueStart, timeEnd, valueEnd);
		public float Evaluate(float time) => value_start + (value_end - value_start) * Math.Clamp((time - time_start) / (time_end - time_start), 0, 1);
	}

	public class RangeAttribute : Attribute
	{
		public RangeAttribute(float min, float max) { }
	}
}

namespace UnityEngine.UI
{
	public class RawImage : Component { public Color color; }
	public class Image : Component { public Sprite sprite; }
	public class Text : Component { public string text; }
}
