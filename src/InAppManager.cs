using UnityEngine;
using UnionAssets.FLE;

/// <summary>
/// No behaviour yet.
/// </summary>
public class InAppManager : MonoBehaviour {


	// Use this for initialization
	void Start () {
	
	}
}
