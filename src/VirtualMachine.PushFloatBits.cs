/*
 * Reads an int and pushes its bit pattern as a float.
 */
using System.Management;



public partial class VirtualMachine
{
    private unsafe void PushFloatBits()
    {
        int bits = this.reader.ReadCheckedInt();
        // Reinterprets the bits rather than converting: 1065353216 gives 1.0f.
        this.stack.Push(new VirtualMachine.FloatValue(*(float*)&bits));
    }
}
