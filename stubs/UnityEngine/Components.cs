// Stand-in of the Unity engine (not the engine): bodies and colliders moved by a plain step with
// no collision detection, and the components that draw, sound or animate, which only keep their
// state: nothing is rendered or played.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum ForceMode2D { Force, Impulse }

	public class Rigidbody2D : Component
	{
		public Vector2 velocity;
		public float mass = 1;
		public float gravityScale = 1;
		public bool isKinematic;
		internal Vector2 force;

		public void AddForce(Vector2 force, ForceMode2D mode = ForceMode2D.Force)
		{
			if (mode == ForceMode2D.Impulse) velocity = velocity + force * (1 / mass);
			else this.force = this.force + force;
		}

		// Velocity from force / mass and gravity, position from velocity.
		internal void Step(float dt)
		{
			if (!isKinematic)
			{
				velocity = velocity + (force * (1 / mass) + new Vector2(0, -9.81f * gravityScale)) * dt;
				if (velocity.x != 0 || velocity.y != 0) transform.position = transform.position + (Vector3)(velocity * dt);
			}
			force = new Vector2(0, 0);
		}
	}

	public class Collider2D : Behaviour
	{
		public bool isTrigger;
	}

	public class BoxCollider2D : Collider2D { }

	public class Collision2D
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public Vector2 relativeVelocity { get; internal set; }
	}

	public static class Physics2D
	{
		// The active colliders whose object lies within the circle.
		public static Collider2D[] OverlapCircleAll(Vector2 point, float radius)
		{
			// Each object counts when its position lies within the radius, whatever its collider's
			// size or shape, and only its first collider is returned; Unity tests the collider
			// shapes themselves.
			List<Collider2D> achados = new List<Collider2D>();
			foreach (GameObject g in GameObject.all)
			{
				Collider2D c = g.collider2D;
				if (g.activeInHierarchy && c && c.enabled && Vector2.Distance(g.transform.position, point) <= radius) achados.Add(c);
			}
			return achados.ToArray();
		}
	}

	public class AnimationState
	{
		public float time;
		public float speed = 1;
		public float length = 1;
	}

	public class Animation : Behaviour
	{
		Dictionary<string, AnimationState> estados = new Dictionary<string, AnimationState>();

		// A state is made on first use.
		public AnimationState this[string name]
		{
			get
			{
				// A name not yet known gets a new state here, where Unity gives null for a name
				// with no clip.
				if (!estados.TryGetValue(name, out AnimationState s)) estados[name] = s = new AnimationState();
				return s;
			}
		}

		// Nothing is animated.
		public void Play() { }
		public void Play(string animation) { }

		internal override void OnCloned()
		{
			Dictionary<string, AnimationState> copia = new Dictionary<string, AnimationState>();
			foreach (KeyValuePair<string, AnimationState> p in estados)
			{
				copia[p.Key] = new AnimationState { time = p.Value.time, speed = p.Value.speed, length = p.Value.length };
			}
			estados = copia;
		}
	}

	public class Animator : Behaviour { }
	public class Sprite : Object { }
	public class GUIStyle { }

	public class Material
	{
		public Color color = new Color(1, 1, 1, 1);
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material = new Material();
		public int sortingOrder;

		internal override void OnCloned() { material = new Material { color = material.color }; }
	}

	public class SpriteRenderer : Renderer
	{
		public Color color = new Color(1, 1, 1, 1);
	}

	public class TrailRenderer : Renderer
	{
		public float time;
	}

	public class TextMesh : Component
	{
		public string text = "";
	}

	public class ParticleSystem : Component
	{
		public float emissionRate = 10;
		public bool enableEmission = true;
		// Nothing is drawn.
		public void Play() { }
		public void Stop() { }
	}

	public class ParticleEmitter : Component
	{
		public bool emit = true;
	}

	public class AudioSource : Behaviour
	{
		public float volume = 1;
		/// <summary>
		/// This stays true until Stop, as nothing runs out here; in Unity it turns false when a
		/// clip that does not loop ends.
		/// </summary>
		public bool isPlaying { get; private set; }
		public void Play() { isPlaying = true; }
		public void PlayDelayed(float delay) { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}

	public class AudioListener : Behaviour { }
}
