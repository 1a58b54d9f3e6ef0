/*
 * Folding input panel that edits a JobFile.DeinterlacePrefilter. SetPrefilter copies the object's
 * flags into the radio buttons and checkboxes. Control events then write the flags back through
 * ApplyValue, which reports the result to EncoderControl. CheckFormValues keeps the controls
 * consistent and copies the panel's enable checkbox into the prefilter.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace lannera
{
	public class PanelInputDeinterlacePrefilter : lannera.PanelInputBase
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.RadioButton radioAutomatic;
		private System.Windows.Forms.RadioButton radioManual;
		private System.Windows.Forms.CheckBox checkboxDeinterlace;
		private System.Windows.Forms.CheckBox checkboxInverseTelecine;
		private System.Windows.Forms.ImageList ArrowImageList;

		/// <summary>
		/// Null until SetPrefilter runs; while it is null, ApplyValue does nothing and
		/// CheckFormValues only adjusts the controls.
		/// </summary>
		private JobFile.DeinterlacePrefilter Prefilter;

		/// <summary>
		/// A counter rather than a flag, so nested suppressions stay balanced. While it is above
		/// zero, ApplyValue returns at once.
		/// </summary>
		private int DisableEvents;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PanelInputDeinterlacePrefilter));
			this.radioAutomatic = new System.Windows.Forms.RadioButton();
			this.radioManual = new System.Windows.Forms.RadioButton();
			this.checkboxDeinterlace = new System.Windows.Forms.CheckBox();
			this.checkboxInverseTelecine = new System.Windows.Forms.CheckBox();
			this.ArrowImageList = new System.Windows.Forms.ImageList(this.components);
			((System.ComponentModel.ISupportInitialize)(this.FoldBox)).BeginInit();
			this.SuspendLayout();
			// 
			// radioAutomatic
			// 
			this.radioAutomatic.AutoSize = true;
			this.radioAutomatic.Location = new System.Drawing.Point(44, 26);
			this.radioAutomatic.Name = "radioAutomatic";
			this.radioAutomatic.Size = new System.Drawing.Size(72, 17);
			this.radioAutomatic.TabIndex = 51;
			this.radioAutomatic.TabStop = true;
			this.radioAutomatic.Text = "Automatic";
			this.radioAutomatic.UseVisualStyleBackColor = true;
			this.radioAutomatic.CheckedChanged += new System.EventHandler(this.ButtonAutomatic_CheckedChanged);
			// 
			// radioManual
			// 
			this.radioManual.AutoSize = true;
			this.radioManual.Location = new System.Drawing.Point(122, 26);
			this.radioManual.Name = "radioManual";
			this.radioManual.Size = new System.Drawing.Size(60, 17);
			this.radioManual.TabIndex = 52;
			this.radioManual.TabStop = true;
			this.radioManual.Text = "Manual";
			this.radioManual.UseVisualStyleBackColor = true;
			this.radioManual.CheckedChanged += new System.EventHandler(this.ButtonManual_CheckedChanged);
			// 
			// checkboxDeinterlace
			// 
			this.checkboxDeinterlace.AutoSize = true;
			this.checkboxDeinterlace.Location = new System.Drawing.Point(140, 49);
			this.checkboxDeinterlace.Name = "checkboxDeinterlace";
			this.checkboxDeinterlace.Size = new System.Drawing.Size(83, 17);
			this.checkboxDeinterlace.TabIndex = 53;
			this.checkboxDeinterlace.Text = "De-interlace";
			this.checkboxDeinterlace.UseVisualStyleBackColor = true;
			this.checkboxDeinterlace.CheckedChanged += new System.EventHandler(this.CheckboxDeinterlace_CheckedChanged);
			// 
			// checkboxInverseTelecine
			// 
			this.checkboxInverseTelecine.AutoSize = true;
			this.checkboxInverseTelecine.Location = new System.Drawing.Point(140, 72);
			this.checkboxInverseTelecine.Name = "checkboxInverseTelecine";
			this.checkboxInverseTelecine.Size = new System.Drawing.Size(105, 17);
			this.checkboxInverseTelecine.TabIndex = 54;
			this.checkboxInverseTelecine.Text = "Inverse Telecine";
			this.checkboxInverseTelecine.UseVisualStyleBackColor = true;
			this.checkboxInverseTelecine.CheckedChanged += new System.EventHandler(this.CheckboxInverseTelecine_CheckedChanged);
			// 
			// ArrowImageList
			// 
			this.ArrowImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ArrowImageList.ImageStream")));
			this.ArrowImageList.TransparentColor = System.Drawing.Color.Transparent;
			this.ArrowImageList.Images.SetKeyName(0, "downarrow.gif");
			this.ArrowImageList.Images.SetKeyName(1, "rightarrow.gif");
			// 
			// PanelInputDeinterlacePrefilter
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.Controls.Add(this.checkboxInverseTelecine);
			this.Controls.Add(this.checkboxDeinterlace);
			this.Controls.Add(this.radioManual);
			this.Controls.Add(this.radioAutomatic);
			this.Name = "PanelInputDeinterlacePrefilter";
			this.Size = new System.Drawing.Size(376, 93);
			this.Controls.SetChildIndex(this.checkboxPrefilterEnabled, 0);
			this.Controls.SetChildIndex(this.radioAutomatic, 0);
			this.Controls.SetChildIndex(this.radioManual, 0);
			this.Controls.SetChildIndex(this.checkboxDeinterlace, 0);
			this.Controls.SetChildIndex(this.checkboxInverseTelecine, 0);
			this.Controls.SetChildIndex(this.FoldBox, 0);
			((System.ComponentModel.ISupportInitialize)(this.FoldBox)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		public PanelInputDeinterlacePrefilter()
			: base("Video De-interlace / Inverse Telecine")
		{
			InitializeComponent();

			// Prefilter is still null here, so this only sets enablement and selects Automatic by
			// default.
			CheckFormValues();
		}

		public override void CheckFormValues()
		{
			base.CheckFormValues();

			bool controlsEnabled  = (checkboxPrefilterEnabled.Checked) && (EditEnabled);
			radioAutomatic.Enabled = controlsEnabled;
			radioManual.Enabled = controlsEnabled;

			checkboxDeinterlace.Enabled = controlsEnabled;
			checkboxInverseTelecine.Enabled = controlsEnabled;

			// Makes sure exactly one mode is selected, falling back to Automatic.
			if ((!radioAutomatic.Checked) && (!radioManual.Checked))
			{
				radioAutomatic.Checked = true;
			}

			// This overrides the checkbox enablement set just above: the two options are usable
			// only in Manual mode, and only when the panel is enabled and editable.
			if (radioManual.Checked && controlsEnabled)
			{
				checkboxDeinterlace.Enabled = true;
				checkboxInverseTelecine.Enabled = true;
			}
			else
			{
				checkboxDeinterlace.Enabled = false;
				checkboxInverseTelecine.Enabled = false;
			}

			if (Prefilter != null)
			{
				// Comparing before the assignment means ApplyValue runs only when the enable state
				// really changes.
				bool changed = (checkboxPrefilterEnabled.Checked != Prefilter.Enabled);
				Prefilter.Enabled = checkboxPrefilterEnabled.Checked;
				if (changed)
				{
					ApplyValue();
				}
			}
		}

		/// <summary>
		/// In Manual mode the summary names the ticked options. For example, both ticked gives
		/// "Both" and none gives "Manual".
		/// </summary>
		public override string GetFoldedSummary()
		{
			if (radioAutomatic.Checked)
			{
				return "Automatic";
			}
			else
			{
				if (checkboxDeinterlace.Checked && checkboxInverseTelecine.Checked)
				{
					return "Both";
				}
				else if (checkboxDeinterlace.Checked)
				{
					return "De-interlace";
				}
				else if (checkboxInverseTelecine.Checked)
				{
					return "Inverse Telecine";
				}
				else
				{
					return "Manual";
				}
			}
		}

		public void SetPrefilter(JobFile.DeinterlacePrefilter prefilter)
		{
			Prefilter = prefilter;

			checkboxPrefilterEnabled.Checked = prefilter.Enabled;

			// Setting the controls fires their change handlers; suppressing ApplyValue stops the
			// half-loaded controls from overwriting the prefilter.
			DisableEvents++;

			if (prefilter.Manual)
			{
				radioAutomatic.Checked = false;
				radioManual.Checked = true;
			}
			else
			{
				radioAutomatic.Checked = true;
				radioManual.Checked = false;
			}

			checkboxDeinterlace.Checked = prefilter.Deinterlace;
			checkboxInverseTelecine.Checked = prefilter.InverseTelecine;

			DisableEvents--;

			// The enable checkbox already matches prefilter.Enabled, so this call only refreshes
			// enablement and does not call ApplyValue.
			CheckFormValues ();

			if (prefilter.Enabled)
			{
				Unfold();
			}
		}

		private void ApplyValue()
		{
			if (DisableEvents > 0)
			{
				return;
			}

			if (Prefilter == null)
			{
				return;
			}

			if (radioManual.Checked)
			{
				Prefilter.Manual = true;
				Prefilter.Deinterlace = checkboxDeinterlace.Checked;
				Prefilter.InverseTelecine = checkboxInverseTelecine.Checked;
			}
			else
			{
				// Automatic mode clears both manual options, so earlier manual choices are not
				// kept.
				Prefilter.Manual = false;
				Prefilter.Deinterlace = false;
				Prefilter.InverseTelecine = false;
			}

			EncoderControl.ApplyDeinterlacePrefilterChange(Prefilter.Enabled, Prefilter.Manual, Prefilter.Deinterlace, Prefilter.InverseTelecine);
		}

		/// <summary>
		/// Switching mode fires this handler and the Manual one, so ApplyValue runs twice per
		/// switch. CheckFormValues runs first so the checkboxes' enablement follows the new mode.
		/// </summary>
		private void ButtonAutomatic_CheckedChanged(object sender, System.EventArgs e)
		{
			CheckFormValues();
			ApplyValue();
		}

		private void ButtonManual_CheckedChanged(object sender, System.EventArgs e)
		{
			CheckFormValues();
			ApplyValue();
		}

		private void CheckboxDeinterlace_CheckedChanged(object sender, System.EventArgs e)
		{
			ApplyValue();
		}

		private void CheckboxInverseTelecine_CheckedChanged(object sender, System.EventArgs e)
		{
			ApplyValue();
		}
	}
}
