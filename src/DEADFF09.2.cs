public partial class DEADFF09
{
    private void SubtractTopTwo()
    {
        // Right operand is on top, so it pops first; swapping these pops would reverse the
        // subtraction.
        DEADFF09.Operand right = channel.RemoveLast();
        DEADFF09.Operand left = channel.RemoveLast();
        channel.Push(DEADFF09.LongValue.Subtract(left, right));
    }
    private void EmitLongValue()
    {
        // Reads a 64-bit constant from the instruction stream.
        long value = reader.ReadInt645();
        channel.Push(new DEADFF09.LongValue(value));
    }
}
