/*
 * Shows the AdmobAddsCalling banner on start and switches to MainMenu after 3.5 seconds.
 */
using UnityEngine;
using UnityEngine.SceneManagement;


public class Splash : MonoBehaviour
{


    private void Start()
    {
        Invoke("Menu", 3.50f);
        AdmobAddsCalling.bannerView.Show();
    }

    void Update()
    {

    }

    public void Menu()
    {
        SceneManager.LoadScene("MainMenu");

    }
}
