/// <summary>
/// A joystick that uses the base Joystick behaviour unchanged.
/// </summary>
public class FixedJoystick : Joystick
{

}
