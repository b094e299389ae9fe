public partial class StackMachine
{
    /// <summary>
    /// Reads one int from valueSource and hands it, wrapped, to channel.Remove.
    /// </summary>
    private void SendSampledValue()
    {
        int value = valueSource.ReadInt32();
        channel.Remove(new StackMachine.IntValue((int)(value)));
    }
}
