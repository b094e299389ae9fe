public partial class Interpreter
{
	private void Process93()
	{
		short by = this.reader.ReadShortValue();
		Interpreter.Operand b = this.stack.GetItem(by);
		Interpreter.Operand b2 = b.Clone();
		uint num = this.stack.RemoveLast().ToUInt32();
		int num2 = b2.ToInt32();
		// Masking with 31 keeps the shift count in 0..31, so a count of 33 shifts by 1.
		Interpreter.Operand shifted = new Interpreter.IntValue((int)(num >> (num2 & 31)));
		uint num3 = ~this.stack.RemoveLast().ToUInt32();
		uint num4 = ~shifted.ToUInt32();
		// ~a & ~b equals ~(a | b), so this pushes the NOR of the popped value and the shifted
		// value.
		this.stack.Push(new Interpreter.IntValue((int)(num3 & num4)));
		by = -1;
		b = this.stack.GetItem(by);
		Interpreter.Operand b5 = b.Clone();
		uint num5 = ~this.stack.RemoveLast().ToUInt32();
		uint num6 = ~b5.ToUInt32();
		Interpreter.Operand b8 = new Interpreter.IntValue((int)(num5 & num6));
		by = this.reader.ReadShortValue();
		this.stack.SetItem(by, b8);
		this.stack.RemoveLast();
		this.stack.Push(new Interpreter.IntValue(this.reader.ReadPreviousInt32()));
		byte count = this.reader.ReadByteMasked();
		// The body runs before the check, so a count of 0 wraps to 255 and copies 256 locals.
		do
		{
			by = this.reader.ReadShortValue();
			b = this.stack.GetItem(by);
			this.stack.Push(b.Clone());
			count--;
		}
		while (count != 0);
		Interpreter.Operand right = this.stack.RemoveLast();
		// Same NOR pattern; its result becomes the divisor.
		uint num7 = ~this.stack.RemoveLast().ToUInt32();
		uint num8 = ~right.ToUInt32();
		Interpreter.Operand divisor = new Interpreter.IntValue((int)(num7 & num8));
		Interpreter.Operand dividend = this.stack.RemoveLast();
		this.stack.Push(Interpreter.IntValue.Remainder(dividend, divisor));
		by = 10;
		Interpreter.Operand b9 = this.stack.GetItem(by);
		this.stack.Push(b9.Clone());
	}

	private void PushFirstSlotAndShort()
	{
		short num2 = 1;
		Interpreter.Operand b = this.stack.GetItem(num2);
		this.stack.Push(b.Clone());
		num2 = this.reader.ReadShortValue();
		this.stack.Push(new Interpreter.ShortOperand(num2));
	}
}
