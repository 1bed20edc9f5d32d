using UnityEngine;

/// <summary>
/// The level menu's loader. Only the level being played, which the scripts read, is here.
/// </summary>
public class scene_loading : MonoBehaviour {
	public static int level;
}
