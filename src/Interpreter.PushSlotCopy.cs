public partial class Interpreter
{
    /// <summary>
    /// Reads a slot index with ReadXoredShort, then pushes a clone of that stack item onto the
    /// stack.
    /// </summary>
    private void PushSlotCopy()
    {
        short index;
        index = reader.ReadXoredShort();
        Operand item = stack.GetItem(index);
        stack.Push(item.Clone());
    }
}
