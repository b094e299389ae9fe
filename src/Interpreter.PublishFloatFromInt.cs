public partial class Interpreter
{
    private unsafe void PublishFloatFromInt()
    {
        int value = reader.ReadInt32Keyed();
        // Reinterprets the int's raw bits as a float, not a numeric conversion: 0x3F800000 becomes
        // 1.0f.
        stack.Push(new Interpreter.FloatValue(*(float*)&value));
    }
}
