using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine stand-in is one shared world: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Starts the example program, as a player would, and types its commands.
public sealed class Jogo : IDisposable
{
	readonly StringWriter saida = new StringWriter();
	readonly TextWriter console = Console.Out;
	readonly Exemplo.Anfitriao anfitriao;

	// A stage level starts released from the drop-off.
	public Jogo(int nivel = 0, bool apagarRecordes = true)
	{
		if (apagarRecordes) File.Delete("PlayerPrefs.txt");
		Time.timeScale = 1;
		Checkpoint.checkpointIniciar = 0;
		Console.SetOut(saida);
		anfitriao = new Exemplo.Anfitriao();
		if (nivel > 0) Rodar("level " + nivel + "\nwait 0.3\ntouch Quadricoptero PtDescarregar");
	}

	public string Saida { get { return saida.ToString(); } }

	public string Rodar(string comandos)
	{
		int inicio = saida.GetStringBuilder().Length;
		foreach (string linha in comandos.Split('\n')) anfitriao.Executar(linha);
		return saida.ToString().Substring(inicio);
	}

	// The words of the first line that `show` prints.
	public string[] Mostrar(string nome) { return Rodar("show " + nome).Split('\n')[0].Trim().Split(' '); }

	public static GameObject G(string nome) { return GameObject.Find(nome); }
	public static Vector3 Pos(string nome) { return G(nome).transform.position; }

	public void Dispose()
	{
		foreach (string b in new[] { "action1:Shoot", "action2:fly", "pause", "restart", "mainMenu", "advance" }) EngineHost.Release(b);
		Console.SetOut(console);
	}
}
