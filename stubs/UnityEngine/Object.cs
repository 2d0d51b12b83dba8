// Stand-in of the Unity engine (not the engine): objects, components, messages and the
// transform hierarchy, with only the members that this project calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		string nome = "";
		internal bool destroyed;

		public virtual string name { get { return nome; } set { nome = value; } }

		// A destroyed object compares equal to null, as in the engine.
		internal static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.destroyed; }
		public static implicit operator bool(Object o) { return !IsNull(o); }
		public static bool operator ==(Object a, Object b)
		{
			if (IsNull(a) || IsNull(b)) return IsNull(a) && IsNull(b);
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object o) { return ReferenceEquals(this, o); }
		public override int GetHashCode() { return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this); }

		// Carried out at the end of the frame.
		public static void Destroy(Object obj)
		{
			if (!IsNull(obj)) EngineHost.pendingDestroy.Add(obj);
		}

		public static Object Instantiate(Object original)
		{
			// Only a GameObject can be copied here; a component passed in throws
			// InvalidCastException, where Unity copies its object and returns the copied
			// component.
			return GameObject.Clone((GameObject)original);
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject copia = GameObject.Clone((GameObject)original);
			copia.transform.position = position;
			copia.transform.rotation = rotation;
			return copia;
		}
	}

	public sealed class GameObject : Object
	{
		internal static List<GameObject> all = new List<GameObject>();
		internal List<Component> components = new List<Component>();
		bool ativo = true;
		public string tag = "Untagged";
		public Transform transform { get; private set; }

		public GameObject() : this("New Game Object") { }
		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform();
			Attach(transform);
			all.Add(this);
		}

		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return ativo; } }
		public bool activeInHierarchy
		{
			get { return ativo && !destroyed && (ReferenceEquals(transform.parent, null) || transform.parent.gameObject.activeInHierarchy); }
		}
		/// <summary>
		/// Only the flag changes; Unity would also send OnEnable or OnDisable to the object's
		/// scripts.
		/// </summary>
		public void SetActive(bool value) { ativo = value; }

		internal void Attach(Component c)
		{
			c.dono = this;
			components.Add(c);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			Attach(c);
			return c;
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (Component c in components)
			{
				if (!c.destroyed && c is T t) return t;
			}
			return null;
		}

		public Animation animation { get { return GetComponent<Animation>(); } }
		public Rigidbody2D rigidbody2D { get { return GetComponent<Rigidbody2D>(); } }
		public Collider2D collider2D { get { return GetComponent<Collider2D>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public ParticleSystem particleSystem { get { return GetComponent<ParticleSystem>(); } }

		// Calls the method of that name on every script of the object, disabled ones too.
		public void SendMessage(string methodName)
		{
			if (!EngineHost.Deliver(this, methodName))
			{
				Debug.Log("SendMessage " + methodName + " has no receiver!");
			}
		}

		/// <summary>
		/// This matches the whole name only; Unity also takes paths such as a/b.
		/// </summary>
		public static GameObject Find(string name)
		{
			foreach (GameObject g in all)
			{
				if (g.name == name && g.activeInHierarchy) return g;
			}
			return null;
		}

		/// <summary>
		/// An undefined tag just gives an empty array here, whereas Unity throws for a tag it does
		/// not know.
		/// </summary>
		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			List<GameObject> achados = new List<GameObject>();
			foreach (GameObject g in all)
			{
				if (g.tag == tag && g.activeInHierarchy) achados.Add(g);
			}
			return achados.ToArray();
		}

		// A copy of the object with its children and components; references that point inside
		// the original point at the copy's counterparts.
		internal static GameObject Clone(GameObject original)
		{
			Dictionary<Object, Object> mapa = new Dictionary<Object, Object>();
			GameObject copia = CloneTree(original, null, mapa);
			foreach (Object o in new List<Object>(mapa.Values))
			{
				if (o is Component c) Remap(c, mapa);
			}
			copia.name = original.name + "(Clone)";
			return copia;
		}

		static GameObject CloneTree(GameObject o, Transform pai, Dictionary<Object, Object> mapa)
		{
			GameObject g = new GameObject(o.name);
			g.tag = o.tag;
			g.ativo = o.ativo;
			mapa[o] = g;
			mapa[o.transform] = g.transform;
			g.transform.CopyLocal(o.transform, pai);
			foreach (Component c in o.components)
			{
				if (c is Transform || c.destroyed) continue;
				Component nova = c.CloneComponent();
				g.Attach(nova);
				mapa[c] = nova;
			}
			foreach (Transform filho in o.transform.children.ToArray())
			{
				CloneTree(filho.gameObject, g.transform, mapa);
			}
			return g;
		}

		static void Remap(Component c, Dictionary<Object, Object> mapa)
		{
			for (Type t = c.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
			{
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					object v = f.GetValue(c);
					if (v is Object o && mapa.TryGetValue(o, out Object novo))
					{
						f.SetValue(c, novo);
					}
					else if (v is Array a)
					{
						Array copia = (Array)a.Clone();
						for (int i = 0; i < copia.Length; i++)
						{
							if (copia.GetValue(i) is Object e && mapa.TryGetValue(e, out Object n)) copia.SetValue(n, i);
						}
						f.SetValue(c, copia);
					}
					else if (v is IList lista && v.GetType().IsGenericType)
					{
						IList copia = (IList)Activator.CreateInstance(v.GetType());
						foreach (object e in lista)
						{
							copia.Add(e is Object oe && mapa.TryGetValue(oe, out Object n) ? n : e);
						}
						f.SetValue(c, copia);
					}
				}
			}
		}
	}

	public class Component : Object
	{
		internal GameObject dono;
		// A destroyed component throws when used, as in the engine.
		public GameObject gameObject
		{
			get
			{
				if (destroyed) throw new InvalidOperationException("The object of type " + GetType().Name + " has been destroyed but you are still trying to access it.");
				return dono;
			}
		}
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }

		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
		public Animation animation { get { return gameObject.animation; } }
		public Rigidbody2D rigidbody2D { get { return gameObject.rigidbody2D; } }
		public Collider2D collider2D { get { return gameObject.collider2D; } }
		public Renderer renderer { get { return gameObject.renderer; } }
		public ParticleSystem particleSystem { get { return gameObject.particleSystem; } }

		// The engine's own components copy whole; scripts copy their serialized (public) fields.
		internal virtual Component CloneComponent()
		{
			Component c = (Component)MemberwiseClone();
			c.OnCloned();
			return c;
		}
		internal virtual void OnCloned() { }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public static void print(object message) { Debug.Log(message); }

		internal override Component CloneComponent()
		{
			MonoBehaviour c = (MonoBehaviour)Activator.CreateInstance(GetType());
			for (Type t = GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
			{
				// Only public fields are copied; Unity also copies private fields marked
				// SerializeField and fields of the project's own serializable classes, which are
				// left at their defaults here.
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly))
				{
					if (Serializable(f.FieldType)) f.SetValue(c, f.GetValue(this));
				}
			}
			c.enabled = enabled;
			return c;
		}

		static bool Serializable(Type t)
		{
			if (t.IsArray) return Serializable(t.GetElementType());
			if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) return Serializable(t.GetGenericArguments()[0]);
			return t.IsPrimitive || t.IsEnum || t == typeof(string) || typeof(Object).IsAssignableFrom(t)
				|| (t.IsValueType && t.Assembly == typeof(Object).Assembly);
		}
	}

	public class Transform : Component
	{
		Vector3 posLocal;
		Quaternion rotLocal = Quaternion.identity;
		Transform pai;
		internal List<Transform> children = new List<Transform>();
		public Vector3 localScale = new Vector3(1, 1, 1);

		internal void CopyLocal(Transform o, Transform novoPai)
		{
			posLocal = o.posLocal;
			rotLocal = o.rotLocal;
			localScale = o.localScale;
			pai = novoPai;
			if (!ReferenceEquals(novoPai, null)) novoPai.children.Add(this);
		}

		public Vector3 localPosition { get { return posLocal; } set { posLocal = value; } }

		public Vector3 position
		{
			// The parent's localScale is left out, so a child of a scaled parent sits where it
			// would under an unscaled one; Unity scales the offset.
			get { return ReferenceEquals(pai, null) ? posLocal : pai.position + pai.rotation * posLocal; }
			set { posLocal = ReferenceEquals(pai, null) ? value : Quaternion.Inverse(pai.rotation) * (value - pai.position); }
		}

		public Quaternion rotation
		{
			get { return ReferenceEquals(pai, null) ? rotLocal : pai.rotation * rotLocal; }
			set { rotLocal = ReferenceEquals(pai, null) ? value : Quaternion.Inverse(pai.rotation) * value; }
		}

		// Setting the parent keeps the world position and rotation.
		public Transform parent
		{
			get { return pai; }
			set
			{
				Vector3 p = position;
				Quaternion r = rotation;
				if (!ReferenceEquals(pai, null)) pai.children.Remove(this);
				pai = value;
				if (!ReferenceEquals(value, null)) value.children.Add(this);
				position = p;
				rotation = r;
			}
		}

		public int childCount { get { return children.Count; } }
		public Transform GetChild(int index) { return children[index]; }

		public Transform FindChild(string name)
		{
			foreach (Transform t in children)
			{
				if (t.name == name) return t;
			}
			return null;
		}

		// Moves along the object's own axes.
		public void Translate(float x, float y, float z) { Translate(new Vector3(x, y, z)); }
		public void Translate(Vector3 translation) { position = position + rotation * translation; }
	}
}
