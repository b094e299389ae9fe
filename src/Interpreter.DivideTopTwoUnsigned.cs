public partial class Interpreter
{
    /// <summary>
    /// Pops divisor then dividend; the dividend was pushed first.
    /// </summary>
    private void DivideTopTwoUnsigned()
    {
        Operand divisor = channel.RemoveLast();
        Operand dividend = channel.RemoveLast();
        // Pushes the unsigned quotient as a single value.
        channel.Push(LongValue.UnsignedDivide(dividend, divisor));
    }
}
