/*
 * Fills a list box with device names from BASS: output devices when the constructor got "audio",
 * recording devices for any other text. It preselects the number saved in settings, and on OK with
 * a row selected it stores that row's index back into settings.device or settings.recdevice.
 * Cancel or Escape closes without touching settings.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BASS_IO;

using APP;

namespace Reprog
{
	/// <summary>
	/// Lists the output ("audio") or input ("recording") devices and saves the chosen device
	/// number to settings.device or settings.recdevice on OK.
	/// </summary>
	public class frmDevices : System.Windows.Forms.Form
	{
		private string strType;

		private System.Windows.Forms.ListBox lstDevices;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;

		public frmDevices(string type)
		{
			strType = type;
			InitializeComponent();
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.lstDevices = new System.Windows.Forms.ListBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lstDevices
			// 
			this.lstDevices.Location = new System.Drawing.Point(12, 12);
			this.lstDevices.Name = "lstDevices";
			this.lstDevices.Size = new System.Drawing.Size(300, 134);
			this.lstDevices.TabIndex = 0;
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(156, 156);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 24);
			this.btnOK.TabIndex = 1;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(237, 156);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 24);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "Cancel";
			// 
			// frmDevices
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(324, 190);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.lstDevices);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmDevices";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Set Device";
			this.Load += new System.EventHandler(this.frmDevices_Load);
			this.ResumeLayout(false);
		}
		#endregion

		private void frmDevices_Load(object sender, System.EventArgs e)
		{
			BASS bass = new BASS();
			string[] devices;
			int intSaved;
			if (strType == "audio")
			{
				this.Text = "Set Audio Device";
				devices = bass.GetDevices();
				intSaved = settings.device;
			}else{
				this.Text = "Set Recording Device";
				devices = bass.GetRecordDevices();
				intSaved = settings.recdevice;
			}
			// the list ends at the first null
			for (int i = 0; devices[i] != null; i++)
			{
				lstDevices.Items.Add(devices[i]);
			}
			// The saved number is used as a list index, so -1 or a number past the end of the list
			// leaves nothing selected.
			if (intSaved >= 0 && intSaved < lstDevices.Items.Count)
			{
				lstDevices.SelectedIndex = intSaved;
			}
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			if (lstDevices.SelectedIndex != -1)
			{
				if (strType == "audio")
				{
					settings.device = lstDevices.SelectedIndex;
				}else{
					settings.recdevice = lstDevices.SelectedIndex;
				}
			}
			// btnOK has no DialogResult of its own, so this assignment is what closes the modal
			// dialog, with or without a selection.
			this.DialogResult = DialogResult.OK;
		}
	}
}
