using UnityEngine;


public class EnemyMovement : MonoBehaviour
{
    private Transform player;
    public float speed;
    public float turnspeed;

    public bool starting = true;

    void Start()
    {
        
    }
    void Update()
    {
        // The player is looked up by name every frame; once no active "Player" object exists, enemies stand still.
        GameObject found = GameObject.Find("Player");
        if (found == null)
        {
            return;
        }
        player = found.transform;
       
            transform.position = Vector3.MoveTowards(transform.position, player.position, speed * Time.deltaTime);
            transform.LookAt(player);
            // The -90 turn lines the model's local x axis up with the player, matching the
            // x-forward movement used elsewhere.
            transform.Rotate(0, -90, 0);
    
    }
}
