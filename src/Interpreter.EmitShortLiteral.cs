public partial class Interpreter
{
    /// <summary>
    /// Reads a short with reader.ReadInt164 and pushes it onto stack as a ShortOperand.
    /// </summary>
    private void EmitShortLiteral()
    {
        short value = reader.ReadInt164();
        stack.Push(new ShortOperand(value));
    }
}
