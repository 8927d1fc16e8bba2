// Stand-in for the touch-controls package (not the package): a touch button counts as pressed
// when the engine stand-in's Input says so.
public static class CFInput
{
	public static bool GetButtonDown(string name)
	{
		return UnityEngine.Input.GetButtonDown(name);
	}
}
