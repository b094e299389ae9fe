public partial class Interpreter
{
	private void Process93()
	{
		short slot = this.reader.ReadShortValue();
		Interpreter.Operand shiftCount = this.stack.GetItem(slot).Clone();
		uint value = this.stack.RemoveLast().ToUInt32();
		int bits = shiftCount.ToInt32();
		// Masking with 31 keeps the shift count in 0..31, so a count of 33 shifts by 1.
		Interpreter.Operand shifted = new Interpreter.IntValue((int)(value >> (bits & 31)));
		uint notPopped = ~this.stack.RemoveLast().ToUInt32();
		uint notShifted = ~shifted.ToUInt32();
		// ~a & ~b equals ~(a | b), so this pushes the NOR of the popped value and the shifted
		// value.
		this.stack.Push(new Interpreter.IntValue((int)(notPopped & notShifted)));
		Interpreter.Operand top = this.stack.GetItem(-1).Clone();
		uint notRemoved = ~this.stack.RemoveLast().ToUInt32();
		uint notTop = ~top.ToUInt32();
		Interpreter.Operand nor = new Interpreter.IntValue((int)(notRemoved & notTop));
		slot = this.reader.ReadShortValue();
		this.stack.SetItem(slot, nor);
		this.stack.RemoveLast();
		this.stack.Push(new Interpreter.IntValue(this.reader.ReadPreviousInt32()));
		byte count = this.reader.ReadByteMasked();
		// The body runs before the check, so a count of 0 wraps to 255 and copies 256 locals.
		do
		{
			slot = this.reader.ReadShortValue();
			this.stack.Push(this.stack.GetItem(slot).Clone());
			count--;
		}
		while (count != 0);
		Interpreter.Operand right = this.stack.RemoveLast();
		// Same NOR pattern; its result becomes the divisor.
		uint notLeft = ~this.stack.RemoveLast().ToUInt32();
		uint notRight = ~right.ToUInt32();
		Interpreter.Operand divisor = new Interpreter.IntValue((int)(notLeft & notRight));
		Interpreter.Operand dividend = this.stack.RemoveLast();
		this.stack.Push(Interpreter.IntValue.Remainder(dividend, divisor));
		this.stack.Push(this.stack.GetItem(10).Clone());
	}

	private void PushFirstSlotAndShort()
	{
		this.stack.Push(this.stack.GetItem(1).Clone());
		this.stack.Push(new Interpreter.ShortOperand(this.reader.ReadShortValue()));
	}
}
