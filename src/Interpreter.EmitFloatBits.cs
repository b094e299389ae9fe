public partial class Interpreter
{
    private unsafe void EmitFloatBits()
    {
        int bits = reader.ReadPreviousInt32();
        // Reinterprets the same 32 bits as a float rather than converting numerically.
        stack.Push(new FloatValue(*(float*)(&bits)));
    }
}
