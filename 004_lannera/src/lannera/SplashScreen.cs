/*
 * Borderless, topmost splash form showing the branded image, faded out and disposed through a
 * static timer. The constructor stores the instance in a static field, so KillSplashScreen works
 * only after one has been constructed. Each tick lowers opacity by 0.06; from 1.0 that is 16 steps
 * to 0.04, then the next tick stops the timer and disposes the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace lannera
{
    public class SplashScreen : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.PictureBox pictureBox1;
        private static SplashScreen splashScreen;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SplashScreen));
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox1.ErrorImage = null;
            this.pictureBox1.Image = global::lannera.Properties.Resources.helixmobprod_horizbox1;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(520, 235);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // SplashScreen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.ClientSize = new System.Drawing.Size(544, 267);
            this.Controls.Add(this.pictureBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "SplashScreen";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SplashScreen";
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        public SplashScreen()
        {
            splashScreen = this;
            InitializeComponent();
            pictureBox1.Image = SKU.BrandedSplashScreen;
            pictureBox1.Size = Properties.Resources.Basic_Splash_Screen.Size;
            Size boxsize = pictureBox1.Image.Size;
            // Two extra pixels on each axis make room for the picture box's single-pixel border
            // around the image.
            pictureBox1.Size = new Size (boxsize.Width + 2, boxsize.Height + 2);
            Size = pictureBox1.Size;
        }

        public static void KillSplashScreen()
        {
            FadeTimer = new Timer();
            FadeTimer.Interval = 5;
            FadeTimer.Start();
            FadeTimer.Tick += new EventHandler(splashScreen.DoFadeOut);
        }

        private static Timer FadeTimer;
        private void DoFadeOut (Object sender, EventArgs e)
        {
            Log.LogTimerCall("DoFadeOut");
            double step = 0.06;
            if (Opacity < step)
            {
                FadeTimer.Stop ();
                Dispose ();
            }
            else
            {
                Opacity -= step;
            }
        }
    }
}
