/*
 * Same button wiring as Reset, except that died and reset reload build index 2, the index
 * StartGame's Map2 button opens; SwitchLevel loads index 0.
 */
using UnityEngine; using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class ResetMap2 : MonoBehaviour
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
    /// Reloading rebuilds the scene's objects, so timers and levels in its scripts restart from
    /// their scene values.
    /// </summary>
    void ResetClicked()
    {
       SceneManager.LoadScene(2);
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
