/*
 * Declares an empty ComboBox subclass that adds no members or behavior.
 */
using System.Windows.Forms;

namespace lannera
{
	class CompletingEdit : ComboBox
	{
			
	}
}
