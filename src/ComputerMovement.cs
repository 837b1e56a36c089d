using UnityEngine;

public class ComputerMovement : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        var x = Input.GetAxis("Horizontal") * Time.deltaTime * 150.0f;
        var z = Input.GetAxis("Vertical")*Time.deltaTime *15.0f;
        transform.Rotate(0, x,0);
        // Motion runs along local x, matching how the tilt controller moves the player.
        transform.Translate(z, 0, 0);
    }
}
