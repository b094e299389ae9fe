public partial class StackMachine
{
	/// <summary>
	/// Drops the top two stack entries and discards both popped values.
	/// </summary>
	private void PopTwo()
	{
		stack.Pop();
		stack.Pop();
	}
}
