/*
 * Builds the level list from the menu plus every name in BDfases.fases and hands it, with a scene
 * builder, to EngineHost before loading level 0. After that, Executar runs one typed line at a
 * time by splitting it into a command and its arguments and driving EngineHost with them. Achar
 * resolves the names the commands use. Mostrar prints an object's subtree.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using UnityEngine;

namespace Exemplo
{
	// The host's part: builds the levels, runs frames and carries out the typed commands.
	public class Anfitriao
	{
		static readonly CultureInfo inv = CultureInfo.InvariantCulture;
		string[] niveis;

		public Anfitriao()
		{
			// One slot more than the stage list, so index 0 is the menu and level n is fases[n-1];
			// for example, level 1 is "fase1".
			niveis = new string[BDfases.fases.Length + 1];
			niveis[0] = "menu";
			BDfases.fases.CopyTo(niveis, 1);
			EngineHost.LevelNames = niveis;
			EngineHost.LevelBuilder = Construir;
			EngineHost.QuitRequested = false;
			EngineHost.LoadLevel(0);
		}

		void Construir(int nivel)
		{
			Console.WriteLine("level " + nivel + " " + niveis[nivel]);
			// Level 0 builds the menu, and every other index builds the same stage scene.
			if (nivel == 0) Cenas.Menu();
			else Cenas.Fase();
		}

		public void Executar(string linha)
		{
			linha = linha.Trim();
			// Blank lines and lines starting with # do nothing.
			if (linha == "" || linha.StartsWith("#")) return;
			int espaco = linha.IndexOf(' ');
			string comando = espaco < 0 ? linha : linha.Substring(0, espaco);
			// For "touch Person Tiro", comando is "touch", resto is "Person Tiro" and partes is
			// ["Person", "Tiro"].
			string resto = espaco < 0 ? "" : linha.Substring(espaco + 1).Trim();
			string[] partes = resto.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			GameObject a, b;
			switch (comando)
			{
				case "wait":
					double segundos = double.Parse(resto, inv);
					Stopwatch relogio = Stopwatch.StartNew();
					// The do-while runs at least one frame, even for "wait 0", and it stops early
					// once a quit is requested.
					do EngineHost.RunFrame(); while (relogio.Elapsed.TotalSeconds < segundos && !EngineHost.QuitRequested);
					break;
				case "press": EngineHost.Press(resto); break;
				case "hold": EngineHost.Hold(resto); break;
				case "release": EngineHost.Release(resto); break;
				case "click":
					if ((a = Achar(resto)) != null) { a.SendMessage("OnMouseDown"); EngineHost.EndOfFrame(); }
					break;
				case "touch":
				case "leave":
					// touch and leave need exactly two names, so "touch A" or "touch A B C" is
					// refused.
					if (partes.Length != 2) { Console.WriteLine(comando + " needs two names"); break; }
					if ((a = Achar(partes[0])) == null || (b = Achar(partes[1])) == null) break;
					if (comando == "leave") EngineHost.Leave(a, b);
					else if (!EngineHost.Touch(a, b)) Console.WriteLine(partes[0] + " and " + partes[1] + " have no colliders to meet");
					break;
				case "send":
					// The split is at the last space, so the object's name may contain spaces:
					// "send Menu Principal abrir" sends "abrir" to "Menu Principal".
					int ultimo = resto.LastIndexOf(' ');
					if (ultimo < 0) { Console.WriteLine("send needs a name and a message"); break; }
					if ((a = Achar(resto.Substring(0, ultimo))) != null) { a.SendMessage(resto.Substring(ultimo + 1)); EngineHost.EndOfFrame(); }
					break;
				case "show":
					if ((a = Achar(resto)) != null) Mostrar(a.transform, 0);
					break;
				case "level": EngineHost.LoadLevel(int.Parse(resto, inv)); break;
				default: Console.WriteLine("unknown command: " + comando); break;
			}
		}

		// An active object by name, or a path A/B with B under the active object A.
		static GameObject Achar(string nome)
		{
			string[] caminho = nome.Split('/');
			GameObject g = GameObject.Find(caminho[0]);
			for (int i = 1; i < caminho.Length && g != null; i++)
			{
				Transform t = g.transform.FindChild(caminho[i]);
				// Each step after the first must be a child that is active in the hierarchy; one
				// missing step turns the result into null.
				g = t != null && t.gameObject.activeInHierarchy ? t.gameObject : null;
			}
			if (g == null) Console.WriteLine(nome + " not found");
			return g;
		}

		static void Mostrar(Transform t, int nivel)
		{
			Vector3 p = t.position;
			Quaternion q = t.rotation;
			// Turn about z in degrees, from -180 to 180; the output adds 360 and takes the
			// remainder, so -90 prints as 270.
			double angulo = Math.Atan2(2 * (q.w * q.z + q.x * q.y), 1 - 2 * (q.y * q.y + q.z * q.z)) * 180 / Math.PI;
			string linha = new string(' ', 2 * nivel) + t.name + (t.gameObject.activeSelf ? " active " : " inactive ")
				+ N(p.x) + " " + N(p.y) + " " + N(p.z) + " " + ((int)Math.Round(angulo) + 360) % 360;
			Renderer r = t.renderer;
			if (r != null) linha += " alpha " + N(r.material.color.a) + (r.enabled ? "" : " hidden");
			TextMesh texto = t.GetComponent<TextMesh>();
			if (texto != null) linha += " \"" + texto.text + "\"";
			Console.WriteLine(linha);
			// Children print depth-first, two spaces deeper per level.
			for (int i = 0; i < t.childCount; i++) Mostrar(t.GetChild(i), nivel + 1);
		}

		static string N(float v)
		{
			double d = Math.Round(v, 2);
			// A rounded negative zero becomes plain 0, so -0.001 prints "0.00" and not "-0.00".
			return (d == 0 ? 0 : d).ToString("0.00", inv);
		}
	}
}
