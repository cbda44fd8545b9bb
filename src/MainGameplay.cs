using UnityEngine;

/// <summary>
/// The driving scene's controller; these scripts only hold a reference to it.
/// </summary>
public class MainGameplay : MonoBehaviour {
}
