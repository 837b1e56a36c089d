/*
 * Steps a tutorial through pages: Continue only increments pagenumber, and Update reads it every
 * frame to set the instruction text, reveal UI and switch which tilt controls move
 * playertransform. Past the last page it loads build index 1, the scene StartGame's Map1 button
 * also opens.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class TutorialManager : MonoBehaviour
{
    public Text introtext;
    public Transform playertransform;
    public float speed;
    public Rigidbody rg;

    public Rigidbody bullet;
    public Transform arm;
    public Button continuebutton;
    public Button shoot; 
    /// <summary>
    /// Starts at 0, so the welcome text shows before any click; it only counts up.
    /// </summary>
    int pagenumber;
    public GameObject monsterexample;

    bool activatemotionsensor;
    bool activatesidesensor;
    bool activatemovesensor;
    public Text timertext; 
    // Start is called before the first frame update
    void Start()
    {
        Button onclick = continuebutton.GetComponent<Button>();
        onclick.onClick.AddListener(ContinueClicked);

        Button onclick2 = shoot.GetComponent<Button>();
        onclick2.onClick.AddListener(ShootClicked);

        // Hidden until their pages; the shoot button is already wired, so it works as soon as page
        // 3 shows it.
        shoot.gameObject.SetActive(false);
        timertext.gameObject.SetActive(false);
    }

    void ContinueClicked()
    
    {
        pagenumber++;
        print(pagenumber);
    }

    void ShootClicked()
    
    {
        Rigidbody bulletclone;


        // Spawns at the arm with no rotation and one upward force call, the same steps ShootBullet
        // uses but from arm.position.
        bulletclone = Instantiate(bullet, arm.position, Quaternion.identity);
         
         bulletclone.AddForce(Vector3.up*100);
         

        
            bullet.transform.rotation = arm.rotation;

    }

    // Update is called once per frame
    void Update()
    {
        // Each page block runs every frame while its page is current, so text is rewritten and
        // flags set again each frame; only one page matches at a time.
        if (pagenumber == 0)
        {
            introtext.text = "Welcome to SLOW.BULLET. Click continue to start Tutorial";
        }
        if (pagenumber == 1)
        {
            introtext.text = "To move tilt your phone forward, or backward";
            // Flags stay set after their page except move, which page 2 clears, and turn, which
            // page 4 clears; later pages keep the earlier controls on.
            activatemovesensor= true;
        }
        if (pagenumber == 2)
        {
            introtext.text = "To turn tilt your phone left or right";
            activatesidesensor = true;
            activatemovesensor = false;
        }
        if (pagenumber == 3)
        {
            introtext.text = "To shoot click SHOOT";
            shoot.gameObject.SetActive(true);
            

        }
         if (pagenumber == 4)
        {
            monsterexample.SetActive(true);
            introtext.text = "This is a Monster! It will try to attack you. To destroy it, shoot one bullet at it";
            // From page 4 both tilt controls run together here, in place of turning from page 2, so
            // turning is applied once per frame, as in the game.
            activatemotionsensor = true;
            activatesidesensor = false;
        }
        
         if (pagenumber == 5)
        {
            introtext.text = "The goal of this game is to survive the longest. The timer on the top tells you how long you've survived";
            timertext.gameObject.SetActive(true);
        }
        if (pagenumber == 6)
        {
            introtext.text = "Now that you've understood the basics, it's time to go forth and BATTLE";
            
        }

        // Clicking Continue on page 6 reaches 7, and the next Update loads the game scene.
        if (pagenumber >= 7)
        {
            SceneManager.LoadScene(1);
        }



         // Translate moves along local x by -acceleration.z times speed times deltaTime, so z =
         // -0.5 and speed 4 give 2 units per second; Rotate turns 10 times acceleration.x degrees
         // per frame.
         if (activatemovesensor == true)
        {
            playertransform.Translate(-Input.acceleration.z * speed * Time.deltaTime, 0, 0); // PLAYER
            
        }
         if (activatesidesensor == true)
        {
            playertransform.Rotate(0, Input.acceleration.x*10, 0); 
        }
        if (activatemotionsensor == true)
        {
            
            playertransform.Translate(-Input.acceleration.z * speed * Time.deltaTime, 0, 0); //PLAYER
            playertransform.Rotate(0, Input.acceleration.x*10, 0); //PLAYER
        }
        


    }
}
