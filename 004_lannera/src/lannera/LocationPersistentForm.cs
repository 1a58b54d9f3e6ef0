/*
 * Saves a form's screen position when it closes and restores it when it loads, storing two integer
 * strings through Persistent under the key "WindowLocations\\" plus SaveKey. Forms other than
 * MainForm.MainFormInstance store an offset from the main form's position rather than an absolute
 * position. On restore, the position is clamped so the form lies within the bounds of its screen.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace lannera
{
	public class LocationPersistentForm : Form
	{
		// Uniquely identifies this window configuration
		private const string Prefix = "WindowLocations\\";
		public string SaveKey
		{
			get { return _SaveKey; }
			set { _SaveKey = value; }
		}
		private string _SaveKey = "";

		public LocationPersistentForm()
		{
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			RestoreMyLocation();
		}

		protected override void OnClosing(CancelEventArgs e)
		{
			base.OnClosing(e);

			SaveMyLocation();
		}

		public void SaveMyLocation()
		{
			List<string> loclist;
			int x, y;

			loclist = new List<string>();

			x = Location.X;
			y = Location.Y;

			// The main form itself stores an absolute position. Other forms store an offset so
			// they reopen relative to wherever the main form now is.
			if(MainForm.MainFormInstance != null && this != MainForm.MainFormInstance)
			{
				x -= MainForm.MainFormInstance.Location.X;
				y -= MainForm.MainFormInstance.Location.Y;
			}

			loclist.Add(x.ToString());
			loclist.Add(y.ToString());

			Persistent.SaveList(Prefix + SaveKey, loclist);
		}

		public void RestoreMyLocation()
		{
			List<string> loclist;
			int x, y;

			loclist = Persistent.LoadList(Prefix + SaveKey);

			// A stored entry is applied only if it holds exactly two parsable integers; otherwise
			// the form keeps its default location.
			if(loclist.Count == 2
				&& int.TryParse(loclist[0], System.Globalization.NumberStyles.AllowLeadingSign, System.Globalization.CultureInfo.InvariantCulture, out x)
				&& int.TryParse(loclist[1], System.Globalization.NumberStyles.AllowLeadingSign, System.Globalization.CultureInfo.InvariantCulture, out y))
				{
				if(MainForm.MainFormInstance != null && this != MainForm.MainFormInstance)
				{
					x += MainForm.MainFormInstance.Location.X;
					y += MainForm.MainFormInstance.Location.Y;
				}

				// sanity check for being offscreen
				Rectangle workingArea = Screen.FromControl(this).Bounds;
				if (x < workingArea.Left)
					x = workingArea.Left;
				if (y < workingArea.Top)
					y = workingArea.Top;
				if (x + this.Size.Width > workingArea.Right)
					x = workingArea.Right - this.Size.Width;
				if (y + this.Size.Height > workingArea.Bottom)
					y = workingArea.Bottom - this.Size.Height;
				// Left and top are checked again after right and bottom so they win when the form
				// is larger than the screen. For example, a 2000-wide form on a screen spanning
				// 0..1920 gets x=-80, which is then reset to 0.
				if (x < workingArea.Left)
					x = workingArea.Left;
				if (y < workingArea.Top)
					y = workingArea.Top;

				this.Location = new Point(x, y);
			}
		}
	}
}
