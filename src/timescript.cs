/*
 * Counts down 300 seconds on screen, reveals the timeup object below 5 seconds and loads GameOver
 * once the time runs out.
 */
using UnityEngine;
using UnityEngine.UI;

public class timescript : MonoBehaviour
{
    public GameObject timeup;
    public float timeLeft = 300;
    public Text text;

    void Start()
    {

    }

    void Update()
    {
        timeLeft -= Time.deltaTime;
        // Rounded for display only, so 4.6 seconds left shows as 5 while the warning is already
        // active.
        text.text = "" + Mathf.Round(timeLeft);

        if (timeLeft < 5.0f)
        {
            timeup.SetActive(true);


        }
        if (timeLeft < 0)
        {
            UnityEngine.SceneManagement.SceneManager.LoadScene("GameOver");

        }
    }

}
