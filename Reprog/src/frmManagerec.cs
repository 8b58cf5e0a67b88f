/*
 * Lists the recordings of the passed recordings object and offers import, rename and delete on
 * them. After every action rc.fillList refills both the list box and arrFiles, so a list index
 * always points at the matching file entry. Rename and delete call rc.write after a change.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using APP;

namespace Reprog
{
	/// <summary>
	/// Imports, renames and deletes the recordings of the session window's recordings object.
	/// </summary>
	public class frmManagerec : System.Windows.Forms.Form
	{
		private recordings rc;
		/// <summary>
		/// Parallel to the list box: entry i is the file of item i.
		/// </summary>
		private string[] arrFiles = new string[1000];

		private System.Windows.Forms.ListBox lstRecordings;
		private System.Windows.Forms.Button btnImport;
		private System.Windows.Forms.Button btnRename;
		private System.Windows.Forms.Button btnDelete;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;

		public frmManagerec(recordings rc)
		{
			this.rc = rc;
			InitializeComponent();
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.lstRecordings = new System.Windows.Forms.ListBox();
			this.btnImport = new System.Windows.Forms.Button();
			this.btnRename = new System.Windows.Forms.Button();
			this.btnDelete = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.SuspendLayout();
			// 
			// lstRecordings
			// 
			this.lstRecordings.Location = new System.Drawing.Point(12, 12);
			this.lstRecordings.Name = "lstRecordings";
			this.lstRecordings.Size = new System.Drawing.Size(300, 212);
			this.lstRecordings.TabIndex = 0;
			// 
			// btnImport
			// 
			this.btnImport.Location = new System.Drawing.Point(324, 12);
			this.btnImport.Name = "btnImport";
			this.btnImport.Size = new System.Drawing.Size(90, 24);
			this.btnImport.TabIndex = 1;
			this.btnImport.Text = "Import";
			this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
			// 
			// btnRename
			// 
			this.btnRename.Location = new System.Drawing.Point(324, 44);
			this.btnRename.Name = "btnRename";
			this.btnRename.Size = new System.Drawing.Size(90, 24);
			this.btnRename.TabIndex = 2;
			this.btnRename.Text = "Rename";
			this.btnRename.Click += new System.EventHandler(this.btnRename_Click);
			// 
			// btnDelete
			// 
			this.btnDelete.Location = new System.Drawing.Point(324, 76);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Size = new System.Drawing.Size(90, 24);
			this.btnDelete.TabIndex = 3;
			this.btnDelete.Text = "Delete";
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// btnClose
			// 
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.Location = new System.Drawing.Point(324, 200);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(90, 24);
			this.btnClose.TabIndex = 4;
			this.btnClose.Text = "Close";
			// 
			// openFileDialog1
			// 
			this.openFileDialog1.Filter = "Audio Files (*.wav;*.wma)|*.wav;*.wma|All Files (*.*)|*.*";
			// 
			// frmManagerec
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(426, 236);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.btnDelete);
			this.Controls.Add(this.btnRename);
			this.Controls.Add(this.btnImport);
			this.Controls.Add(this.lstRecordings);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmManagerec";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Manage Recordings/Alerts";
			this.Load += new System.EventHandler(this.frmManagerec_Load);
			this.ResumeLayout(false);
		}
		#endregion

		private void frmManagerec_Load(object sender, System.EventArgs e)
		{
			rc.fillList(lstRecordings, arrFiles);
		}

		private void btnImport_Click(object sender, System.EventArgs e)
		{
			if (openFileDialog1.ShowDialog(this) != DialogResult.OK)
			{
				return;
			}
			string strName = InputBox.ShowInputBox(this, "Please enter the name or description of this recording", "Import Recording", "");
			// Asks again, with the rejected name prefilled, for as long as rc.checkname reports
			// the name as taken.
			while (rc.checkname(strName) == true)
			{
				MessageBox.Show("The name you entered is already taken, please try again.");
				strName = InputBox.ShowInputBox(this, "Please enter the name or description of this recording", "Import Recording", strName);
			}
			// A Cancel in the input box yields "-1", so nothing is imported, but the list is still
			// refilled.
			if (strName != "-1")
			{
				rc.import(openFileDialog1.FileName, strName);
			}
			rc.fillList(lstRecordings, arrFiles);
		}

		private void btnRename_Click(object sender, System.EventArgs e)
		{
			if (lstRecordings.SelectedIndex == -1)
			{
				return;
			}
			// The selected item's text is the shown name and is passed as the old name, together
			// with the file found in arrFiles at the same index.
			string strOldName = lstRecordings.Text;
			string strName = InputBox.ShowInputBox(this, "Please enter the new name of this recording", "Rename Recording", strOldName);
			if (strName != "-1")
			{
				rc.rename(arrFiles[lstRecordings.SelectedIndex], strOldName, strName);
				rc.write();
			}
			rc.fillList(lstRecordings, arrFiles);
		}

		private void btnDelete_Click(object sender, System.EventArgs e)
		{
			if (lstRecordings.SelectedIndex == -1)
			{
				return;
			}
			// rc.write runs only when rc.delete returns true; the list is refilled either way.
			if (rc.delete(this, arrFiles[lstRecordings.SelectedIndex]) == true)
			{
				rc.write();
			}
			rc.fillList(lstRecordings, arrFiles);
		}
	}
}
