using UnityEngine;

public class backtohome : MonoBehaviour
{

    // Use this for initialization

    void Start()
    {
        // 1 marks that this screen was reached. goHome changes it to 2 before it leaves.
        PlayerPrefs.SetInt("FirstTime", 1);
    }
    void goHome()
    {
        restartGame.restartScene = false;
        currentScore.runOnce = false;
        PlayerPrefs.SetInt("FirstTime", 2);
        Application.LoadLevel("world3");
    }
    // Update is called once per frame
    void Update()
    {





    }
}
