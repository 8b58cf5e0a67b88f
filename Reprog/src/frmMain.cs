/*
 * Starts the application with this window. Picking "regular", "special" or "user" in the combo box
 * passes that name, the scrolling panel, Session_Click and the three image lists to mi.loadList. A
 * click on a row opens a modal frmPlay for the number in that row's Tag and the list currently
 * shown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using APP;

namespace Reprog
{
	/// <summary>
	/// The main window: the regular, special or user sessions as rows, and a click on a row
	/// opens the session window for it.
	/// </summary>
	public class frmMain : System.Windows.Forms.Form
	{
		private main_interface mi = new main_interface();
		private string strListType = "regular";

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ComboBox cboList;
		private System.Windows.Forms.Panel pnlList;
		private System.Windows.Forms.ImageList imgLeft;
		private System.Windows.Forms.ImageList imgMiddle;
		private System.Windows.Forms.ImageList imgRight;

		public frmMain()
		{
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmMain));
			this.cboList = new System.Windows.Forms.ComboBox();
			this.pnlList = new System.Windows.Forms.Panel();
			this.imgLeft = new System.Windows.Forms.ImageList(this.components);
			this.imgMiddle = new System.Windows.Forms.ImageList(this.components);
			this.imgRight = new System.Windows.Forms.ImageList(this.components);
			this.SuspendLayout();
			// 
			// cboList
			// 
			this.cboList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboList.Items.AddRange(new object[] {"regular", "special", "user"});
			this.cboList.Location = new System.Drawing.Point(8, 8);
			this.cboList.Name = "cboList";
			this.cboList.Size = new System.Drawing.Size(160, 21);
			this.cboList.TabIndex = 0;
			this.cboList.SelectedIndexChanged += new System.EventHandler(this.cboList_SelectedIndexChanged);
			// 
			// pnlList
			// 
			this.pnlList.AutoScroll = true;
			this.pnlList.Location = new System.Drawing.Point(8, 36);
			this.pnlList.Name = "pnlList";
			this.pnlList.Size = new System.Drawing.Size(384, 430);
			this.pnlList.TabIndex = 1;
			// 
			// imgLeft
			// 
			this.imgLeft.ImageSize = new System.Drawing.Size(78, 86);
			this.imgLeft.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgLeft.ImageStream")));
			// 
			// imgMiddle
			// 
			this.imgMiddle.ImageSize = new System.Drawing.Size(192, 86);
			this.imgMiddle.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgMiddle.ImageStream")));
			// 
			// imgRight
			// 
			this.imgRight.ImageSize = new System.Drawing.Size(98, 86);
			this.imgRight.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgRight.ImageStream")));
			// 
			// frmMain
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(400, 474);
			this.Controls.Add(this.pnlList);
			this.Controls.Add(this.cboList);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.Name = "frmMain";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Sessions";
			this.Load += new System.EventHandler(this.frmMain_Load);
			this.ResumeLayout(false);
		}
		#endregion

		[STAThread]
		static void Main()
		{
			Application.Run(new frmMain());
		}

		private void frmMain_Load(object sender, System.EventArgs e)
		{
			// Setting the index raises SelectedIndexChanged, and that is what fills the panel with
			// the "regular" list at startup.
			cboList.SelectedIndex = 0;
		}

		private void cboList_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			strListType = cboList.Text;
			mi.loadList(strListType, pnlList, new EventHandler(this.Session_Click), imgLeft, imgMiddle, imgRight, typeof(frmPlay));
		}

		private void Session_Click(object sender, System.EventArgs e)
		{
			// Every clickable row must be a Label carrying a boxed int in Tag, or this cast
			// throws; strListType tells frmPlay which list that number belongs to.
			frmPlay frmP = new frmPlay((int)((Label)sender).Tag, strListType);
			frmP.ShowDialog(this);
		}
	}
}
