/*
 * Mixes a session audio file, and for list sessions optionally a second recording, into a WAV file
 * chosen by the user. Either constructor fills the form's fields: one from a list entry, the other
 * from a single imported file. On load, a licensing control's trial status decides whether the
 * recording list is filled, or whether the form, its owner and the application close. Clicking
 * Export opens BASS streams, adds them as channels to a mixwrite exporter and starts a 1 ms timer.
 * Each tick writes one chunk and updates the progress bar until a short chunk ends the export.
 * CloseFile is the shared teardown for finishing, Stop and closing the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BASS_IO;
using System.Resources;

namespace Reprog
{
	/// <summary>
	/// Summary description for frmMixer.
	/// </summary>
	public class frmMixer : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// True from a successful export start until CloseFile runs; the Closing handler checks it
		/// so the output file is finalized.
		/// </summary>
		private bool IsProcessing = false;
		private BASS_IO.BASS bass;
		private BASS_IO.mixwrite exporter;
		private System.IntPtr fileStream;
		private System.IntPtr specFileStream;
		private bool blnUserSession = false;
		private bool importedChannel = false;
		private bool isWMA = false;
		private bool special = false;
		private bool activated = false;
		private string strDescription = "";
		private string strLength;
		private string strFilename;
		private string strType;
		private string strIntroFilename;
		private decimal decSpecialTime = 0;
		private decimal decRecLoopLength = 0;
		/// <summary>
		/// Filled in parallel with the combo box items by fillList, so a combo SelectedIndex also
		/// indexes the file name here.
		/// </summary>
		private string[] arrRecordings = new string[1000];
		private int intKBytes = 0;
		private float fHertz = 0;
		private System.Windows.Forms.ComboBox cboRecordings;
		private float fEndHertz = 0;
		private System.Windows.Forms.Label lblDescription;
		private System.Windows.Forms.Label lblLength;
		private System.Windows.Forms.Button btnExport;
		private System.Windows.Forms.ProgressBar progressBar1;
		private System.Windows.Forms.Timer tmrExp;
		private int SelectedRecordingIndex;
		private int RecVolume;
		private int bytesExported = 0;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.Button btnStop;
		private int lngFileLength;
		private string newFileName;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label lblSelectedRecording;
		private System.Windows.Forms.SaveFileDialog saveFileDialog1;
		private AxVBOLock.AxLockIt axLockIt1;
		private bool blnIsRegistered;
		private int iLength;
		/// <summary>
		/// An index of -1 skips the list lookup, leaving strType null, so the form is not treated
		/// as Special.
		/// </summary>
		public frmMixer(int intListIndex, string strListType, int selRecordingIndex, int intRecVolume)
		{
			SelectedRecordingIndex = selRecordingIndex;
			RecVolume = intRecVolume;
			if(intListIndex!=-1)
			{
				APP.listaccess lcs=new APP.listaccess(strListType);
				blnUserSession = lcs.GetUser(intListIndex);
				strDescription = lcs.GetDescription(intListIndex);
				strLength = lcs.GetLength(intListIndex);
				strFilename = lcs.GetFilename(intListIndex);
				strType = lcs.GetType(intListIndex);
				decSpecialTime = lcs.GetSpecialTime(intListIndex);
				if(blnUserSession==false)
				{
					// The KBytes value is read only for entries that are not user sessions.
					intKBytes = lcs.GetKBytes(intListIndex);
				}
				strIntroFilename = lcs.GetIntroFilename(intListIndex);
				fHertz = lcs.GetBeginningHertz(intListIndex);
				fEndHertz = lcs.GetEndingHertz(intListIndex);
				decRecLoopLength = lcs.GetLoopLength(intListIndex);
				lcs.Dispose();
			}
			if(strType=="Special")
			{
				special=true;
			}
			InitializeComponent();
		}

		/// <summary>
		/// Imported files are always special, so the recording combo is disabled and no second
		/// channel is mixed in.
		/// </summary>
		public frmMixer(string filename, int volume, string desc, double mins_length, bool isWMA)
		{
			importedChannel = true;
			special = true;
			this.isWMA = isWMA;

			strFilename = filename;
			RecVolume = volume;
			strDescription = desc;
			strLength = System.TimeSpan.FromMinutes(mins_length).ToString();
			// only want mins_length whole so convert to int
			iLength = (int) mins_length;
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{ 
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmMixer));
			this.cboRecordings = new System.Windows.Forms.ComboBox();
			this.lblDescription = new System.Windows.Forms.Label();
			this.lblLength = new System.Windows.Forms.Label();
			this.btnExport = new System.Windows.Forms.Button();
			this.progressBar1 = new System.Windows.Forms.ProgressBar();
			this.tmrExp = new System.Windows.Forms.Timer(this.components);
			this.btnStop = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.lblSelectedRecording = new System.Windows.Forms.Label();
			this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
			this.axLockIt1 = new AxVBOLock.AxLockIt();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.axLockIt1)).BeginInit();
			this.SuspendLayout();
			// 
			// cboRecordings
			// 
			this.cboRecordings.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboRecordings.Location = new System.Drawing.Point(184, 74);
			this.cboRecordings.Name = "cboRecordings";
			this.cboRecordings.Size = new System.Drawing.Size(230, 21);
			this.cboRecordings.TabIndex = 0;
			// 
			// lblDescription
			// 
			this.lblDescription.Location = new System.Drawing.Point(46, 16);
			this.lblDescription.Name = "lblDescription";
			this.lblDescription.Size = new System.Drawing.Size(244, 40);
			this.lblDescription.TabIndex = 1;
			this.lblDescription.Text = "label1";
			// 
			// lblLength
			// 
			this.lblLength.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblLength.Location = new System.Drawing.Point(322, 18);
			this.lblLength.Name = "lblLength";
			this.lblLength.Size = new System.Drawing.Size(86, 24);
			this.lblLength.TabIndex = 2;
			this.lblLength.Text = "label1";
			// 
			// btnExport
			// 
			this.btnExport.BackColor = System.Drawing.Color.LightSteelBlue;
			this.btnExport.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnExport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnExport.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnExport.Location = new System.Drawing.Point(72, 24);
			this.btnExport.Name = "btnExport";
			this.btnExport.Size = new System.Drawing.Size(176, 66);
			this.btnExport.TabIndex = 3;
			this.btnExport.Text = "Begin Export!";
			this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
			// 
			// progressBar1
			// 
			this.progressBar1.Location = new System.Drawing.Point(28, 116);
			this.progressBar1.Name = "progressBar1";
			this.progressBar1.Size = new System.Drawing.Size(384, 40);
			this.progressBar1.TabIndex = 4;
			// 
			// tmrExp
			// 
			this.tmrExp.Interval = 1;
			this.tmrExp.Tick += new System.EventHandler(this.tmrExp_Tick);
			// 
			// btnStop
			// 
			this.btnStop.BackColor = System.Drawing.Color.LightSteelBlue;
			this.btnStop.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnStop.Enabled = false;
			this.btnStop.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnStop.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnStop.Location = new System.Drawing.Point(322, 14);
			this.btnStop.Name = "btnStop";
			this.btnStop.Size = new System.Drawing.Size(120, 40);
			this.btnStop.TabIndex = 5;
			this.btnStop.Text = "Stop";
			this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
			// 
			// btnClose
			// 
			this.btnClose.BackColor = System.Drawing.Color.LightSteelBlue;
			this.btnClose.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnClose.Location = new System.Drawing.Point(322, 62);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(120, 40);
			this.btnClose.TabIndex = 6;
			this.btnClose.Text = "Close";
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.BackColor = System.Drawing.Color.WhiteSmoke;
			this.groupBox1.Controls.Add(this.btnExport);
			this.groupBox1.Controls.Add(this.btnStop);
			this.groupBox1.Controls.Add(this.btnClose);
			this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 3.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupBox1.Location = new System.Drawing.Point(-10, 176);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(454, 116);
			this.groupBox1.TabIndex = 7;
			this.groupBox1.TabStop = false;
			// 
			// lblSelectedRecording
			// 
			this.lblSelectedRecording.Location = new System.Drawing.Point(74, 78);
			this.lblSelectedRecording.Name = "lblSelectedRecording";
			this.lblSelectedRecording.Size = new System.Drawing.Size(108, 16);
			this.lblSelectedRecording.TabIndex = 8;
			this.lblSelectedRecording.Text = "Selected Recording:";
			// 
			// axLockIt1
			// 
			this.axLockIt1.Location = new System.Drawing.Point(12, 40);
			this.axLockIt1.Name = "axLockIt1";
			this.axLockIt1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axLockIt1.OcxState")));
			this.axLockIt1.Size = new System.Drawing.Size(53, 45);
			this.axLockIt1.TabIndex = 9;
			this.axLockIt1.Visible = false;
			// 
			// frmMixer
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(226)));
			this.ClientSize = new System.Drawing.Size(440, 285);
			this.Controls.Add(this.axLockIt1);
			this.Controls.Add(this.lblSelectedRecording);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.progressBar1);
			this.Controls.Add(this.lblLength);
			this.Controls.Add(this.lblDescription);
			this.Controls.Add(this.cboRecordings);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmMixer";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Export to WAV";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.frmMixer_Closing);
			this.Load += new System.EventHandler(this.frmMixer_Load);
			this.groupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.axLockIt1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private void frmMixer_Load(object sender, System.EventArgs e)
		{
			if(special == true)
			{
				cboRecordings.Enabled = false;
			}

			// Line breaks are removed so the description wraps inside the fixed label instead of
			// breaking early.
			this.lblDescription.Text = strDescription.Replace("\r\n","");
			this.lblLength.Text = strLength;

			try
			{
				// register control
				axLockIt1.AntiDump();
				axLockIt1.SetPath(Application.StartupPath);
				axLockIt1.AntiCode(true);
				// only show the trial protection window if its the regular version
				axLockIt1.Hidden = true;
				// Only status 4 sets blnIsRegistered; with -1 the list is filled but Export
				// refuses to run.
				int intTrialStatus = axLockIt1.GetTrialStatus();
				switch(intTrialStatus)
				{
					case -1:
						parepareExporter(false);
						break;
					case 4://Registered
						this.blnIsRegistered = true;
						parepareExporter(true);
						break;
					default:
						// This path closes Owner, so the form is expected to be shown with an
						// owner.
						this.Close();
						this.Owner.Close();
						Application.Exit();
						break;
				}

			}
			catch
			{
				MessageBox.Show(errors.VBOLockError);
				this.Close();
				this.Owner.Close();
				Application.Exit();

			}
		}

		/// <summary>
		/// The SelectedRecordingIndex given to the constructor must be within the filled item
		/// count, or setting SelectedIndex throws.
		/// </summary>
		private void parepareExporter(bool showWarning)
		{
			APP.recordings recs = new APP.recordings();
			recs.fillList(this.cboRecordings, arrRecordings);
			cboRecordings.SelectedIndex = SelectedRecordingIndex;
			if(showWarning==true && APP.settings.firstexport==true)
			{
				// The first-export notice is hooked up only here, so it appears only for
				// registered users while the setting is still set.
				this.Activated += new System.EventHandler(this.frmMixer_Activated);
				}
		}

		private void btnExport_Click(object sender, System.EventArgs e)
		{
			if(this.blnIsRegistered==true)
			{
				saveFileDialog1.Filter = "WAV File (*.wav)|*.wav";
				DialogResult oDiryes = this.saveFileDialog1.ShowDialog(this);
				// FileName is read before the result is checked but is only used when the dialog
				// returned OK.
				newFileName = saveFileDialog1.FileName;
				if(oDiryes == DialogResult.OK)
				{
					btnExport.Enabled = false;
					bass = new BASS();
					// init BASS
					bass.Init(-2,44100, DeviceFlags.Default, IntPtr.Zero);
					// create a mixwrite object
					exporter = new mixwrite();
					exporter.NumberOfChannels = 2;

					// load the session
					if(importedChannel==false)
					{
						try
						{
							// A list session is opened without Loop, so the mix runs for the
							// stream's own length.
							fileStream = bass.LoadStream(filepaths.sessions + strFilename, Flags.Decode);}
						catch
						{
							MessageBox.Show(errors.NOWMAError);
							btnExport.Enabled = true;
							bass.Free();
							return;
						}
						exporter.AddChannel(fileStream, 1, 0, 0, 0,0,10);
					}
					else
					{
						if(this.isWMA)
						{
							try
							{
							fileStream = bass.WMA_LoadStream(filepaths.sessions + strFilename, Flags.Loop|Flags.Decode);
							}
							catch
							{
								MessageBox.Show(errors.NOWMAError);
								btnExport.Enabled = true;
								bass.Free();
								return;
							}
						}
						else
						{
							try
							{
							fileStream = bass.LoadStream(filepaths.sessions + strFilename, Flags.Loop|Flags.Decode);
							}
							catch
							{
								MessageBox.Show(errors.NOWMAError);
								btnExport.Enabled = true;
								bass.Free();
								return;
							}
						}
						
						// RecVolume is scaled from a percentage, e.g. 75 becomes 0.75, and
						// iLength*60 is passed, e.g. 12 gives 720.
						exporter.AddChannel(fileStream, RecVolume * 0.01f,0,iLength*60,0,0,10);
					}
					if(special==false)
					{
						// Recordings whose text contains "[Alert]" play once for their own length;
						// all others loop for decRecLoopLength, starting at decSpecialTime.
						if(cboRecordings.Text.IndexOf("[Alert]")!=-1)
						{
							specFileStream = bass.LoadStream(filepaths.recordings + arrRecordings[cboRecordings.SelectedIndex], Flags.Decode);
							exporter.AddChannel(specFileStream, RecVolume * 0.01f,(float)decSpecialTime,bass.GetLength(specFileStream),0,0,0);
						}
						else
						{
							specFileStream = bass.LoadStream(filepaths.recordings + arrRecordings[cboRecordings.SelectedIndex], Flags.Loop|Flags.Decode);
							exporter.AddChannel(specFileStream, RecVolume * 0.01f,(float)decSpecialTime,(float)decRecLoopLength,0.8f,0.1f,10);
						}
					}
					// Init runs only after every channel has been added.
					exporter.Init(newFileName);

					bytesExported = 0;

					// Enabling the timer before lngFileLength is set is harmless, because ticks
					// run on the UI thread only after this handler returns.
					tmrExp.Enabled = true;

					if(importedChannel==true)
					{
						// Scales the expected size to the requested minutes: with iLength 20 and a
						// stream length of 300, the divisor is 5 and the multiplier 4.
						float time_multiplier = iLength / (bass.GetLength(fileStream)/60);
						
						lngFileLength = (int) (bass.GetLengthInBytes(fileStream) * time_multiplier);

					}
					else
					{
						lngFileLength = (int) bass.GetLengthInBytes(fileStream);

					}
					btnStop.Enabled = true;
					IsProcessing = true;
				}
			}
			else
			{
				MessageBox.Show("This feature is only available in the registered version.");
			}
		}

		private void tmrExp_Tick(object sender, System.EventArgs e)
		{
			if(exporter.Closed==false)
			{
				int i = exporter.Process();
				bytesExported = bytesExported + i;
				// Gives a percentage of the expected size, e.g. 50,000 of 200,000 bytes gives 25.
				int pct = (int) ((float) bytesExported/ (float) lngFileLength * 100);
				// A ProgressBar throws when Value exceeds its Maximum of 100, so an overshoot
				// beyond the estimate is not shown.
				if(pct<101)
				{
					progressBar1.Value = pct;
				}
				// A chunk under 100000 bytes is taken as the end of the mix.
				if(i<100000)
				{
					CloseFile();
					MessageBox.Show("WAV file exported successfully!");
				}
			}
		}

		/// <summary>
		/// The timer is stopped before exporter is set to null, so no tick reaches a null exporter.
		/// </summary>
		private void CloseFile()
		{
			tmrExp.Enabled = false;
			exporter.Close();
			bass = null;
			exporter = null;
			btnExport.Enabled = true;
			btnStop.Enabled = false;
			IsProcessing = false;
		}

		private void btnStop_Click(object sender, System.EventArgs e)
		{
			CloseFile();
		}

		private void btnClose_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void frmMixer_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if(IsProcessing==true)
			{
				CloseFile();
			}
		}

		/// <summary>
		/// The activated flag limits the notice to one showing per form, and clearing firstexport
		/// stops it appearing again; Focus returns the form to the front after the message box
		/// closes.
		/// </summary>
		private void frmMixer_Activated(object sender, System.EventArgs e)
		{
			if(APP.settings.firstexport==true && activated==false)
			{
				activated = true;
				System.Windows.Forms.MessageBox.Show("You may be intending to burn a session to CD. Please note that you should NOT listen these sessions while driving or operating heavy machinery.\r\n\r\nAlso note that the sessions and recordings that came with the program are under the full copyright of Example Media Company, All Rights Reserved. \r\n\r\nThis message only appears once.");
				APP.settings.firstexport = false;
				this.Focus();
			}
		}


	}
}
