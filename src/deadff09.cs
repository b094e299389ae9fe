public partial class DEADFF09
{
	private void Process78()
	{
		uint left;
		uint right;
		DEADFF09.Operand mask = new DEADFF09.ByteValue(255);
		left = ~this.channel.RemoveLast().ToUInt32();
		right = ~mask.ToUInt32();
		// By De Morgan, ~a | ~b equals ~(a & 255), so this pushes the inverted low byte plus
		// all-ones upper bits. For example, a = 0x1234 gives 0xFFFFFFCB.
		this.channel.Push(new DEADFF09.IntValue((int)(left | right)));
		short slot = this.reader.ReadXoredShort();
		DEADFF09.Operand first = this.channel.GetItem(slot).Clone();
		left = ~this.channel.RemoveLast().ToUInt32();
		right = ~first.ToUInt32();
		// ~a & ~b equals ~(a | b), so the pushed value has bits set only where neither operand had
		// one.
		this.channel.Push(new DEADFF09.IntValue((int)(left & right)));
		slot = this.reader.ReadXoredShort();
		DEADFF09.Operand second = this.channel.GetItem(slot).Clone();
		DEADFF09.Operand shiftCount = new DEADFF09.ByteValue(7);
		left = second.ToUInt32();
		int count = shiftCount.ToInt32();
		// The shift runs on uint, so it is logical and zero-fills. The count is masked into 0..31.
		this.channel.Push(new DEADFF09.IntValue((int)(left >> (count & 31))));
		DEADFF09.Operand third = this.channel.GetItem(-1).Clone();
		right = ~this.channel.RemoveLast().ToUInt32();
		left = ~third.ToUInt32();
		// If both operands hold the same value x, this is ~x, and adding 1 gives -x in two's
		// complement. For example, 5 gives -5.
		DEADFF09.Operand negated = new DEADFF09.IntValue((int)(right & left));
		DEADFF09.Operand one = new DEADFF09.ByteValue(1);
		left = negated.ToUInt32();
		right = one.ToUInt32();
		DEADFF09.Operand sum = new DEADFF09.IntValue((int)(left + right));
		DEADFF09.Operand shift = new DEADFF09.ByteValue(this.reader.ReadByte4());
		int value = sum.ToInt32();
		int bits = shift.ToInt32();
		DEADFF09.Operand shifted = new DEADFF09.IntValue(value << (bits & 31));
		left = this.channel.RemoveLast().ToUInt32();
		right = shifted.ToUInt32();
		// The addition wraps on overflow instead of throwing, because the build uses default
		// unchecked arithmetic.
		DEADFF09.Operand result = new DEADFF09.IntValue((int)(left + right));
		this.channel.SetItem(7, result);
		DEADFF09.Operand stored = new DEADFF09.IntValue(this.reader.ReadXoredInt());
		DEADFF09.Operand target = new DEADFF09.Handle(ResolveToken(this.reader.ReadXoredInt()));
		DEADFF09.Operand binding = new DEADFF09.Binding2(target.GetValue(), this);
		binding.AssignFrom(stored);
	}
}
