public partial class VirtualMachine
{
	private void ConvertDoubleToLong()
	{
		double value = stack.RemoveLast().ToDouble();
		// NaN fails both comparisons, so it counts as out of range.
		bool inRange = value > -9.223372036854778e+18 && value < 9.223372036854776e+18;
		// Out-of-range values still push the cast result, with a nonzero second argument.
		stack.Push(new Frame(new LongValue((long)value), inRange ? 0 : -1422110045));
	}
}
