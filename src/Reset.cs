/*
 * Wires the end-of-round buttons: died and reset both reload the scene named "MainScene", and
 * SwitchLevel loads build index 0.
 */
using UnityEngine; using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Reset : MonoBehaviour
{
    public Button died;
    public Button reset;
    public Text Best;
    public Button SwitchLevel; 

    // Start is called before the first frame update
    void Start()
    {
        Button onclick = died.GetComponent<Button>();
        onclick.onClick.AddListener(ResetClicked);


        Button onclick2 = reset.GetComponent<Button>();
        onclick2.onClick.AddListener(ResetClicked);

        Button onclick3 = SwitchLevel.GetComponent<Button>();
        onclick3.onClick.AddListener(NewLevel);
    }
    /// <summary>
    /// Loading by name needs "MainScene" listed in the build settings; the other load here uses a
    /// build index.
    /// </summary>
    void ResetClicked()
    {
        
        SceneManager.LoadScene("MainScene");
       
    }

    void NewLevel()
    {
        SceneManager.LoadScene(0);
    }
    // Update is called once per frame
    void Update()
    {
        
    }
}
