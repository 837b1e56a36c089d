using UnityEngine;

public class Shoot : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // Each projectile copies the player's facing once at spawn and keeps it, so later turns
        // don't bend its path. A shot after the player is gone keeps its own facing.
        GameObject player = GameObject.Find("Player");
        if (player != null)
        {
            transform.rotation = player.transform.rotation;
        }
    }

    void OnTriggerEnter(Collider col)
    {
        // Only untagged objects remove the projectile; enemies and the player don't stop it here.
        if (col.gameObject.tag == "Untagged")
        {
            Destroy(gameObject);
        }
    }

    // Update is called once per frame
    void Update()
    {
        transform.position += transform.right * Time.deltaTime * 20f;
    }
}
