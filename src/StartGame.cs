/*
 * Drives the title screen: at first only the start button is visible, and pressing it plays the
 * camera animation and swaps in the Map1, Map2 and Tutorial buttons, which load build indices 1, 2
 * and 3.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class StartGame : MonoBehaviour
{
    public Button StartButton;
    
    public Button Map1Button;
  
    public Button Map2Button;

    public Button Tutorial; 

     public Animator anim;
     // Start is called before the first frame update
    void Start()
    {
       Button onclick = StartButton.GetComponent<Button>();
       onclick.onClick.AddListener(GameStart);

       Button onclick2 = Map1Button.GetComponent<Button>();
       onclick2.onClick.AddListener(Map1);

       Button onclick3 = Map2Button.GetComponent<Button>();
       onclick3.onClick.AddListener(Map2);

       Button onclick4 = Tutorial.GetComponent<Button>();
       onclick4.onClick.AddListener(TutorialClicked);

       // These buttons are already wired above, so hiding them only delays when they can be
       // pressed.
       Map1Button.gameObject.SetActive(false);
       Map2Button.gameObject.SetActive(false);
       Tutorial.gameObject.SetActive(false);


    }

    void GameStart()
    {
        // Plays the state named "MoveStartCamera" on anim; the buttons below change at once, not
        // after the animation.
        anim.Play("MoveStartCamera");
        
        StartButton.gameObject.SetActive(false);
        Map1Button.gameObject.SetActive(true);
        Map2Button.gameObject.SetActive(true);
        Tutorial.gameObject.SetActive(true);


    }
    
    void Map1()
    {
        SceneManager.LoadScene(1);
    }
    void Map2()
    {
        SceneManager.LoadScene(2);
    }
    void TutorialClicked()
    {
        SceneManager.LoadScene(3);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
