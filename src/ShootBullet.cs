/*
 * Fires a projectile when shootbutton is pressed: a copy of the bullet Rigidbody is made at this
 * object's position with no rotation, pushed upward and shot is set true.
 */
using UnityEngine;
using UnityEngine.UI;

public class ShootBullet : MonoBehaviour
{
    public Rigidbody bullet;

    

    public Transform arm;

    
    public Button shootbutton;


    public Transform bullettransform;

    public Rigidbody rg;

    void Start()
    {
        Button onclick = shootbutton.GetComponent<Button>();
        onclick.onClick.AddListener(Shoot);

        if (shot == true)
        {
            shot = false;
        }




    }

    void Shoot()
    {

        Rigidbody bulletclone;


        bulletclone = Instantiate(bullet, transform.position, Quaternion.identity);
         
         // AddForce defaults to ForceMode.Force, so this push of 100 is applied over a single
         // physics step.
         bulletclone.AddForce(Vector3.up*100);
         shot = true;
         

        
            bullet.transform.rotation = arm.rotation;

        
    }

    // Update is called once per frame
    void Update()
    {
    }

    public bool shot = false;
}
