public partial class Interpreter
{
    private void SubtractTopTwo()
    {
        // The right operand is on top, so it is popped first; swapping these pops would negate the
        // difference.
        Interpreter.Operand right = stack.RemoveLast();
        Interpreter.Operand left = stack.RemoveLast();
        stack.Push(Interpreter.LongValue.Subtract(left, right));
    }
    private void EmitLongValue()
    {
        // Reads the next value from the reader and pushes it as a long operand.
        long value = reader.ReadInt645();
        stack.Push(new Interpreter.LongValue(value));
    }
}
