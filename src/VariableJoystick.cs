/// <summary>
/// Read by JoystickPlayerExample through Horizontal and Vertical only.
/// </summary>
public class VariableJoystick : Joystick
{

}
