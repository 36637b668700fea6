using UnityEngine;
using UnityEngine.UI;

public class ScoreManager : MonoBehaviour
{
    /// <summary>
    /// Static, so it carries across scenes; the level scripts zero it in Start.
    /// </summary>
    public static int score = 0;
    public GameObject loading;


    // Use this for initialization
    void Start()
    {
        loading.gameObject.SetActive(true);
        Invoke("LoadOff", 2.0f);
    }

    // Update is called once per frame
    void Update()
    {


    }
    public void LoadOff()
    {
        loading.gameObject.SetActive(false);


    }


}
