// Stand-in for the Unity engine's renderer, sound and camera pieces: meshes, materials, textures,
// audio sources, lights, particles and cameras keep what the scripts set; nothing is drawn or heard.
using System;
using System.Collections.Generic;

namespace UnityEngine {
	public class Mesh : Object { }

	public class MeshFilter : Component {
		public Mesh mesh, sharedMesh;
	}

	public class Renderer : Component {
		public bool enabled = true;
		public Material[] materials = new Material[0];
		public Material material {
			get { return materials.Length > 0 ? materials[0] : null; }
			// Unity's Renderer.material hands back a per-renderer copy the first time it is read.
			// This stub returns the shared instance itself, so a change reaches every renderer
			// that holds it.
			set { if (materials.Length == 0) materials = new Material[1]; materials[0] = value; }
		}
		public Material sharedMaterial { get { return material; } set { material = value; } }
		public Material[] sharedMaterials { get { return materials; } set { materials = value; } }
	}

	public class MeshRenderer : Renderer { }

	public class Material : Object {
		readonly Dictionary<string, Color> colors = new Dictionary<string, Color>();
		readonly Dictionary<string, Texture> textures = new Dictionary<string, Texture>();
		public Material(string name) { this.name = name; }
		public Material(Material source) { name = source.name; colors = new Dictionary<string, Color>(source.colors); textures = new Dictionary<string, Texture>(source.textures); }
		public Color color { get { return GetColor("_Color"); } set { SetColor("_Color", value); } }
		public Texture mainTexture { get { return GetTexture("_MainTex"); } set { SetTexture("_MainTex", value); } }
		public void SetColor(string property, Color c) { colors[property] = c; }
		public Color GetColor(string property) { Color c; return colors.TryGetValue(property, out c) ? c : Color.white; }
		readonly Dictionary<string, float> floats = new Dictionary<string, float>();
		public void SetFloat(string property, float f) { floats[property] = f; }
		public float GetFloat(string property) { float f; return floats.TryGetValue(property, out f) ? f : 0; }
		public void SetTexture(string property, Texture t) { textures[property] = t; }
		public Texture GetTexture(string property) { Texture t; return textures.TryGetValue(property, out t) ? t : null; }
	}

	public class Texture : Object {
		public int width, height;
	}

	/// <summary>A texture's pixels, blank (white) until set.</summary>
	public class Texture2D : Texture {
		Color[] pixels;
		public Texture2D(int width, int height) {
			this.width = width; this.height = height;
			pixels = new Color[width * height];
			for (int i = 0; i < pixels.Length; i++) pixels[i] = Color.white;
		}
		public Color GetPixel(int x, int y) { return pixels[Mathf.Clamp(y, 0, height - 1) * width + Mathf.Clamp(x, 0, width - 1)]; }
		public void SetPixel(int x, int y, Color c) { pixels[y * width + x] = c; }
		public void Apply() { }
		public Color GetPixelBilinear(float u, float v) {
			return GetPixel(Mathf.FloorToInt(Mathf.Repeat(u, 1) * width), Mathf.FloorToInt(Mathf.Repeat(v, 1) * height));
		}
	}

	public class Cubemap : Texture { }

	public class AudioClip : Object {
		public float length;
		public AudioClip(string name, float length) { this.name = name; this.length = length; }
	}

	public class AudioSource : Behaviour {
		public AudioClip clip;
		public float volume = 1, pitch = 1, time, dopplerLevel = 1, minDistance = 1, maxDistance = 500;
		public bool loop, mute, playOnAwake = true;
		bool playing;
		float end;
		// A clip that does not loop stops at its end (game time).
		public bool isPlaying { get { return playing && (loop || Time.time < end); } }
		public void Play() { playing = true; end = clip != null && clip.length > 0 ? Time.time + clip.length : float.MaxValue; }
		public void Stop() { playing = false; }
		public void Pause() { playing = false; }
		/// <summary>
		/// Plays nothing in this stub and leaves isPlaying unchanged, whereas Unity plays the clip
		/// once.
		/// </summary>
		public void PlayOneShot(AudioClip c) { }
	}

	public class Light : Behaviour {
		public float intensity = 1, range = 10;
		public Color color = Color.white;
	}

	public class ParticleSystem : Component {
		public bool isPlaying { get; private set; }
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
		public void Clear() { }
	}

	public class Camera : Behaviour {
		public float fieldOfView = 60;
		public static Camera main {
			get { GameObject go = GameObject.FindWithTag("MainCamera"); return go == null ? null : go.GetComponent<Camera>(); }
		}
		/// <summary>The ray from the camera through a point of the screen (pixels from the bottom left).</summary>
		public Ray ScreenPointToRay(Vector3 p) {
			float k = 2 * (float)Math.Tan(fieldOfView * Mathf.Deg2Rad / 2);
			float sx = (p.x / Screen.width - 0.5f) * k * Screen.width / Screen.height, sy = (p.y / Screen.height - 0.5f) * k;
			return new Ray(transform.position, transform.forward + transform.right * sx + transform.up * sy);
		}
	}
}
