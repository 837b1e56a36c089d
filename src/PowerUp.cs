using UnityEngine;

public class PowerUp : MonoBehaviour
{
    public GameObject powerup;
    // Start is called before the first frame update
    void Start()
    {
        
    }

     /// <summary>
     /// A player touching this object triggers nothing yet; the body is empty.
     /// </summary>
     void OnTriggerEnter(Collider col)
    {
        if (col.tag == "Player")
        {
        }
    }


    // Update is called once per frame
    void Update()
    {
        
    }
}
