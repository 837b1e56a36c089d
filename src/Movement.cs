/*
 * Runs the player during a round: each frame it adds elapsed time to a survival timer, keeps the
 * best time in PlayerPrefs under "timerbest", and steers from the device's tilt. Touching an
 * object tagged "Enemy" shows the death screen and deactivates the player, which also stops this
 * Update and freezes the timer.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Movement : MonoBehaviour
{
    public float speed;
    public float turnspeed;
    public Image youdied;
    public bool motionsensoractive = true;
    public Button diedbutton;
    public Text TimerText;
    public Text youdiedtext;
    public float timer;
    public Button Settings;
    public Text NewBest;
    

    /// <summary>
    /// Hides the death screen parts and the Settings button until a death, and wires Settings to
    /// load build index 0.
    /// </summary>
    void Start()
    {
        motionsensoractive = true;

        youdied.gameObject.SetActive(false);
        diedbutton.gameObject.SetActive(false);
        Settings.gameObject.SetActive(false);

        Button onclick = Settings.GetComponent<Button>();
        onclick.onClick.AddListener(SettingsClicked);
        youdiedtext.gameObject.SetActive(false);
        

    }
    void ActivateMotionSensor()
    {
        motionsensoractive = true;
    }

    void SettingsClicked()
    {
        SceneManager.LoadScene(0);
    }

        void OnTriggerEnter(Collider col)
    {
        if (col.tag == "Enemy")
        {
            
            youdied.gameObject.SetActive(true);
            gameObject.SetActive(false);
            
            
            
                NewBest.gameObject.SetActive(true);
                Settings.gameObject.SetActive(true);
                youdiedtext.gameObject.SetActive(true);
                diedbutton.gameObject.SetActive(true);   
            
        }
    }

   

    // Update is called once per frame
    void Update()
    {

        timer += Time.deltaTime;
        TimerText.text = "Time: " + timer.ToString();
        // On first run with no key saved, GetFloat returns 0, so any time counts as a new best.
        float tempTimer = PlayerPrefs.GetFloat("timerbest");
    
        // The stored best is rewritten every frame while the current run leads it, so the saved
        // value follows the live timer.
        if (timer >= tempTimer)
        {
             tempTimer= timer;
            PlayerPrefs.SetFloat("timerbest",tempTimer);
        }   
            NewBest.text="Best Score: " + tempTimer.ToString();
                     
            // Turning is 10 times Input.acceleration.x degrees per frame, not per second; forward
            // motion along local x uses deltaTime, so z = -0.5 with speed 4 gives 2 units per
            // second.
            transform.Rotate(0, Input.acceleration.x * 10, 0);
            transform.Translate(-Input.acceleration.z * speed * Time.deltaTime, 0, 0);
    }
}
