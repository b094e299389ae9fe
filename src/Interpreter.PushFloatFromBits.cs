/*
 * Reads an int and pushes its raw bits as a float.
 */
using System.Windows.Forms;

public partial class Interpreter {
    private unsafe void PushFloatFromBits() {
	int bits = reader.ReadInt322();
	// Reinterprets the bits, unlike a numeric cast, which would convert.
	stack.Push(new Interpreter.FloatValue(*(float*)(&bits)));
    }
}
