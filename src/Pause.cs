/*
 * Handles the pause menu by toggling the pause panel and Time.timeScale, and leaves through a
 * restart of the current scene or a load of MainMenu.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


public class Pause : MonoBehaviour
{

    public GameObject pause;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
    public void Pausebtn()
    {
        UnityAdsHelper.ShowAd();
        pause.gameObject.SetActive(true);
        // A zero time scale stops every Time.deltaTime-driven movement and the scaled Invoke
        // timers until Resume.
        Time.timeScale = 0.0f;
    }
    public void Resume()
    {
        pause.gameObject.SetActive(false);
        Time.timeScale = 1.0f;
    }
    public void Restart()
    {
        // The time scale carries over into the next scene, so it must go back to 1 before loading,
        // or the reloaded level would stay frozen.
        Time.timeScale = 1.0f;
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
    }
    public void Home()
    {
        Time.timeScale = 1.0f;
        SceneManager.LoadScene("MainMenu");
    }
    IEnumerator ShowAdd()
    {
        while (!Advertisement.isReady())
        {

            yield return null;
        }
        Advertisement.Show();
    }
}
