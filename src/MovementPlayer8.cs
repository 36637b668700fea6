/*
 * Drives the player from on-screen buttons: pointer down/up handlers set flags that Update turns
 * into movement and turning each frame, and hitButton starts a timed attack that launches a brick
 * and counts it. Update ends the level in defeat after 30 throws or in completion when
 * ScoreManager.score reaches 312, and touching a "traffic" object loads GameOver at once.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


public class MovementPlayer8 : MonoBehaviour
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
    /// Static, so the count survives scene loads until Start zeroes it.
    /// </summary>
    public static int attempts;

    // Use this for initialization
    void Start()
    {
        // Both counters are static, so without this reset a reloaded level would start from the
        // previous run's totals.
        attempts = 0;
        ScoreManager.score = 0;
    }

    // Update is called once per frame
    void Update()
    {
        if (move)
        {
            Player.transform.Translate(Vector3.forward * 10.0f * Time.deltaTime);
        }
        if (leftmove)
        {
            Player.transform.Rotate(Vector3.down * 20.0f * Time.deltaTime);


        }
        if (rightmove)
        {
            Player.transform.Rotate(Vector3.up * 20 * Time.deltaTime);

        }
        // Stays true on every frame after the 30th throw, so GameOver is scheduled again each
        // frame until a scene loads.
        if (attempts == 30)
        {
            Invoke("GameOver", 1.09f);
        }
        if (ScoreManager.score == 312)
        {
            // Runs after the attempts check in the same frame, so reaching 312 cancels any
            // GameOver queued there and completion wins when both hold.
            CancelInvoke("GameOver");
            Invoke("GameComplete", 1.09f);
            PlayerPrefs.SetInt("Lvl9", 9);

        }



    }
    public void hitButton()
    {
        Player.GetComponent<Animator>().SetBool("attack", true);
        HitSound.gameObject.SetActive(true);
        hitBrick.interactable = false;
        Invoke("Reactive", 1.09f);
        // The brick leaves at 0.70 s and the button comes back at 1.09 s, so each press fires
        // exactly one brick.
        Invoke("React", 0.70f);

    }

    public void Reactive()
    {
        Player.GetComponent<Animator>().SetBool("attack", false);
        hitBrick.interactable = true;
        HitSound.gameObject.SetActive(false);
    }

    public void React()
    {

        Rigidbody clone;
        clone = Instantiate(BrickPrefeb, BarrelBrick.position, BarrelBrick.rotation);

        clone.AddForce(BarrelBrick.forward * 750);

        // Counted at launch, 0.70 s after the press, so Update sees the new total only from then
        // on.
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
    void OnCollisionEnter(Collision col)
    {
        // Collisions with objects under any other tag are ignored.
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
