public partial class Interpreter
{
    private void DivideTopTwoUnsigned()
    {
        // The last entry is the divisor, so pop order reverses operand order.
        Operand divisor = stack.RemoveLast();
        Operand dividend = stack.RemoveLast();
        stack.Push(LongValue.UnsignedDivide(dividend, divisor));
    }
}
