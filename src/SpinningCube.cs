/*
 * Spins its object about the y axis at m_Speed degrees per second; ToggleRotationDirection flips
 * between up and down to reverse the spin.
 */
using UnityEngine;

public class SpinningCube : MonoBehaviour
{
    public float m_Speed = 20f;

    private Vector3 m_RotationDirection = Vector3.up;

    public void ToggleRotationDirection()
    {
        Debug.Log("Toggling rotation direction");

        if (m_RotationDirection == Vector3.up)
        {
            m_RotationDirection = Vector3.down;
        }
        else
        {
            m_RotationDirection = Vector3.up;
        }
    }

    private void Update()
    {
        transform.Rotate(m_RotationDirection * Time.deltaTime * m_Speed);
    }
}
