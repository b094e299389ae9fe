public partial class Interpreter
{
	private void Process78()
	{
		uint left;
		uint right;
		Interpreter.Operand mask = new Interpreter.ByteValue(255);
		left = ~this.stack.RemoveLast().ToUInt32();
		right = ~mask.ToUInt32();
		// By De Morgan, ~a | ~b equals ~(a & 255), so this pushes the inverted low byte plus
		// all-ones upper bits. For example, a = 0x1234 gives 0xFFFFFFCB.
		this.stack.Push(new Interpreter.IntValue((int)(left | right)));
		short slot = this.reader.ReadXoredShort();
		Interpreter.Operand first = this.stack.GetItem(slot).Clone();
		left = ~this.stack.RemoveLast().ToUInt32();
		right = ~first.ToUInt32();
		// ~a & ~b equals ~(a | b), so the pushed value has bits set only where neither operand had
		// one.
		this.stack.Push(new Interpreter.IntValue((int)(left & right)));
		slot = this.reader.ReadXoredShort();
		Interpreter.Operand second = this.stack.GetItem(slot).Clone();
		Interpreter.Operand shiftCount = new Interpreter.ByteValue(7);
		left = second.ToUInt32();
		int count = shiftCount.ToInt32();
		// The shift runs on uint, so it is logical and zero-fills. The count is masked into 0..31.
		this.stack.Push(new Interpreter.IntValue((int)(left >> (count & 31))));
		Interpreter.Operand third = this.stack.GetItem(-1).Clone();
		right = ~this.stack.RemoveLast().ToUInt32();
		left = ~third.ToUInt32();
		// If both operands hold the same value x, this is ~x, and adding 1 gives -x in two's
		// complement. For example, 5 gives -5.
		Interpreter.Operand negated = new Interpreter.IntValue((int)(right & left));
		Interpreter.Operand one = new Interpreter.ByteValue(1);
		left = negated.ToUInt32();
		right = one.ToUInt32();
		Interpreter.Operand sum = new Interpreter.IntValue((int)(left + right));
		Interpreter.Operand shift = new Interpreter.ByteValue(this.reader.ReadByte4());
		int value = sum.ToInt32();
		int bits = shift.ToInt32();
		Interpreter.Operand shifted = new Interpreter.IntValue(value << (bits & 31));
		left = this.stack.RemoveLast().ToUInt32();
		right = shifted.ToUInt32();
		// The addition wraps on overflow instead of throwing, because the build uses default
		// unchecked arithmetic.
		Interpreter.Operand result = new Interpreter.IntValue((int)(left + right));
		this.stack.SetItem(7, result);
		Interpreter.Operand stored = new Interpreter.IntValue(this.reader.ReadXoredInt());
		Interpreter.Operand target = new Interpreter.Handle(ResolveToken(this.reader.ReadXoredInt()));
		Interpreter.Operand binding = new Interpreter.Binding2(target.GetValue(), this);
		binding.AssignFrom(stored);
	}
}
