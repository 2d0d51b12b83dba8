// Stand-in of the Unity engine (not the engine): what the host program drives. It runs frames,
// sets buttons, reports contacts between objects and builds the levels through the host.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using System.Threading;

namespace UnityEngine
{
	public static class EngineHost
	{
		public static string[] LevelNames = new string[0];
		public static Action<int> LevelBuilder;
		public static bool QuitRequested;

		internal static List<Object> pendingDestroy = new List<Object>();
		internal static int? pendingLevel;
		static HashSet<string> soUmQuadro = new HashSet<string>();
		static HashSet<string> proximos = new HashSet<string>();
		static List<GameObject[]> contatos = new List<GameObject[]>();
		static Dictionary<string, MethodInfo> metodos = new Dictionary<string, MethodInfo>();
		static Stopwatch relogio = Stopwatch.StartNew();
		static double ultimoQuadro;
		static float acumulado;

		// B is down for the next frame only.
		public static void Press(string button) { proximos.Add(button); soUmQuadro.Add(button); }
		public static void Hold(string button) { proximos.Add(button); Input.held.Add(button); }
		public static void Release(string button) { Input.held.Remove(button); }

		// One frame, paced at about 60 a second of real time.
		public static void RunFrame()
		{
			double espera = ultimoQuadro + 1.0 / 60 - relogio.Elapsed.TotalSeconds;
			if (espera > 0) Thread.Sleep(TimeSpan.FromSeconds(espera));
			double agora = relogio.Elapsed.TotalSeconds;
			float real = (float)Math.Min(agora - ultimoQuadro, 1.0 / 3);
			ultimoQuadro = agora;
			Time.deltaTime = real * Time.timeScale;
			Input.down = proximos;
			proximos = new HashSet<string>();

			foreach (MonoBehaviour mb in Scripts())
			{
				// No Awake or OnEnable is ever sent here; a script's first call is Start, at the
				// head of the first frame that finds it enabled and active.
				if (!mb.started && mb.enabled && !mb.destroyed && mb.gameObject.activeInHierarchy)
				{
					mb.started = true;
					Call(mb, "Start");
				}
			}
			acumulado += Time.deltaTime;
			float passo = Time.deltaTime;
			while (acumulado >= Time.fixedDeltaTime && Time.fixedDeltaTime > 0)
			{
				acumulado -= Time.fixedDeltaTime;
				Time.deltaTime = Time.fixedDeltaTime;
				Broadcast("FixedUpdate");
				foreach (GameObject g in GameObject.all.ToArray())
				{
					Rigidbody2D r = g.rigidbody2D;
					if (r && g.activeInHierarchy) r.Step(Time.fixedDeltaTime);
				}
				foreach (GameObject[] par in contatos.ToArray())
				{
					if (!par[0].activeInHierarchy || !par[1].activeInHierarchy) { contatos.Remove(par); continue; }
					Deliver(par[0], "OnTriggerStay2D", par[1].collider2D);
					Deliver(par[1], "OnTriggerStay2D", par[0].collider2D);
				}
				Time.deltaTime = passo;
			}
			Broadcast("Update");
			Broadcast("LateUpdate");
			// OnGUI runs once a frame here, where Unity calls it at least twice, for layout and
			// repaint, and again for each input event.
			Broadcast("OnGUI");

			foreach (string b in soUmQuadro) Input.held.Remove(b);
			soUmQuadro.Clear();
			Input.down = new HashSet<string>();
			EndOfFrame();
		}

		// Destroys what was marked, then loads the level asked for.
		public static void EndOfFrame()
		{
			// Objects and components go without the OnDisable or OnDestroy calls Unity would send.
			while (pendingDestroy.Count > 0)
			{
				Object o = pendingDestroy[0];
				pendingDestroy.RemoveAt(0);
				if (o is GameObject g) DestroyTree(g, true);
				else if (o is Component c && !c.destroyed)
				{
					c.dono.components.Remove(c);
					c.destroyed = true;
				}
			}
			if (pendingLevel.HasValue)
			{
				int nivel = pendingLevel.Value;
				pendingLevel = null;
				LoadLevel(nivel);
			}
		}

		static void DestroyTree(GameObject g, bool raiz)
		{
			if (g.destroyed) return;
			if (raiz && !ReferenceEquals(g.transform.parent, null)) g.transform.parent.children.Remove(g.transform);
			g.destroyed = true;
			foreach (Component c in g.components) c.destroyed = true;
			GameObject.all.Remove(g);
			foreach (Transform t in g.transform.children) DestroyTree(t.gameObject, false);
		}

		// Every object goes and the host builds the level of that index.
		public static void LoadLevel(int index)
		{
			foreach (GameObject g in GameObject.all.ToArray()) DestroyTree(g, false);
			pendingDestroy.Clear();
			contatos.Clear();
			Application.loadedLevel = index;
			LevelBuilder(index);
			ultimoQuadro = relogio.Elapsed.TotalSeconds;
			acumulado = 0;
		}

		// Trigger messages on both when either collider is a trigger (and they stay in touch until
		// Leave), else collision messages with the relative velocity.
		public static bool Touch(GameObject a, GameObject b)
		{
			Collider2D ca = a.collider2D, cb = b.collider2D;
			if (!ca || !cb || !ca.enabled || !cb.enabled) return false;
			if (ca.isTrigger || cb.isTrigger)
			{
				contatos.Add(new GameObject[] { a, b });
				Deliver(a, "OnTriggerEnter2D", cb);
				Deliver(b, "OnTriggerEnter2D", ca);
			}
			else
			{
				Vector2 va = a.rigidbody2D ? a.rigidbody2D.velocity : new Vector2(0, 0);
				Vector2 vb = b.rigidbody2D ? b.rigidbody2D.velocity : new Vector2(0, 0);
				Deliver(a, "OnCollisionEnter2D", new Collision2D { gameObject = b, relativeVelocity = vb - va });
				Deliver(b, "OnCollisionEnter2D", new Collision2D { gameObject = a, relativeVelocity = va - vb });
			}
			// Marked objects are destroyed right after the contact, not at a frame's end; contacts
			// here arrive outside RunFrame rather than from a physics step as in Unity.
			EndOfFrame();
			return true;
		}

		public static void Leave(GameObject a, GameObject b)
		{
			contatos.RemoveAll(p => (p[0] == a && p[1] == b) || (p[0] == b && p[1] == a));
			if (a.collider2D && b.collider2D)
			{
				Deliver(a, "OnTriggerExit2D", b.collider2D);
				Deliver(b, "OnTriggerExit2D", a.collider2D);
			}
			EndOfFrame();
		}

		static List<MonoBehaviour> Scripts()
		{
			List<MonoBehaviour> lista = new List<MonoBehaviour>();
			foreach (GameObject g in GameObject.all.ToArray())
			{
				foreach (Component c in g.components.ToArray())
				{
					if (c is MonoBehaviour mb) lista.Add(mb);
				}
			}
			return lista;
		}

		static void Broadcast(string message)
		{
			foreach (MonoBehaviour mb in Scripts())
			{
				if (mb.started && mb.enabled && !mb.destroyed && mb.gameObject.activeInHierarchy) Call(mb, message);
			}
		}

		internal static bool Deliver(GameObject g, string message, params object[] args)
		{
			bool achou = false;
			foreach (Component c in g.components.ToArray())
			{
				if (c is MonoBehaviour mb && !mb.destroyed) achou |= Call(mb, message, args);
			}
			return achou;
		}

		// Found by name on the class or its bases, private too. An exception is written out in
		// one line and the frame goes on.
		static bool Call(MonoBehaviour mb, string message, params object[] args)
		{
			string chave = mb.GetType().FullName + ":" + message + ":" + args.Length;
			if (!metodos.TryGetValue(chave, out MethodInfo m))
			{
				for (Type t = mb.GetType(); t != null && m == null; t = t.BaseType)
				{
					foreach (MethodInfo mi in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						if (mi.Name == message && mi.GetParameters().Length == args.Length) { m = mi; break; }
					}
				}
				metodos[chave] = m;
			}
			if (m == null) return false;
			try
			{
				m.Invoke(mb, args);
			}
			catch (TargetInvocationException e)
			{
				Exception x = e.InnerException;
				Console.WriteLine(x.GetType().Name + ": " + x.Message.Replace('\n', ' ') + " (" + mb.GetType().Name + "." + message + ")");
			}
			return true;
		}
	}
}
