using System;
using UnityEngine;

namespace Exemplo
{
	// The start: loads level 0, then reads typed commands until the input ends or the game quits.
	public static class Programa
	{
		public static void Main()
		{
			Anfitriao anfitriao = new Anfitriao();
			string linha;
			while (!EngineHost.QuitRequested && (linha = Console.ReadLine()) != null)
			{
				anfitriao.Executar(linha);
			}
		}
	}
}
