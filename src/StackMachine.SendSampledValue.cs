public partial class StackMachine
{
    /// <summary>
    /// Reads one int from valueSource and hands it, wrapped, to stack.Remove.
    /// </summary>
    private void SendSampledValue()
    {
        int value = valueSource.ReadInt32();
        stack.Remove(new StackMachine.IntValue(value));
    }
}
