using UnityEngine;

/// <summary>
/// A robot kind that the saw takes as rider.
/// </summary>
public class RoboEsteira : MonoBehaviour {
}
