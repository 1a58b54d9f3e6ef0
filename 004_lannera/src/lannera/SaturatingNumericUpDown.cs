/*
 * A NumericUpDown whose Value setter clamps to the Minimum..Maximum range instead of rejecting
 * out-of-range values.
 */
using System.Windows.Forms;

namespace lannera
{
	internal class SaturatingNumericUpDown : NumericUpDown
	{
		/// <summary>
		/// Declared with new, so the clamping applies only through references of this type, not
		/// through a NumericUpDown reference.
		/// </summary>
		public new decimal Value
		{
			get
			{
				return base.Value;
			}
			set
			{
				if (value > Maximum)
				{
					base.Value = Maximum;
				}
				else if (value < Minimum)
				{
					base.Value = Minimum;
				}
				else
				{
					base.Value = value;
				}
			}
		}
	}
}
