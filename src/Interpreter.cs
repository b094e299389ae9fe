public partial class Interpreter
{
	/// <summary>
	/// Reads the next int from reader, wraps it, and pushes it onto stack.
	/// </summary>
	private void PushSource()
	{
		int value = reader.ReadScrambledInt();
		stack.Push(new IntValue(value));
	}
}
