// Stand-in for the Unity engine: what is seen and heard. Nothing is drawn or played; art is named
// placeholders, and sounds are written to the host's log.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Shader : Object
	{
		public Shader(string name) { this.name = name; }
	}

	public class Texture : Object
	{
		public Texture(string name) { this.name = name; }
	}

	public class Material : Object
	{
		public Color color = Color.white;
		public Texture mainTexture;
		public Shader shader;
		internal Dictionary<string, Vector4> vectors = new Dictionary<string, Vector4>();
		public Material(Shader shader) { this.shader = shader; name = shader.name; }
		public Material(Material source)
		{
			color = source.color; mainTexture = source.mainTexture; shader = source.shader; name = source.name;
			vectors = new Dictionary<string, Vector4>(source.vectors);
		}
		public void SetVector(string propertyName, Vector4 vector) { vectors[propertyName] = vector; }
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		/// <summary>The material the scene gives; material is the renderer's own copy of it.</summary>
		public Material sharedMaterial;
		Material own;
		internal bool wasVisible;
		public Material material
		{
			get
			{
				if (own == null) own = sharedMaterial != null ? new Material(sharedMaterial) : new Material(new Shader("Diffuse"));
				return own;
			}
			set { own = value; }
		}
		public Material[] materials { get { return new Material[] { material }; } }
		internal override void OnCloned() { wasVisible = false; if (own != null) own = new Material(own); }
	}

	public class MeshRenderer : Renderer { }

	public class TextMesh : Component
	{
		public string text = "";
	}

	public class AnimationClip : Object
	{
		public AnimationClip(string name) { this.name = name; }
	}

	public class AudioClip : Object
	{
		public AudioClip(string name) { this.name = name; }
	}

	public class AnimationState
	{
		public string name;
		public float speed = 1f;
		public WrapMode wrapMode;
		public int layer;
		internal double start;
		/// <summary>A state played Once ends after its clip's length (blank clips last 1 s at speed 1).</summary>
		internal bool Ended { get { return wrapMode == WrapMode.Once && speed != 0 && Time.now >= start + 1 / System.Math.Abs(speed); } }
	}

	/// <summary>CrossFade and Play stop the clips of the same layer and start the clip unless it plays
	/// already; the clip that plays now is the playing one on the highest layer.</summary>
	public class Animation : Behaviour
	{
		public WrapMode wrapMode;
		Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		List<AnimationState> playing = new List<AnimationState>();

		/// <summary>Host API: the clip that plays now, or null when stopped.</summary>
		public string CurrentClip
		{
			get
			{
				AnimationState top = null;
				foreach (AnimationState s in playing) if (!s.Ended && (top == null || s.layer >= top.layer)) top = s;
				return top == null ? null : top.name;
			}
		}

		public AnimationState this[string name]
		{
			get
			{
				AnimationState s;
				if (!states.TryGetValue(name, out s)) states[name] = s = new AnimationState { name = name, wrapMode = wrapMode };
				return s;
			}
		}
		public bool Play(string animation) { CrossFade(animation); return true; }
		public void CrossFade(string animation)
		{
			AnimationState s = this[animation];
			if (!playing.Contains(s) || s.Ended) s.start = Time.now;
			playing.RemoveAll(p => p.layer == s.layer);
			playing.Add(s);
		}
		public void Stop() { playing.Clear(); }
		internal override void OnCloned() { states = new Dictionary<string, AnimationState>(); playing = new List<AnimationState>(); }
	}

	public struct Keyframe
	{
		public float time, value;
		public Keyframe(float time, float value) { this.time = time; this.value = value; }
	}

	public class AnimationCurve
	{
		public Keyframe[] keys = new Keyframe[0];
		public AnimationCurve(params Keyframe[] keys) { this.keys = keys; }

		/// <summary>Linear between keys, held flat outside them, 0 without keys.</summary>
		public float Evaluate(float time)
		{
			if (keys.Length == 0) return 0;
			if (time <= keys[0].time) return keys[0].value;
			for (int i = 1; i < keys.Length; i++)
				if (time <= keys[i].time)
				{
					Keyframe a = keys[i - 1], b = keys[i];
					return a.value + (b.value - a.value) * (time - a.time) / (b.time - a.time);
				}
			return keys[keys.Length - 1].value;
		}
	}

	public class AudioSource : Behaviour
	{
		public float pitch = 1f;
		public bool mute;
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume)
		{
			EngineHost.Log("Sound: " + (clip == null ? "none" : clip.name));
		}
	}

	public static class AudioListener
	{
		public static float volume = 1f;
	}

	/// <summary>Plays from when its object becomes active, for its duration.</summary>
	public class ParticleSystem : Component
	{
		public float duration = 5f;
		public bool enableEmission = true;
		public Color startColor = Color.white;
		double startTime = double.MinValue;

		public bool isPlaying { get { return go.activeInHierarchy && Time.now < startTime + duration; } }
		public void Play(bool withChildren)
		{
			startTime = Time.now;
			if (withChildren) foreach (ParticleSystem p in GetComponentsInChildren<ParticleSystem>()) p.startTime = Time.now;
		}
		public bool IsAlive(bool withChildren)
		{
			if (!withChildren) return isPlaying;
			foreach (ParticleSystem p in GetComponentsInChildren<ParticleSystem>()) if (p.isPlaying) return true;
			return false;
		}
		internal override void OnActivated() { startTime = Time.now; }
	}

	public class ParticleEmitter : Component
	{
		public bool emit = true;
	}

	public static class GUI
	{
		public static void Label(Rect position, string text) { }
	}

	public class TouchScreenKeyboard
	{
		public bool done;
		public bool wasCanceled;
		public string text = "";
	}

	public class AsyncOperation
	{
		public float progress;
	}
}
