using System;
using System.Drawing;
using System.Windows.Forms;

namespace Reprog
{
	/// <summary>
	/// Fills the screen and alternates black and white. The rate goes from the beginning Hertz
	/// to the ending Hertz over the special time, holds the ending Hertz for the loop length and
	/// returns to the beginning Hertz by the end of the session. Times are in seconds.
	/// </summary>
	public class flasher : System.Windows.Forms.Form
	{
		private float fHertz, fEndHertz, fSpecialTime, fLoopLength, fSessionLength;
		private DateTime dtStart;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Timer tmrFlash;

		public flasher(float fHertz, float fEndHertz, float fSpecialTime, float fLoopLength, float fSessionLength)
		{
			this.fHertz = fHertz;
			this.fEndHertz = fEndHertz;
			this.fSpecialTime = fSpecialTime;
			this.fLoopLength = fLoopLength;
			this.fSessionLength = fSessionLength;
			InitializeComponent();
		}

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
			this.tmrFlash = new System.Windows.Forms.Timer(this.components);
			// 
			// tmrFlash
			// 
			this.tmrFlash.Tick += new System.EventHandler(this.tmrFlash_Tick);
			// 
			// flasher
			// 
			this.BackColor = System.Drawing.Color.Black;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "flasher";
			this.ShowInTaskbar = false;
			this.Text = "Screen Flashing";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Load += new System.EventHandler(this.flasher_Load);
		}
		#endregion

		private void flasher_Load(object sender, System.EventArgs e)
		{
			// the whole screen, also where no window manager maximizes the window
			this.Bounds = Screen.PrimaryScreen.Bounds;
			dtStart = DateTime.Now;
			setInterval();
			tmrFlash.Enabled = true;
		}

		private float currentHertz()
		{
			float t = (float)(DateTime.Now - dtStart).TotalSeconds;
			if (t < fSpecialTime)
			{
				return fHertz + (fEndHertz - fHertz) * t / fSpecialTime;
			}
			if (t < fSpecialTime + fLoopLength)
			{
				return fEndHertz;
			}
			float fReturn = fSessionLength - fSpecialTime - fLoopLength;
			if (t >= fSessionLength || fReturn <= 0)
			{
				return fHertz;
			}
			return fEndHertz + (fHertz - fEndHertz) * (t - fSpecialTime - fLoopLength) / fReturn;
		}

		private void setInterval()
		{
			// one colour lasts half a cycle
			tmrFlash.Interval = Math.Max(1, (int)(500 / currentHertz()));
		}

		private void tmrFlash_Tick(object sender, System.EventArgs e)
		{
			this.BackColor = (this.BackColor == Color.Black) ? Color.White : Color.Black;
			setInterval();
		}
	}
}
