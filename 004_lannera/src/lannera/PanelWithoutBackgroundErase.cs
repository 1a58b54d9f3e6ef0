using System.Windows.Forms;
using System.ComponentModel;
using System;

namespace lannera {
	public class PanelWithoutBackgroundErase : System.Windows.Forms.Panel {
		public const int WM_ERASEBKGND = 0x0014;
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
		}
		
		public PanelWithoutBackgroundErase() : base() {
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}
		
		// ignore background painting -- we will do it ourselves.
		protected override void WndProc(ref Message m) {
			int message = m.Msg;
			// Returning nonzero tells Windows the background was erased, so the panel is not
			// cleared before painting, which avoids flicker.
			if (message == WM_ERASEBKGND) {
				// ignore message -- caching will take case of background drawing
				m.Result = new IntPtr(1);
				return;
			}
			// handle all other messages as usual
			base.WndProc(ref m);
		}
		
	}
}
