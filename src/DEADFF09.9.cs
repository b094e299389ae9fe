using System.Windows.Forms;

public partial class DEADFF09
{
    /// <summary>
    /// Replaces the top value, so the stack depth stays unchanged.
    /// </summary>
    private void WriteLength2()
    {
        channel.RemoveLast();
        int value = reader.ReadCheckedInt();
        channel.Push(new IntValue(value));
    }
}
