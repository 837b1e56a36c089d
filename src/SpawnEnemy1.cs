/*
 * Spawns enemy waves on a countdown and shows the level each frame: the first wave comes after
 * targetTime (15 seconds by default), each later one 10 seconds after the last. Each wave raises
 * level first, then copies prefabs at their own stored positions, adding more at higher levels.
 */
using UnityEngine; using UnityEngine.UI;

public class SpawnEnemy1 : MonoBehaviour
{

    public GameObject enemy1; 
    public GameObject enemy2;
    public GameObject enemy3;
    public GameObject enemy4;
    public GameObject enemy5;
    public GameObject enemy6;
    public GameObject enemy7;
    public GameObject enemy8;
    public GameObject enemy9;

    public int spawnpointchoice;
    public Text Leveltext;
    public int level; 
    public float targetTime = 15.0f;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        Leveltext.text= "Level : " + level.ToString();

        targetTime -= Time.deltaTime;
         if (targetTime <= 0.0f)
         {
             timerEnded();

     }
        
    }
     void timerEnded()
    {
        level++;
        // Time overshooting zero in the triggering frame is dropped, so waves come slightly later
        // than every 10 seconds.
        targetTime = 10.0f;

        
        spawnpointchoice = Random.Range(0,3);
        print(level);

         Instantiate(enemy1);
         Instantiate(enemy2);
         Instantiate(enemy5);
        
        
        if (level == 8 )
        
        {
            Instantiate(enemy2);
            Instantiate(enemy2);
            Instantiate(enemy2);
            Instantiate(enemy2);
            Instantiate(enemy2);
            Instantiate(enemy2);
        }
        


         if (level >= 5)
        {
            Instantiate(enemy1);
            Instantiate(enemy2);
            Instantiate(enemy3);
            Instantiate(enemy4);
            
            
            
        }
        // Each wave makes 10 enemies; levels 5 and up add 4, level 8 adds 6 more (20), and from
        // level 10 the loop runs level + 1 times, so level 10 makes 10 + 4 + 44 = 58.
        if (level >= 10)
        {
            for (int i = 0; i <= level; i++)
            {
            Instantiate(enemy1);
            Instantiate(enemy2);
            Instantiate(enemy3);
            Instantiate(enemy4);
           
            }
        }
        
        Instantiate(enemy3);
        Instantiate(enemy4);
        Instantiate(enemy5);
        Instantiate(enemy6);
        Instantiate(enemy7);
        Instantiate(enemy8);
        Instantiate(enemy9);
    }
}
