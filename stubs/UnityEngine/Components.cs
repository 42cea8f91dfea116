// Stand-in for the Unity engine: the built-in components, with no rendering, sound or physics solver behind them.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public float aspect = 1.0f;
		public Rect rect = new Rect(0.0f, 0.0f, 1.0f, 1.0f);

		// A plain perspective camera with a 60 degree field of view, looking along its forward (z) axis
		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			float h = position.z * (float)Math.Tan(Math.PI / 6.0);
			float nx = (position.x / Screen.width - rect.x) / rect.width * 2.0f - 1.0f;
			float ny = (position.y / Screen.height - rect.y) / rect.height * 2.0f - 1.0f;
			return transform.position + transform.rotation.Apply(new Vector3(nx * h * aspect, ny * h, position.z));
		}
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material { get; } = new Material();
	}

	public class Material : Object
	{
		Dictionary<string, Texture> textures = new Dictionary<string, Texture>();

		public Color color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
		public void SetTexture(string name, Texture value) { textures[name] = value; }
		public Texture GetTexture(string name) { Texture value; textures.TryGetValue(name, out value); return value; }
	}

	public class Texture : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public bool isPlaying { get; private set; }
		public void Play() { isPlaying = true; }
	}

	public class TextMesh : Component
	{
		public string text;
	}

	// The host loop moves the object by its velocity each frame, with gravity
	public class Rigidbody : Component
	{
		public Vector3 velocity;
	}

	public class Collider : Component
	{
	}

	public class SphereCollider : Collider
	{
		public float radius = 0.5f;
	}

	public class Joint : Component
	{
		public float breakForce = float.PositiveInfinity;
		public float breakTorque = float.PositiveInfinity;
	}

	public class FixedJoint : Joint
	{
	}

	public class Collision
	{
		public GameObject gameObject;
	}

	public class WaitForSeconds
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}
}
