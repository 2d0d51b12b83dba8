/*
 * One static flag, false until set, that any script can read or change.
 */
using UnityEngine;

public class menuIntro : MonoBehaviour {
	public static bool iniciado;
}
