/*
 * Turns UI button input into Player movement and brick throws, and ends the level on an attempt
 * limit or a score. Pointer press and release handlers set flags and Animator bools, and Update
 * reads the flags each frame. hitButton schedules React to launch and count a brick, and Reactive
 * to re-enable the button. Update loads GameOver after 20 attempts unless the shared score reaches
 * 168 first, in which case it schedules GameComplete.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class MovementPlayer4 : MonoBehaviour
{
    public float moveSpeed;
    public bool move;

    public bool leftmove;
    public bool rightmove;
    public bool hit;
    public Rigidbody BrickPrefeb;
    public Transform BarrelBrick;
    public Button hitBrick;
    public GameObject Player;
    public GameObject HitSound;

    /// <summary>
    /// Static and reset in Start, so each run of the level starts counting from zero.
    /// </summary>
    public static int attempts;

    // Use this for initialization
    void Start()
    {
        attempts = 0;
        ScoreManager.score = 0;

    }

    // Update is called once per frame
    void Update()
    {
        if (move == true)
        {
            // The speed is fixed at 10 units per second along the Player's local forward axis; for
            // example, 0.5 s held moves it 5 units.
            Player.transform.Translate(Vector3.forward * 10 * Time.deltaTime);
        }
        if (leftmove == true)
        {
            Player.transform.Rotate(Vector3.down * 20 * Time.deltaTime);
        }
        if (rightmove == true)
        {
            Player.transform.Rotate(Vector3.up * 20 * Time.deltaTime);

        }
        // Exactly 20 attempts schedule GameOver 1.09 s later, and the call repeats each frame
        // while the count stays at 20.
        if (attempts == 20)
        {
            Invoke("GameOver", 1.09f);
        }
        if (ScoreManager.score == 168)
        {
            // Cancelling here clears those repeated GameOver calls once the score equals 168.
            CancelInvoke("GameOver");
            Invoke("GameComplete", 1.09f);
            PlayerPrefs.SetInt("Lvl5", 5);

        }
    }


    public void hitButton()
    {
        Player.GetComponent<Animator>().SetBool("attack", true);
        HitSound.gameObject.SetActive(true);
        // Locked until Reactive at 1.09 s, after React at 0.7 s, so only one brick is launched per
        // press.
        hitBrick.interactable = false;
        Invoke("Reactive", 1.09f);
        Invoke("React", 0.7f);
    }
    public void Reactive()
    {
        Player.GetComponent<Animator>().SetBool("attack", false);
        hitBrick.interactable = true;
        HitSound.gameObject.SetActive(false);
    }

    public void React()
    {

        Rigidbody clone = Instantiate(BrickPrefeb, BarrelBrick.position, BarrelBrick.rotation);
        clone.AddForce(BarrelBrick.forward * 750);
        // Attempts are counted when the brick spawns, not when the button is pressed.
        attempts++;
    }


    public void onpointerdown()
    {

        move = true;
        Player.GetComponent<Animator>().SetBool("Run", true);
    }
    public void onpointerUp()
    {
        move = false;
        Player.GetComponent<Animator>().SetBool("Run", false);
    }
    public void leftpointerdown()
    {


        leftmove = true;
        Player.GetComponent<Animator>().SetBool("leftmove", true);

    }
    public void leftpointerUp()
    {


        leftmove = false;
        Player.GetComponent<Animator>().SetBool("leftmove", false);

    }
    public void rightpointerdown()
    {

        rightmove = true;
        Player.GetComponent<Animator>().SetBool("rightmove", true);

    }
    public void rightpointerUp()
    {

        rightmove = false;
        Player.GetComponent<Animator>().SetBool("rightmove", false);

    }

    /// <summary>
    /// A collision with anything tagged traffic loads GameOver at once.
    /// </summary>
    void OnCollisionEnter(Collision col)
    {
        if (col.gameObject.tag == "traffic")
        {
            SceneManager.LoadScene("GameOver");
        }
    }
    public void GameOver()
    {
        SceneManager.LoadScene("GameOver");
    }

    public void GameComplete()
    {
        SceneManager.LoadScene("GameComplete");

    }
}
