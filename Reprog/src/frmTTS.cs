/*
 * Checks that the typed name is free and reserves a file name for it through rc.writeNewName. It
 * then has System.Speech synthesize the typed text into that wave file under filepaths.recordings.
 * The form stays open, so several texts can be recorded in one visit.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Speech.Synthesis;

using APP;

namespace Reprog
{
	/// <summary>
	/// Speaks a text into a new recording under the res folder.
	/// </summary>
	public class frmTTS : System.Windows.Forms.Form
	{
		private recordings rc;

		private System.Windows.Forms.Label lblName;
		private System.Windows.Forms.TextBox txtName;
		private System.Windows.Forms.Label lblText;
		private System.Windows.Forms.TextBox txtText;
		private System.Windows.Forms.Button btnRecord;
		private System.Windows.Forms.Button btnClose;

		public frmTTS(recordings rc)
		{
			this.rc = rc;
			InitializeComponent();
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.lblName = new System.Windows.Forms.Label();
			this.txtName = new System.Windows.Forms.TextBox();
			this.lblText = new System.Windows.Forms.Label();
			this.txtText = new System.Windows.Forms.TextBox();
			this.btnRecord = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblName
			// 
			this.lblName.Location = new System.Drawing.Point(12, 12);
			this.lblName.Name = "lblName";
			this.lblName.Size = new System.Drawing.Size(120, 16);
			this.lblName.TabIndex = 0;
			this.lblName.Text = "Recording name:";
			// 
			// txtName
			// 
			this.txtName.Location = new System.Drawing.Point(12, 30);
			this.txtName.Name = "txtName";
			this.txtName.Size = new System.Drawing.Size(400, 20);
			this.txtName.TabIndex = 1;
			// 
			// lblText
			// 
			this.lblText.Location = new System.Drawing.Point(12, 58);
			this.lblText.Name = "lblText";
			this.lblText.Size = new System.Drawing.Size(120, 16);
			this.lblText.TabIndex = 2;
			this.lblText.Text = "Text to speak:";
			// 
			// txtText
			// 
			this.txtText.Location = new System.Drawing.Point(12, 76);
			this.txtText.Multiline = true;
			this.txtText.Name = "txtText";
			this.txtText.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtText.Size = new System.Drawing.Size(400, 140);
			this.txtText.TabIndex = 3;
			// 
			// btnRecord
			// 
			this.btnRecord.Location = new System.Drawing.Point(256, 226);
			this.btnRecord.Name = "btnRecord";
			this.btnRecord.Size = new System.Drawing.Size(75, 24);
			this.btnRecord.TabIndex = 4;
			this.btnRecord.Text = "Record";
			this.btnRecord.Click += new System.EventHandler(this.btnRecord_Click);
			// 
			// btnClose
			// 
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.Location = new System.Drawing.Point(337, 226);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(75, 24);
			this.btnClose.TabIndex = 5;
			this.btnClose.Text = "Close";
			// 
			// frmTTS
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(424, 260);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.btnRecord);
			this.Controls.Add(this.txtText);
			this.Controls.Add(this.lblText);
			this.Controls.Add(this.txtName);
			this.Controls.Add(this.lblName);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmTTS";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Text-To-Speech Recorder";
			this.ResumeLayout(false);
		}
		#endregion

		private void btnRecord_Click(object sender, System.EventArgs e)
		{
			// A taken name stops the click here, before any file name is reserved or audio
			// written.
			if (rc.checkname(txtName.Text) == true)
			{
				MessageBox.Show("The name you entered is already taken, please try again.");
				return;
			}
			// the "wav" ending makes BASS_IO read the file as a plain file
			string strFileName = rc.writeNewName(txtName.Text, "wav", true);
			SpeechSynthesizer synth = new SpeechSynthesizer();
			synth.SetOutputToWaveFile(filepaths.recordings + strFileName);
			// Speak blocks until the whole text has been written to the file, so the recording is
			// finished before the synthesizer is disposed.
			synth.Speak(txtText.Text);
			synth.Dispose();
		}
	}
}
