/*
 * Defines a blank window whose designer setup only gives it a 292 by 266 client area, a name and a
 * title, with automatic scaling off. Dispose releases the designer container, when one exists,
 * before the base form cleans up.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace lannera
{
	public class Form1 : Form
	{
		private IContainer components;

		public Form1 ()
		{
			InitializeComponent ();
		}

		protected override void Dispose (bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose ();
			}
			base.Dispose (disposing);
		}

		private void InitializeComponent ()
		{
			this.SuspendLayout();
			// 
			// Form1
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(292, 266);
			this.Name = "Form1";
			this.Text = "Form1";
			this.ResumeLayout(false);
		}
	}
}
