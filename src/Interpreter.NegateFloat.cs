public partial class Interpreter
{
	/// <summary>
	/// Removes the last operand, negates its single value, pushes a FloatValue.
	/// </summary>
	private void NegateFloat()
	{
		Operand operand = this.stack.RemoveLast();
		stack.Push(new FloatValue(-operand.GetSingle()));
	}
}
