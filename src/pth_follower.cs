using UnityEngine;

/// <summary>
/// The vehicle's path follower. Only the flag that tells the troops the vehicle has stopped is here.
/// </summary>
public class pth_follower : MonoBehaviour {
	public static bool is_move;
}
