/*
 * Keeps each stage's record in PlayerPrefs under keys built from its level name: _total, _feita,
 * and _C1 to _C3.
 */
using UnityEngine;

/// <summary>
/// Stage records kept in PlayerPrefs under each stage's level name.
/// </summary>
public class BDfases {
	// Level names in build order: fases[0] is level 1; groups of 10, 10 and 4.
	public static string[] fases = {
		"fase1", "fase2", "fase3", "fase4", "fase5", "fase6", "fase7", "fase8", "fase9", "fase10",
		"fase11", "fase12", "fase13", "fase14", "fase15", "fase16", "fase17", "fase18", "fase19", "fase20",
		"fase21", "fase22", "fase23", "fase24"
	};
	public static void salvarDadosFase(int fase, int total, int r1, int r2, int r3){
		string n = fases[fase];
		// The total is replaced when it is higher or when the stage was never finished, so a first
		// result of 0 is still stored.
		if(total > PlayerPrefs.GetInt(n + "_total") || PlayerPrefs.GetInt(n + "_feita") == 0){
			PlayerPrefs.SetInt(n + "_total", total);
		}
		// The C flags are only ever set, never cleared.
		if(r1 == 1){
			PlayerPrefs.SetInt(n + "_C1", 1);
		}
		if(r2 == 1){
			PlayerPrefs.SetInt(n + "_C2", 1);
		}
		if(r3 == 1){
			PlayerPrefs.SetInt(n + "_C3", 1);
		}
		PlayerPrefs.SetInt(n + "_feita", 1);
	}
	public static salveFase lerDadosFase(string nome){
		salveFase s = new salveFase();
		// An unknown name returns a salveFase with its fields left at their defaults.
		if(System.Array.IndexOf(fases, nome) >= 0){
			s.C1 = PlayerPrefs.GetInt(nome + "_C1");
			s.C2 = PlayerPrefs.GetInt(nome + "_C2");
			s.C3 = PlayerPrefs.GetInt(nome + "_C3");
			s.total = PlayerPrefs.GetInt(nome + "_total");
		}
		return s;
	}
	public static bool PrxfaseLiberada(string nome){
		int i = System.Array.IndexOf(fases, nome);
		// Always false for the last stage and for unknown names.
		return i >= 0 && i + 1 < fases.Length && PlayerPrefs.GetInt(nome + "_feita") == 1;
	}
}
