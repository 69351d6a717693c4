/// <summary>
/// Add is 0, so a default CallModel value means Add.
/// </summary>
public enum CallModel
{
	Add = 0,
	Insert = 1,
	// The batch-call window's names, by its tab (pick: the first tab's mode is Add, the other Insert).
	UnitRation = Add,
	BillsRation = Insert,
}
