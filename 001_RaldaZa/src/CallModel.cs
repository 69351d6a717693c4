/// <summary>
/// Add is 0, so a default CallModel value means Add.
/// </summary>
public enum CallModel
{
	Add = 0,
	Insert = 1,
}
