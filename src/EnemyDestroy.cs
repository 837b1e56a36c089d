using UnityEngine;

public class EnemyDestroy : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    /// <summary>
    /// Both the enemy and the bullet are removed, so one bullet kills at most one enemy.
    /// </summary>
    public void OnTriggerEnter (Collider col)
    {   if (col.CompareTag("Bullet"))
        {
            Destroy(gameObject);
            Destroy(col.gameObject);
        }
        
        
    }
    void Update()
    {
        
    }
}
