using UnityEngine;

/// <summary>
/// Swipe input for a round; TouchControl only looks it up, so it holds nothing yet.
/// </summary>
public class Swipe1 : MonoBehaviour {

}
