using System.Windows.Forms;

public partial class Interpreter
{
    /// <summary>
    /// Replaces the top value, so the stack depth stays unchanged.
    /// </summary>
    private void ReplaceTopWithInt()
    {
        channel.RemoveLast();
        int value = reader.ReadCheckedInt();
        channel.Push(new IntValue(value));
    }
}
