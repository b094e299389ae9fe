/*
 * Drops the stack's last entry and pushes a freshly read integer value.
 */
using System.Windows.Forms;

public partial class Interpreter
{
    private void ReplaceTopWithInt()
    {
        stack.RemoveLast();
        int value = reader.ReadCheckedInt();
        stack.Push(new IntValue(value));
    }
}
