// Stand-in for Unity's assets and the components that show or play them. There is no renderer or
// sound device: a sprite, clip or texture is a blank placeholder with a name, GUI draws nothing,
// and an AudioSource logs the name of each clip it plays so that a run shows what was heard.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Sprite : Object
	{
	}

	public class AudioClip : Object
	{
	}

	public class Texture : Object
	{
	}

	public enum TextureFormat { RGB24 }

	public class Texture2D : Texture
	{
		public Texture2D (int width, int height)
		{
		}

		public Texture2D (int width, int height, TextureFormat format, bool mipmap) : this (width, height)
		{
		}

		public void ReadPixels (Rect source, int destX, int destY)
		{
		}

		public void Apply ()
		{
		}
	}

	public static class GUI
	{
		public static void BeginGroup (Rect position)
		{
		}

		public static void EndGroup ()
		{
		}

		public static void DrawTexture (Rect position, Texture image)
		{
		}
	}

	public class SpriteRenderer : Component
	{
		public Sprite sprite;
		public Color color = new Color (1, 1, 1, 1);
	}

	public class GUIText : Behaviour
	{
		public string text;
	}

	public class Animator : Behaviour
	{
		internal readonly Dictionary<string, bool> flags = new Dictionary<string, bool> ();

		public void SetBool (string name, bool value)
		{
			flags [name] = value;
		}

		public bool GetBool (string name)
		{
			bool value;
			return flags.TryGetValue (name, out value) && value;
		}
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;

		public void Play ()
		{
			Heard (clip);
		}

		public void PlayOneShot (AudioClip clip)
		{
			Heard (clip);
		}

		void Heard (AudioClip clip)
		{
			Debug.Log ("[sound] " + gameObject.name + " plays " + (clip == null ? "nothing" : clip.name));
		}
	}
}
