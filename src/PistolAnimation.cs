using UnityEngine;

/// <summary>
/// On the pistol children of the Pistol_Left and Pistol_Right prefabs; PistolRotate calls Rotate.
/// </summary>
public class PistolAnimation : MonoBehaviour {

	/// <summary>
	/// Turns the pistol sideways.
	/// </summary>
	public void Rotate()
	{
		transform.localEulerAngles = new Vector3 (0, 0, 90);
	}
}
