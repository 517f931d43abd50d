using UnityEngine;

/// <summary>
/// Flies the bird left and slightly up, and once it is off screen sends it back to the right edge
/// at a random height.
/// </summary>
public class moveBird : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	moveBird1();
	}
	
	void moveBird1()
	{
	gameObject.transform.Translate(-1.1f, .2f, 0);
	
	// Re-invokes itself every 0.01 s, so its speed follows that timer rather than the frame rate.
	Invoke("moveBird1", .01f);
	
	
	if (gameObject.transform.position.x < -270)
	{
	gameObject.transform.position = new Vector3(260 ,Random.Range(370f,300f) , -500);
	}
	
	}
	
	
	// Update is called once per frame
	void Update () {
	
	}
	
	
	
}
