/*
 * Pushes a Rigidbody across the ground plane from a VariableJoystick on each physics step.
 */
using UnityEngine;
using UnityEngine.Serialization;

public class JoystickPlayerExample : MonoBehaviour
{
    public float speed;
    public VariableJoystick variableJoystick;
    public Rigidbody rb;

    public void FixedUpdate()
    {
        Vector3 direction = Vector3.forward * variableJoystick.Vertical + Vector3.right * variableJoystick.Horizontal;
        // This adds velocity directly. For example, Vertical 1, speed 10 and fixedDeltaTime 0.02
        // add 0.2 units per second forward on each step.
        rb.AddForce(direction * speed * Time.fixedDeltaTime, ForceMode.VelocityChange);
    }
}
