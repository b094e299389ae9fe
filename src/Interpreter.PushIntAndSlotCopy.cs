public partial class Interpreter
{
    private void PushIntAndSlotCopy()
    {
        int value = reader.ReadScrambledInt();
        stack.Push(new IntValue(value));
        // The slot is looked up after the int push, so the stack already includes that value.
        short slot = reader.ReadInt163();
        Operand operand = stack.GetItem(slot);
        stack.Push(operand.Clone());
    }
}
