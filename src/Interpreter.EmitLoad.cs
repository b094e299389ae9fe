public partial class Interpreter
{
    private ValueSource reader;

    private OperandStack stack;

    private void EmitLoad()
    {
        // The short index read from reader selects which existing stack item gets loaded.
        short index = reader.ReadInt163();
        Operand operand = stack.GetItem(index);
        // Wraps that item in a HandleOperand and pushes it, leaving the stack one larger.
        stack.Push(new HandleOperand(operand));
    }
}
