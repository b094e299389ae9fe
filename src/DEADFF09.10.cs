public partial class DEADFF09
{
    /// <summary>
    /// Reads four stream bytes and pushes them unchanged as a float.
    /// </summary>
    private unsafe void PublishFloatFromInt()
    {
        int value = reader.ReadInt32Keyed();
        // Pointer cast copies the raw bits; no numeric conversion happens.
        channel.Push(new DEADFF09.FloatValue(*(float*)&value));
    }
}
