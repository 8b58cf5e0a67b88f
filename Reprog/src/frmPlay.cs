using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Timers;
using System.Threading;
using BASS_IO;
using Microsoft.Win32;

using APP;

namespace Reprog
{
	/// <summary>
	/// Summary description for frmPlay.
	/// </summary>
	public class frmPlay : System.Windows.Forms.Form
	{
		// our sound player instance, 
		private BASS bass;
		private play player;
		private record recorder;

		// our sound stream instance
		private IntPtr fileStream;
		private IntPtr specFileStream;

		// to fit into the bass.cs MVC architecture
		private int intKBytes;
		private string strType;

		// logical booleans
		bool blnUserSession;
		bool blnModulateRdoChecked = false, blnScreenFlashRdoChecked = false, blnSkipIntroRdoChecked = false;
		bool blnPlaying = false, blnTestingRec = false, blnRecording = false;

		// instance of the recordings class owned by this form
		private recordings rc = new recordings();

		// data and timer variables
		string strDescription = "";
		string strLength = "";
		string strFilename = "";
		string strIntroFilename = "";

		int intListIndex;
		string strListType;
		float fSessionLength; // stored in seconds. If less than 1 minute, stored as a float. Use outputseconds for actual seconds
		int intSessPlayTimer = 0;

		decimal decSpecialTime;

		string strDocuLink;

		// intro stream management
		float fIntroLength; // float version of the length of the intro file in seconds. If less than 1 minute, stored as a float. Use outputseconds for actual seconds
		int intIntroTimer = 0;
		private bool blnMultipleIntroFiles = false;
		private string strFileIntro2 = "";

		// flasher instance
		private flasher frmFlasher;

		// screen flashing variables
		float fHertz, fEndHertz;

		// recording variables
		bool blnHasRecorded = false;
		bool blnAdd = true;
		int intPan = 0;
		int intRecTimer = 0;
		/// <summary>
		/// Indexed by combo position, so entry i names the file for combo item i. The combo sorts
		/// its items, so both must be filled in the same order. Length is fixed at 1000.
		/// </summary>
		string[] arrRecordings = new string[1000];
		decimal decRecLoopLength;
		float fRecordingLength;
		int intRecSessionTimer;

		// volume handlers
		int RecVolume;
		int SessionVolume;
		bool blnSetVol = false, blnSetRecVol = false;

		// fader
		private bool blnSessionFade = false, blnIntroFade = false, blnRecordingFade = false;
		private bool blnIntroFadeStarted = false, blnSessionFadeStarted = false, blnRecordingFadeStarted = false;
		private string strDirection;
		private int intFadeIncrement, maximumVol;

		// button images
		private ImageList imgViewDocu;
		private ImageList imgViewDocu2;
		private Label lblDocu1;
		private Label lblDocu2;

		// form controls
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		private System.Windows.Forms.TrackBar tkVolume;
		private System.Windows.Forms.Panel pnlVol;
		private System.Windows.Forms.Label lblDescription;
		private System.Windows.Forms.Label lblLength;
		private System.Windows.Forms.ImageList imgStartMindBtn;
		private System.Windows.Forms.Label lblStartMind;
		private System.Windows.Forms.ImageList imgRadio;
		private System.Windows.Forms.Label lblModulateRdo;
		private System.Windows.Forms.Label lblIntroRdo;
		private System.Windows.Forms.Label objLabel;
		private System.Windows.Forms.ComboBox cboRecordings;
		private System.Windows.Forms.Label lblTestRec;
		private System.Windows.Forms.ImageList imgTestRec;
		private System.Windows.Forms.Label lblRecordings;
		private System.Windows.Forms.Label lblRecStatus;
		private System.Windows.Forms.Label lblRecord;
		private System.Windows.Forms.ImageList imgRecordBtn;
		private System.Windows.Forms.ImageList imgResearch;
		private System.Windows.Forms.ImageList imgMethods;
		private System.Windows.Forms.ImageList imgResults;
		private System.Windows.Forms.Label lblScreenFlashing;
		private System.Windows.Forms.Timer tmrIntro;
		private System.Windows.Forms.Timer tmrModulate;
		private System.Windows.Forms.Timer tmrRecording;
		private System.Windows.Forms.Timer tmrFade;
		private System.Windows.Forms.Timer tmrSession;
		private System.Windows.Forms.Timer tmrRecSession;
		private System.Windows.Forms.ImageList imgVol;
		private System.Windows.Forms.Label lblVol;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Button btnTools;
		private System.Windows.Forms.ContextMenu contextMenu1;
		private System.Windows.Forms.MenuItem mnuTextToSpeech;
		private System.Windows.Forms.MenuItem mnuManageRecordings;
		private System.Windows.Forms.MenuItem mnuExport;
		private System.Windows.Forms.MenuItem mnuSeparator1;
		private System.Windows.Forms.ImageList imgTools;
		private System.Windows.Forms.ImageList imgRdoTitles;
		private System.Windows.Forms.Label lblRdoTextSkipIntro;
		private System.Windows.Forms.Label lblRdoTextScreenFlashing;
		private System.Windows.Forms.Label lblRdoTextModRec;
		private System.Windows.Forms.MenuItem mnuSeparator2;
		private System.Windows.Forms.MenuItem mnuAudioDevice;
		private System.Windows.Forms.MenuItem mnuRecordingDevice;
		private System.Windows.Forms.Label lblVolumeRec;
		private System.Windows.Forms.Panel pnlVolumeRec;
		private System.Windows.Forms.TrackBar tkVolumeRec;
		private System.Windows.Forms.MenuItem mnuSeparator3;
		private System.Windows.Forms.MenuItem mnuDocumentation;

		/// <summary>
		/// An index of -1 skips the list lookup. The session fields then keep their defaults, and
		/// with both Hertz values at 0 screen flashing cannot be turned on. intKBytes is only read
		/// for non-user sessions.
		/// </summary>
		public frmPlay(int intListIndex, string strListType)
		{

			this.intListIndex = intListIndex;
			this.strListType = strListType;

			// if we are loading from a current play list (or, we are displaying this form from the play panel )
			if (intListIndex != -1)
			{

				// create a listaccess object
				listaccess la = new listaccess(strListType);

				// retrieve all required information from this
				blnUserSession = la.GetUser(intListIndex);
				strDescription = la.GetDescription(intListIndex);
				strLength = la.GetLength(intListIndex);
				strFilename = la.GetFilename(intListIndex);
				strType = la.GetType(intListIndex);
				decSpecialTime = la.GetSpecialTime(intListIndex);
				if (blnUserSession == false)
				{
					// it's not a user session, so we'll have a length
					intKBytes = la.GetKBytes(intListIndex);
				}
				strIntroFilename = la.GetIntroFilename(intListIndex);
				fHertz = la.GetBeginningHertz(intListIndex);
				fEndHertz = la.GetEndingHertz(intListIndex);
				decRecLoopLength = la.GetLoopLength(intListIndex);
				strDocuLink = la.GetDocumentationLink(intListIndex);

				// get rid of the listaccess class, we're done with it
				la.Dispose();
			}

			// load volumes
			SessionVolume = settings.volume;
			RecVolume = settings.recvolume;

			InitializeComponent();

			bass = new BASS();

			// initialize the audio device
			BASS_Init();

			blnModulateRdoChecked = true;
			// Index 2 is the checked image. redisplayForm also sets this label to 2 on Load, so
			// both must change if the default changes.
			lblModulateRdo.ImageIndex = 2;

		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmPlay));
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.lblDescription = new System.Windows.Forms.Label();
			this.lblLength = new System.Windows.Forms.Label();
			this.lblStartMind = new System.Windows.Forms.Label();
			this.imgStartMindBtn = new System.Windows.Forms.ImageList(this.components);
			this.imgRadio = new System.Windows.Forms.ImageList(this.components);
			this.lblModulateRdo = new System.Windows.Forms.Label();
			this.lblIntroRdo = new System.Windows.Forms.Label();
			this.lblRdoTextSkipIntro = new System.Windows.Forms.Label();
			this.imgRdoTitles = new System.Windows.Forms.ImageList(this.components);
			this.cboRecordings = new System.Windows.Forms.ComboBox();
			this.lblTestRec = new System.Windows.Forms.Label();
			this.imgTestRec = new System.Windows.Forms.ImageList(this.components);
			this.lblRecordings = new System.Windows.Forms.Label();
			this.lblRecStatus = new System.Windows.Forms.Label();
			this.lblRecord = new System.Windows.Forms.Label();
			this.imgRecordBtn = new System.Windows.Forms.ImageList(this.components);
			this.imgResearch = new System.Windows.Forms.ImageList(this.components);
			this.imgMethods = new System.Windows.Forms.ImageList(this.components);
			this.imgResults = new System.Windows.Forms.ImageList(this.components);
			this.lblScreenFlashing = new System.Windows.Forms.Label();
			this.tmrRecording = new System.Windows.Forms.Timer(this.components);
			this.tmrIntro = new System.Windows.Forms.Timer(this.components);
			this.tmrModulate = new System.Windows.Forms.Timer(this.components);
			this.imgVol = new System.Windows.Forms.ImageList(this.components);
			this.lblVol = new System.Windows.Forms.Label();
			this.pnlVol = new System.Windows.Forms.Panel();
			this.tkVolume = new System.Windows.Forms.TrackBar();
			this.tmrSession = new System.Windows.Forms.Timer(this.components);
			this.tmrRecSession = new System.Windows.Forms.Timer(this.components);
			this.tmrFade = new System.Windows.Forms.Timer(this.components);
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.btnTools = new System.Windows.Forms.Button();
			this.imgTools = new System.Windows.Forms.ImageList(this.components);
			this.contextMenu1 = new System.Windows.Forms.ContextMenu();
			this.mnuExport = new System.Windows.Forms.MenuItem();
			this.mnuSeparator1 = new System.Windows.Forms.MenuItem();
			this.mnuTextToSpeech = new System.Windows.Forms.MenuItem();
			this.mnuManageRecordings = new System.Windows.Forms.MenuItem();
			this.mnuSeparator2 = new System.Windows.Forms.MenuItem();
			this.mnuAudioDevice = new System.Windows.Forms.MenuItem();
			this.mnuRecordingDevice = new System.Windows.Forms.MenuItem();
			this.mnuSeparator3 = new System.Windows.Forms.MenuItem();
			this.mnuDocumentation = new System.Windows.Forms.MenuItem();
			this.lblRdoTextScreenFlashing = new System.Windows.Forms.Label();
			this.lblRdoTextModRec = new System.Windows.Forms.Label();
			this.pnlVolumeRec = new System.Windows.Forms.Panel();
			this.tkVolumeRec = new System.Windows.Forms.TrackBar();
			this.lblVolumeRec = new System.Windows.Forms.Label();
			this.lblDocu1 = new System.Windows.Forms.Label();
			this.imgViewDocu = new System.Windows.Forms.ImageList(this.components);
			this.imgViewDocu2 = new System.Windows.Forms.ImageList(this.components);
			this.lblDocu2 = new System.Windows.Forms.Label();
			this.pnlVol.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tkVolume)).BeginInit();
			this.pnlVolumeRec.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tkVolumeRec)).BeginInit();
			this.SuspendLayout();
			// 
			// lblDescription
			// 
			this.lblDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblDescription.Image = ((System.Drawing.Image)(resources.GetObject("lblDescription.Image")));
			this.lblDescription.Location = new System.Drawing.Point(12, 30);
			this.lblDescription.Name = "lblDescription";
			this.lblDescription.Size = new System.Drawing.Size(264, 30);
			this.lblDescription.TabIndex = 4;
			this.lblDescription.Text = "Description";
			// 
			// lblLength
			// 
			this.lblLength.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblLength.Image = ((System.Drawing.Image)(resources.GetObject("lblLength.Image")));
			this.lblLength.Location = new System.Drawing.Point(396, 38);
			this.lblLength.Name = "lblLength";
			this.lblLength.Size = new System.Drawing.Size(76, 18);
			this.lblLength.TabIndex = 5;
			this.lblLength.Text = "00:00:00";
			this.lblLength.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblStartMind
			// 
			this.lblStartMind.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lblStartMind.Font = new System.Drawing.Font("Microsoft Sans Serif", 2.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblStartMind.ImageIndex = 0;
			this.lblStartMind.ImageList = this.imgStartMindBtn;
			this.lblStartMind.Location = new System.Drawing.Point(24, 66);
			this.lblStartMind.Name = "lblStartMind";
			this.lblStartMind.Size = new System.Drawing.Size(256, 66);
			this.lblStartMind.TabIndex = 6;
			this.lblStartMind.Click += new System.EventHandler(this.StartMindBtn_Click);
			this.lblStartMind.MouseEnter += new System.EventHandler(this.LabelButtonSMHover);
			this.lblStartMind.MouseLeave += new System.EventHandler(this.LabelButtonSMOut);
			// 
			// imgStartMindBtn
			// 
			this.imgStartMindBtn.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.imgStartMindBtn.ImageSize = new System.Drawing.Size(256, 67);
			this.imgStartMindBtn.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgStartMindBtn.ImageStream")));
			this.imgStartMindBtn.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// imgRadio
			// 
			this.imgRadio.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.imgRadio.ImageSize = new System.Drawing.Size(23, 21);
			this.imgRadio.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgRadio.ImageStream")));
			this.imgRadio.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// lblModulateRdo
			// 
			this.lblModulateRdo.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lblModulateRdo.Font = new System.Drawing.Font("Microsoft Sans Serif", 2.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblModulateRdo.ImageIndex = 0;
			this.lblModulateRdo.ImageList = this.imgRadio;
			this.lblModulateRdo.Location = new System.Drawing.Point(322, 114);
			this.lblModulateRdo.Name = "lblModulateRdo";
			this.lblModulateRdo.Size = new System.Drawing.Size(23, 21);
			this.lblModulateRdo.TabIndex = 7;
			this.lblModulateRdo.Tag = "modulate";
			this.lblModulateRdo.Click += new System.EventHandler(this.LabelRadioClick);
			this.lblModulateRdo.MouseEnter += new System.EventHandler(this.LabelRadioHover);
			this.lblModulateRdo.MouseLeave += new System.EventHandler(this.LabelRadioOut);
			// 
			// lblIntroRdo
			// 
			this.lblIntroRdo.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lblIntroRdo.Font = new System.Drawing.Font("Microsoft Sans Serif", 2.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblIntroRdo.ImageIndex = 0;
			this.lblIntroRdo.ImageList = this.imgRadio;
			this.lblIntroRdo.Location = new System.Drawing.Point(322, 70);
			this.lblIntroRdo.Name = "lblIntroRdo";
			this.lblIntroRdo.Size = new System.Drawing.Size(23, 21);
			this.lblIntroRdo.TabIndex = 8;
			this.lblIntroRdo.Tag = "skipintro";
			this.lblIntroRdo.Click += new System.EventHandler(this.LabelRadioClick);
			this.lblIntroRdo.MouseEnter += new System.EventHandler(this.LabelRadioHover);
			this.lblIntroRdo.MouseLeave += new System.EventHandler(this.LabelRadioOut);
			// 
			// lblRdoTextSkipIntro
			// 
			this.lblRdoTextSkipIntro.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lblRdoTextSkipIntro.Font = new System.Drawing.Font("Microsoft Sans Serif", 2.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblRdoTextSkipIntro.ImageIndex = 0;
			this.lblRdoTextSkipIntro.ImageList = this.imgRdoTitles;
			this.lblRdoTextSkipIntro.Location = new System.Drawing.Point(350, 74);
			this.lblRdoTextSkipIntro.Name = "lblRdoTextSkipIntro";
			this.lblRdoTextSkipIntro.Size = new System.Drawing.Size(146, 20);
			this.lblRdoTextSkipIntro.TabIndex = 9;
			this.lblRdoTextSkipIntro.Tag = "skipintro";
			this.lblRdoTextSkipIntro.Click += new System.EventHandler(this.LabelRadioClick);
			this.lblRdoTextSkipIntro.MouseEnter += new System.EventHandler(this.LabelRadioHover);
			this.lblRdoTextSkipIntro.MouseLeave += new System.EventHandler(this.LabelRadioOut);
			// 
			// imgRdoTitles
			// 
			this.imgRdoTitles.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
			this.imgRdoTitles.ImageSize = new System.Drawing.Size(146, 20);
			this.imgRdoTitles.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgRdoTitles.ImageStream")));
			this.imgRdoTitles.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// cboRecordings
			// 
			this.cboRecordings.Cursor = System.Windows.Forms.Cursors.Hand;
			this.cboRecordings.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboRecordings.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cboRecordings.Location = new System.Drawing.Point(146, 180);
			this.cboRecordings.Name = "cboRecordings";
			this.cboRecordings.Size = new System.Drawing.Size(338, 24);
			this.cboRecordings.Sorted = true;
			this.cboRecordings.TabIndex = 10;
			// 
			// lblTestRec
			// 
			this.lblTestRec.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lblTestRec.Font = new System.Drawing.Font("Microsoft Sans Serif", 2.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblTestRec.ImageIndex = 0;
			this.lblTestRec.ImageList = this.imgTestRec;
			this.lblTestRec.Location = new System.Drawing.Point(326, 208);
			this.lblTestRec.Name = "lblTestRec";
			this.lblTestRec.Size = new System.Drawing.Size(140, 48);
			this.lblTestRec.TabIndex = 11;
			this.lblTestRec.Click += new System.EventHandler(this.TestRec_Click);
			this.lblTestRec.MouseEnter += new System.EventHandler(this.LabelButtonTRHover);
			this.lblTestRec.MouseLeave += new System.EventHandler(this.LabelButtonTROut);
			// 
			// imgTestRec
			// 
			this.imgTestRec.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.imgTestRec.ImageSize = new System.Drawing.Size(141, 48);
			this.imgTestRec.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgTestRec.ImageStream")));
			this.imgTestRec.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// lblRecordings
			// 
			this.lblRecordings.Font = new System.Drawing.Font("Microsoft Sans Serif", 2.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblRecordings.Image = ((System.Drawing.Image)(resources.GetObject("lblRecordings.Image")));
			this.lblRecordings.Location = new System.Drawing.Point(412, 162);
			this.lblRecordings.Name = "lblRecordings";
			this.lblRecordings.Size = new System.Drawing.Size(70, 16);
			this.lblRecordings.TabIndex = 12;
			// 
			// lblRecStatus
			// 
			this.lblRecStatus.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblRecStatus.Image = ((System.Drawing.Image)(resources.GetObject("lblRecStatus.Image")));
			this.lblRecStatus.Location = new System.Drawing.Point(164, 208);
			this.lblRecStatus.Name = "lblRecStatus";
			this.lblRecStatus.Size = new System.Drawing.Size(162, 48);
			this.lblRecStatus.TabIndex = 13;
			this.lblRecStatus.Text = "Recording Stopped";
			this.lblRecStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblRecord
			// 
			this.lblRecord.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lblRecord.Font = new System.Drawing.Font("Microsoft Sans Serif", 2.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblRecord.ImageIndex = 0;
			this.lblRecord.ImageList = this.imgRecordBtn;
			this.lblRecord.Location = new System.Drawing.Point(28, 172);
			this.lblRecord.Name = "lblRecord";
			this.lblRecord.Size = new System.Drawing.Size(82, 78);
			this.lblRecord.TabIndex = 14;
			this.lblRecord.Click += new System.EventHandler(this.RecordNew_Click);
			this.lblRecord.MouseEnter += new System.EventHandler(this.LabelButtonRecHover);
			this.lblRecord.MouseLeave += new System.EventHandler(this.LabelButtonRecOut);
			// 
			// imgRecordBtn
			// 
			this.imgRecordBtn.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.imgRecordBtn.ImageSize = new System.Drawing.Size(83, 79);
			this.imgRecordBtn.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgRecordBtn.ImageStream")));
			this.imgRecordBtn.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// imgResearch
			// 
			this.imgResearch.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.imgResearch.ImageSize = new System.Drawing.Size(161, 14);
			this.imgResearch.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgResearch.ImageStream")));
			this.imgResearch.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// imgMethods
			// 
			this.imgMethods.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.imgMethods.ImageSize = new System.Drawing.Size(50, 16);
			this.imgMethods.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgMethods.ImageStream")));
			this.imgMethods.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// imgResults
			// 
			this.imgResults.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.imgResults.ImageSize = new System.Drawing.Size(43, 15);
			this.imgResults.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgResults.ImageStream")));
			this.imgResults.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// lblScreenFlashing
			// 
			this.lblScreenFlashing.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lblScreenFlashing.Font = new System.Drawing.Font("Microsoft Sans Serif", 2.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblScreenFlashing.ImageIndex = 0;
			this.lblScreenFlashing.ImageList = this.imgRadio;
			this.lblScreenFlashing.Location = new System.Drawing.Point(322, 92);
			this.lblScreenFlashing.Name = "lblScreenFlashing";
			this.lblScreenFlashing.Size = new System.Drawing.Size(23, 21);
			this.lblScreenFlashing.TabIndex = 19;
			this.lblScreenFlashing.Tag = "screenflashing";
			this.lblScreenFlashing.Click += new System.EventHandler(this.LabelRadioClick);
			this.lblScreenFlashing.MouseEnter += new System.EventHandler(this.LabelRadioHover);
			this.lblScreenFlashing.MouseLeave += new System.EventHandler(this.LabelRadioOut);
			// 
			// tmrRecording
			// 
			this.tmrRecording.Interval = 1000;
			this.tmrRecording.Tick += new System.EventHandler(this.tmrRecording_Tick);
			// 
			// tmrIntro
			// 
			this.tmrIntro.Interval = 1000;
			this.tmrIntro.Tick += new System.EventHandler(this.tmrIntro_Tick);
			// 
			// tmrModulate
			// 
			this.tmrModulate.Interval = 10;
			this.tmrModulate.Tick += new System.EventHandler(this.tmrModulate_Tick);
			// 
			// imgVol
			// 
			this.imgVol.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.imgVol.ImageSize = new System.Drawing.Size(23, 24);
			this.imgVol.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgVol.ImageStream")));
			this.imgVol.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// lblVol
			// 
			this.lblVol.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lblVol.ImageIndex = 0;
			this.lblVol.ImageList = this.imgVol;
			this.lblVol.Location = new System.Drawing.Point(278, 62);
			this.lblVol.Name = "lblVol";
			this.lblVol.Size = new System.Drawing.Size(23, 24);
			this.lblVol.TabIndex = 20;
			this.lblVol.Tag = "volume";
			this.lblVol.Click += new System.EventHandler(this.VolumeClick);
			this.lblVol.MouseEnter += new System.EventHandler(this.LabelRadioHover);
			this.lblVol.MouseLeave += new System.EventHandler(this.LabelRadioOut);
			// 
			// pnlVol
			// 
			this.pnlVol.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlVol.Controls.Add(this.tkVolume);
			this.pnlVol.Location = new System.Drawing.Point(270, 30);
			this.pnlVol.Name = "pnlVol";
			this.pnlVol.Size = new System.Drawing.Size(44, 106);
			this.pnlVol.TabIndex = 21;
			this.pnlVol.Visible = false;
			// 
			// tkVolume
			// 
			this.tkVolume.BackColor = System.Drawing.Color.WhiteSmoke;
			this.tkVolume.Cursor = System.Windows.Forms.Cursors.Hand;
			this.tkVolume.Location = new System.Drawing.Point(0, 0);
			this.tkVolume.Maximum = 20;
			this.tkVolume.Name = "tkVolume";
			this.tkVolume.Orientation = System.Windows.Forms.Orientation.Vertical;
			this.tkVolume.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.tkVolume.Size = new System.Drawing.Size(45, 104);
			this.tkVolume.TabIndex = 23;
			this.tkVolume.TickStyle = System.Windows.Forms.TickStyle.Both;
			this.tkVolume.Value = 10;
			this.tkVolume.MouseLeave += new System.EventHandler(this.VolumeLostFocus);
			this.tkVolume.Scroll += new System.EventHandler(this.tkVolume_Scroll);
			// 
			// tmrSession
			// 
			this.tmrSession.Interval = 1000;
			this.tmrSession.Tick += new System.EventHandler(this.tmrSession_Tick);
			// 
			// tmrRecSession
			// 
			this.tmrRecSession.Interval = 1000;
			this.tmrRecSession.Tick += new System.EventHandler(this.tmrRecSession_Tick);
			// 
			// tmrFade
			// 
			this.tmrFade.Interval = 10;
			this.tmrFade.Tick += new System.EventHandler(this.tmrFade_Tick);
			// 
			// toolTip1
			// 
			this.toolTip1.AutomaticDelay = 200;
			this.toolTip1.AutoPopDelay = 10000;
			this.toolTip1.InitialDelay = 100;
			this.toolTip1.ReshowDelay = 40;
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackColor = System.Drawing.Color.White;
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(0, 0);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(506, 314);
			this.pictureBox1.TabIndex = 22;
			this.pictureBox1.TabStop = false;
			// 
			// btnTools
			// 
			this.btnTools.BackColor = System.Drawing.Color.AliceBlue;
			this.btnTools.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnTools.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnTools.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnTools.ImageIndex = 0;
			this.btnTools.ImageList = this.imgTools;
			this.btnTools.Location = new System.Drawing.Point(404, 284);
			this.btnTools.Name = "btnTools";
			this.btnTools.Size = new System.Drawing.Size(90, 24);
			this.btnTools.TabIndex = 23;
			this.btnTools.Click += new System.EventHandler(this.btnTools_Click);
			this.btnTools.MouseEnter += new System.EventHandler(this.btnTools_MouseEnter);
			this.btnTools.MouseLeave += new System.EventHandler(this.btnTools_MouseLeave);
			// 
			// imgTools
			// 
			this.imgTools.ImageSize = new System.Drawing.Size(88, 21);
			this.imgTools.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgTools.ImageStream")));
			this.imgTools.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// contextMenu1
			// 
			this.contextMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						 this.mnuExport,
																						 this.mnuSeparator1,
																						 this.mnuTextToSpeech,
																						 this.mnuManageRecordings,
																						 this.mnuSeparator2,
																						 this.mnuAudioDevice,
																						 this.mnuRecordingDevice,
																						 this.mnuSeparator3,
																						 this.mnuDocumentation});
			// 
			// mnuExport
			// 
			this.mnuExport.Index = 0;
			this.mnuExport.Text = "Export To WAV";
			this.mnuExport.Click += new System.EventHandler(this.mnuExport_Click);
			// 
			// mnuSeparator1
			// 
			this.mnuSeparator1.Index = 1;
			this.mnuSeparator1.Text = "-";
			// 
			// mnuTextToSpeech
			// 
			this.mnuTextToSpeech.Index = 2;
			this.mnuTextToSpeech.Text = "Text-To-Speech Recorder";
			this.mnuTextToSpeech.Click += new System.EventHandler(this.TextToSpeech_Click);
			// 
			// mnuManageRecordings
			// 
			this.mnuManageRecordings.Index = 3;
			this.mnuManageRecordings.Text = "Manage Recordings/Alerts";
			this.mnuManageRecordings.Click += new System.EventHandler(this.mnuManageRecordings_Click);
			// 
			// mnuSeparator2
			// 
			this.mnuSeparator2.Index = 4;
			this.mnuSeparator2.Text = "-";
			// 
			// mnuAudioDevice
			// 
			this.mnuAudioDevice.Index = 5;
			this.mnuAudioDevice.Text = "Set Audio Device";
			this.mnuAudioDevice.Click += new System.EventHandler(this.mnuAudioDevice_Click);
			// 
			// mnuRecordingDevice
			// 
			this.mnuRecordingDevice.Index = 6;
			this.mnuRecordingDevice.Text = "Set Recording Device";
			this.mnuRecordingDevice.Click += new System.EventHandler(this.mnuRecordingDevice_Click);
			// 
			// mnuSeparator3
			// 
			this.mnuSeparator3.Index = 7;
			this.mnuSeparator3.Text = "-";
			// 
			// mnuDocumentation
			// 
			this.mnuDocumentation.Index = 8;
			this.mnuDocumentation.Text = "Documentation";
			this.mnuDocumentation.Click += new System.EventHandler(this.mnuDocumentation_Click);
			// 
			// lblRdoTextScreenFlashing
			// 
			this.lblRdoTextScreenFlashing.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lblRdoTextScreenFlashing.Font = new System.Drawing.Font("Microsoft Sans Serif", 2.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblRdoTextScreenFlashing.ImageIndex = 1;
			this.lblRdoTextScreenFlashing.ImageList = this.imgRdoTitles;
			this.lblRdoTextScreenFlashing.Location = new System.Drawing.Point(350, 94);
			this.lblRdoTextScreenFlashing.Name = "lblRdoTextScreenFlashing";
			this.lblRdoTextScreenFlashing.Size = new System.Drawing.Size(146, 20);
			this.lblRdoTextScreenFlashing.TabIndex = 24;
			this.lblRdoTextScreenFlashing.Tag = "screenflashing";
			this.lblRdoTextScreenFlashing.Click += new System.EventHandler(this.LabelRadioClick);
			this.lblRdoTextScreenFlashing.MouseEnter += new System.EventHandler(this.LabelRadioHover);
			this.lblRdoTextScreenFlashing.MouseLeave += new System.EventHandler(this.LabelRadioOut);
			// 
			// lblRdoTextModRec
			// 
			this.lblRdoTextModRec.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lblRdoTextModRec.Font = new System.Drawing.Font("Microsoft Sans Serif", 2.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblRdoTextModRec.ImageIndex = 2;
			this.lblRdoTextModRec.ImageList = this.imgRdoTitles;
			this.lblRdoTextModRec.Location = new System.Drawing.Point(350, 114);
			this.lblRdoTextModRec.Name = "lblRdoTextModRec";
			this.lblRdoTextModRec.Size = new System.Drawing.Size(146, 20);
			this.lblRdoTextModRec.TabIndex = 25;
			this.lblRdoTextModRec.Tag = "modulate";
			this.lblRdoTextModRec.Click += new System.EventHandler(this.LabelRadioClick);
			this.lblRdoTextModRec.MouseEnter += new System.EventHandler(this.LabelRadioHover);
			this.lblRdoTextModRec.MouseLeave += new System.EventHandler(this.LabelRadioOut);
			// 
			// pnlVolumeRec
			// 
			this.pnlVolumeRec.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlVolumeRec.Controls.Add(this.tkVolumeRec);
			this.pnlVolumeRec.Location = new System.Drawing.Point(454, 108);
			this.pnlVolumeRec.Name = "pnlVolumeRec";
			this.pnlVolumeRec.Size = new System.Drawing.Size(44, 170);
			this.pnlVolumeRec.TabIndex = 27;
			this.pnlVolumeRec.Visible = false;
			// 
			// tkVolumeRec
			// 
			this.tkVolumeRec.BackColor = System.Drawing.Color.WhiteSmoke;
			this.tkVolumeRec.Cursor = System.Windows.Forms.Cursors.Hand;
			this.tkVolumeRec.Location = new System.Drawing.Point(0, 0);
			this.tkVolumeRec.Maximum = 50;
			this.tkVolumeRec.Name = "tkVolumeRec";
			this.tkVolumeRec.Orientation = System.Windows.Forms.Orientation.Vertical;
			this.tkVolumeRec.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.tkVolumeRec.Size = new System.Drawing.Size(45, 168);
			this.tkVolumeRec.TabIndex = 23;
			this.tkVolumeRec.TickStyle = System.Windows.Forms.TickStyle.Both;
			this.tkVolumeRec.Value = 10;
			this.tkVolumeRec.MouseLeave += new System.EventHandler(this.RecVolumeLostFocus);
			this.tkVolumeRec.Scroll += new System.EventHandler(this.tkVolumeRec_Scroll);
			// 
			// lblVolumeRec
			// 
			this.lblVolumeRec.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lblVolumeRec.ImageIndex = 0;
			this.lblVolumeRec.ImageList = this.imgVol;
			this.lblVolumeRec.Location = new System.Drawing.Point(464, 208);
			this.lblVolumeRec.Name = "lblVolumeRec";
			this.lblVolumeRec.Size = new System.Drawing.Size(23, 24);
			this.lblVolumeRec.TabIndex = 26;
			this.lblVolumeRec.Tag = "volume";
			this.lblVolumeRec.Click += new System.EventHandler(this.VolumeRecClick);
			this.lblVolumeRec.MouseEnter += new System.EventHandler(this.LabelRadioHover);
			this.lblVolumeRec.MouseLeave += new System.EventHandler(this.LabelRadioOut);
			// 
			// lblDocu1
			// 
			this.lblDocu1.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lblDocu1.Font = new System.Drawing.Font("Microsoft Sans Serif", 2.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblDocu1.ImageIndex = 0;
			this.lblDocu1.ImageList = this.imgViewDocu;
			this.lblDocu1.Location = new System.Drawing.Point(30, 290);
			this.lblDocu1.Name = "lblDocu1";
			this.lblDocu1.Size = new System.Drawing.Size(182, 14);
			this.lblDocu1.TabIndex = 28;
			this.lblDocu1.Click += new System.EventHandler(this.Docu_Click);
			this.lblDocu1.MouseEnter += new System.EventHandler(this.lblDocu_MouseEnter);
			this.lblDocu1.MouseLeave += new System.EventHandler(this.lblDocu_MouseLeave);
			// 
			// imgViewDocu
			// 
			this.imgViewDocu.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.imgViewDocu.ImageSize = new System.Drawing.Size(182, 16);
			this.imgViewDocu.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgViewDocu.ImageStream")));
			this.imgViewDocu.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// imgViewDocu2
			// 
			this.imgViewDocu2.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.imgViewDocu2.ImageSize = new System.Drawing.Size(153, 16);
			this.imgViewDocu2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgViewDocu2.ImageStream")));
			this.imgViewDocu2.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// lblDocu2
			// 
			this.lblDocu2.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lblDocu2.Font = new System.Drawing.Font("Microsoft Sans Serif", 2.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblDocu2.ImageIndex = 0;
			this.lblDocu2.ImageList = this.imgViewDocu2;
			this.lblDocu2.Location = new System.Drawing.Point(212, 290);
			this.lblDocu2.Name = "lblDocu2";
			this.lblDocu2.Size = new System.Drawing.Size(154, 14);
			this.lblDocu2.TabIndex = 29;
			this.lblDocu2.Click += new System.EventHandler(this.Docu_Click);
			this.lblDocu2.MouseEnter += new System.EventHandler(this.lblDocu_MouseEnter);
			this.lblDocu2.MouseLeave += new System.EventHandler(this.lblDocu_MouseLeave);
			// 
			// frmPlay
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.AutoScroll = true;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(506, 316);
			this.Controls.Add(this.lblDocu2);
			this.Controls.Add(this.lblDocu1);
			this.Controls.Add(this.pnlVolumeRec);
			this.Controls.Add(this.lblVolumeRec);
			this.Controls.Add(this.lblRdoTextModRec);
			this.Controls.Add(this.lblRdoTextScreenFlashing);
			this.Controls.Add(this.btnTools);
			this.Controls.Add(this.pnlVol);
			this.Controls.Add(this.lblVol);
			this.Controls.Add(this.lblScreenFlashing);
			this.Controls.Add(this.lblRecord);
			this.Controls.Add(this.lblRecStatus);
			this.Controls.Add(this.lblRecordings);
			this.Controls.Add(this.lblTestRec);
			this.Controls.Add(this.cboRecordings);
			this.Controls.Add(this.lblRdoTextSkipIntro);
			this.Controls.Add(this.lblIntroRdo);
			this.Controls.Add(this.lblModulateRdo);
			this.Controls.Add(this.lblStartMind);
			this.Controls.Add(this.lblLength);
			this.Controls.Add(this.lblDescription);
			this.Controls.Add(this.pictureBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(512, 348);
			this.Name = "frmPlay";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Programming Session";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.form_Closing);
			this.Load += new System.EventHandler(this.formLoad);
			this.Closed += new System.EventHandler(this.formClose);
			this.pnlVol.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.tkVolume)).EndInit();
			this.pnlVolumeRec.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.tkVolumeRec)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Repeats the designer layout without images or events and runs on Load. A layout change
		/// made only in InitializeComponent is overwritten here.
		/// </summary>
		private void redisplayForm()
		{
			//
			// This function gets called when the form is initialized. It just fixes the 
			// modern controls so they look later. They seem to look funny in Windows 7.
			//

			this.lblDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblDescription.Location = new System.Drawing.Point(12, 30);
			this.lblDescription.Name = "lblDescription";
			this.lblDescription.Size = new System.Drawing.Size(264, 30);
			this.lblDescription.TabIndex = 4;
			this.lblDescription.Text = "Description";
			// lblLength
			this.lblLength.Font = new System.Drawing.Font("Arial", 12.0F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblLength.Location = new System.Drawing.Point(396, 38);
			this.lblLength.Name = "lblLength";
			this.lblLength.Size = new System.Drawing.Size(76, 18);
			this.lblLength.TabIndex = 5;
			this.lblLength.Text = "00:00:00";
			this.lblLength.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// lblStartMind
			this.lblStartMind.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lblStartMind.Font = new System.Drawing.Font("Microsoft Sans Serif", 2.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblStartMind.ImageIndex = 0;
			this.lblStartMind.ImageList = this.imgStartMindBtn;
			this.lblStartMind.Location = new System.Drawing.Point(24, 66);
			this.lblStartMind.Name = "lblStartMind";
			this.lblStartMind.Size = new System.Drawing.Size(256, 66);
			this.lblStartMind.TabIndex = 6;
			// imgStartMindBtn
			this.imgStartMindBtn.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.imgStartMindBtn.ImageSize = new System.Drawing.Size(256, 67);
			this.imgStartMindBtn.TransparentColor = System.Drawing.Color.Transparent;
			// imgRadio
			this.imgRadio.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.imgRadio.ImageSize = new System.Drawing.Size(23, 21);
			this.imgRadio.TransparentColor = System.Drawing.Color.Transparent;
			// lblModulateRdo
			this.lblModulateRdo.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lblModulateRdo.Font = new System.Drawing.Font("Microsoft Sans Serif", 2.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			// Matches the constructor's default of modulate checked.
			this.lblModulateRdo.ImageIndex = 2;
			this.lblModulateRdo.ImageList = this.imgRadio;
			this.lblModulateRdo.Location = new System.Drawing.Point(322, 114);
			this.lblModulateRdo.Name = "lblModulateRdo";
			this.lblModulateRdo.Size = new System.Drawing.Size(23, 21);
			this.lblModulateRdo.TabIndex = 7;
			this.lblModulateRdo.Tag = "modulate";
			// lblIntroRdo
			this.lblIntroRdo.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lblIntroRdo.Font = new System.Drawing.Font("Microsoft Sans Serif", 2.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblIntroRdo.ImageIndex = 0;
			this.lblIntroRdo.ImageList = this.imgRadio;
			this.lblIntroRdo.Location = new System.Drawing.Point(322, 70);
			this.lblIntroRdo.Name = "lblIntroRdo";
			this.lblIntroRdo.Size = new System.Drawing.Size(23, 21);
			this.lblIntroRdo.TabIndex = 8;
			this.lblIntroRdo.Tag = "skipintro";
			// lblRdoTextSkipIntro
			this.lblRdoTextSkipIntro.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lblRdoTextSkipIntro.Font = new System.Drawing.Font("Microsoft Sans Serif", 2.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblRdoTextSkipIntro.ImageIndex = 0;
			this.lblRdoTextSkipIntro.ImageList = this.imgRdoTitles;
			this.lblRdoTextSkipIntro.Location = new System.Drawing.Point(350, 74);
			this.lblRdoTextSkipIntro.Name = "lblRdoTextSkipIntro";
			this.lblRdoTextSkipIntro.Size = new System.Drawing.Size(146, 20);
			this.lblRdoTextSkipIntro.TabIndex = 9;
			this.lblRdoTextSkipIntro.Tag = "skipintro";
			// imgRdoTitles
			this.imgRdoTitles.ImageSize = new System.Drawing.Size(146, 20);
			this.imgRdoTitles.TransparentColor = System.Drawing.Color.Transparent;
			// cboRecordings
			this.cboRecordings.Cursor = System.Windows.Forms.Cursors.Hand;
			this.cboRecordings.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboRecordings.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cboRecordings.Location = new System.Drawing.Point(146, 180);
			this.cboRecordings.Name = "cboRecordings";
			this.cboRecordings.Size = new System.Drawing.Size(338, 24);
			this.cboRecordings.Sorted = true;
			this.cboRecordings.TabIndex = 10;
			// lblTestRec
			this.lblTestRec.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lblTestRec.Font = new System.Drawing.Font("Microsoft Sans Serif", 2.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblTestRec.ImageIndex = 0;
			this.lblTestRec.ImageList = this.imgTestRec;
			this.lblTestRec.Location = new System.Drawing.Point(326, 208);
			this.lblTestRec.Name = "lblTestRec";
			this.lblTestRec.Size = new System.Drawing.Size(140, 48);
			this.lblTestRec.TabIndex = 11;
			// imgTestRec
			this.imgTestRec.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.imgTestRec.ImageSize = new System.Drawing.Size(141, 48);
			this.imgTestRec.TransparentColor = System.Drawing.Color.Transparent;
			// lblRecordings
			this.lblRecordings.Font = new System.Drawing.Font("Microsoft Sans Serif", 2.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblRecordings.Location = new System.Drawing.Point(412, 162);
			this.lblRecordings.Name = "lblRecordings";
			this.lblRecordings.Size = new System.Drawing.Size(70, 16);
			this.lblRecordings.TabIndex = 12;
			// lblRecStatus
			this.lblRecStatus.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblRecStatus.Location = new System.Drawing.Point(164, 208);
			this.lblRecStatus.Name = "lblRecStatus";
			this.lblRecStatus.Size = new System.Drawing.Size(162, 48);
			this.lblRecStatus.TabIndex = 13;
			this.lblRecStatus.Text = "Recording Stopped";
			this.lblRecStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// lblRecord
			this.lblRecord.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lblRecord.Font = new System.Drawing.Font("Microsoft Sans Serif", 2.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblRecord.ImageIndex = 0;
			this.lblRecord.ImageList = this.imgRecordBtn;
			this.lblRecord.Location = new System.Drawing.Point(28, 172);
			this.lblRecord.Name = "lblRecord";
			this.lblRecord.Size = new System.Drawing.Size(82, 78);
			this.lblRecord.TabIndex = 14;
			// imgRecordBtn
			this.imgRecordBtn.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.imgRecordBtn.ImageSize = new System.Drawing.Size(83, 79);
			this.imgRecordBtn.TransparentColor = System.Drawing.Color.Transparent;
			// imgResearch
			this.imgResearch.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.imgResearch.ImageSize = new System.Drawing.Size(161, 14);
			this.imgResearch.TransparentColor = System.Drawing.Color.Transparent;
			// imgMethods
			this.imgMethods.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.imgMethods.ImageSize = new System.Drawing.Size(50, 16);
			this.imgMethods.TransparentColor = System.Drawing.Color.Transparent;
			// imgResults
			this.imgResults.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.imgResults.ImageSize = new System.Drawing.Size(43, 15);
			this.imgResults.TransparentColor = System.Drawing.Color.Transparent;
			// lblScreenFlashing
			this.lblScreenFlashing.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lblScreenFlashing.Font = new System.Drawing.Font("Microsoft Sans Serif", 2.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblScreenFlashing.ImageIndex = 0;
			this.lblScreenFlashing.ImageList = this.imgRadio;
			this.lblScreenFlashing.Location = new System.Drawing.Point(322, 92);
			this.lblScreenFlashing.Name = "lblScreenFlashing";
			this.lblScreenFlashing.Size = new System.Drawing.Size(23, 21);
			this.lblScreenFlashing.TabIndex = 19;
			this.lblScreenFlashing.Tag = "screenflashing";
			// imgVol
			this.imgVol.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.imgVol.ImageSize = new System.Drawing.Size(23, 24);
			this.imgVol.TransparentColor = System.Drawing.Color.Transparent;
			// lblVol
			this.lblVol.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lblVol.ImageIndex = 0;
			this.lblVol.ImageList = this.imgVol;
			this.lblVol.Location = new System.Drawing.Point(278, 62);
			this.lblVol.Name = "lblVol";
			this.lblVol.Size = new System.Drawing.Size(23, 24);
			this.lblVol.TabIndex = 20;
			this.lblVol.Tag = "volume";
			// pnlVol
			this.pnlVol.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlVol.Controls.Add(this.tkVolume);
			this.pnlVol.Location = new System.Drawing.Point(270, 30);
			this.pnlVol.Name = "pnlVol";
			this.pnlVol.Size = new System.Drawing.Size(44, 106);
			this.pnlVol.TabIndex = 21;
			this.pnlVol.Visible = false;
			//tkVolume
			this.tkVolume.BackColor = System.Drawing.Color.WhiteSmoke;
			this.tkVolume.Cursor = System.Windows.Forms.Cursors.Hand;
			this.tkVolume.Location = new System.Drawing.Point(0, 0);
			this.tkVolume.Maximum = 20;
			this.tkVolume.Name = "tkVolume";
			this.tkVolume.Orientation = System.Windows.Forms.Orientation.Vertical;
			this.tkVolume.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.tkVolume.Size = new System.Drawing.Size(45, 104);
			this.tkVolume.TabIndex = 23;
			this.tkVolume.TickStyle = System.Windows.Forms.TickStyle.Both;
			this.tkVolume.Value = 10;
			// pictureBox1
			this.pictureBox1.BackColor = System.Drawing.Color.White;
			this.pictureBox1.Location = new System.Drawing.Point(0, 0);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(506, 314);
			this.pictureBox1.TabIndex = 22;
			this.pictureBox1.TabStop = false;
			// btnTools
			this.btnTools.BackColor = System.Drawing.Color.AliceBlue;
			this.btnTools.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnTools.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnTools.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnTools.ImageIndex = 0;
			this.btnTools.ImageList = this.imgTools;
			this.btnTools.Location = new System.Drawing.Point(404, 284);
			this.btnTools.Name = "btnTools";
			this.btnTools.Size = new System.Drawing.Size(90, 24);
			this.btnTools.TabIndex = 23;
			// imgTools
			this.imgTools.ImageSize = new System.Drawing.Size(88, 21);
			this.imgTools.TransparentColor = System.Drawing.Color.Transparent;
			// lblRdoTextScreenFlashing
			this.lblRdoTextScreenFlashing.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lblRdoTextScreenFlashing.Font = new System.Drawing.Font("Microsoft Sans Serif", 2.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblRdoTextScreenFlashing.ImageIndex = 1;
			this.lblRdoTextScreenFlashing.ImageList = this.imgRdoTitles;
			this.lblRdoTextScreenFlashing.Location = new System.Drawing.Point(350, 94);
			this.lblRdoTextScreenFlashing.Name = "lblRdoTextScreenFlashing";
			this.lblRdoTextScreenFlashing.Size = new System.Drawing.Size(146, 20);
			this.lblRdoTextScreenFlashing.TabIndex = 24;
			this.lblRdoTextScreenFlashing.Tag = "screenflashing";
			// lblRdoTextModRec
			this.lblRdoTextModRec.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lblRdoTextModRec.Font = new System.Drawing.Font("Microsoft Sans Serif", 2.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblRdoTextModRec.ImageIndex = 2;
			this.lblRdoTextModRec.ImageList = this.imgRdoTitles;
			this.lblRdoTextModRec.Location = new System.Drawing.Point(350, 114);
			this.lblRdoTextModRec.Name = "lblRdoTextModRec";
			this.lblRdoTextModRec.Size = new System.Drawing.Size(146, 20);
			this.lblRdoTextModRec.TabIndex = 25;
			this.lblRdoTextModRec.Tag = "modulate";
			// pnlVolumeRec
			this.pnlVolumeRec.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlVolumeRec.Controls.Add(this.tkVolumeRec);
			this.pnlVolumeRec.Location = new System.Drawing.Point(454, 108);
			this.pnlVolumeRec.Name = "pnlVolumeRec";
			this.pnlVolumeRec.Size = new System.Drawing.Size(44, 170);
			this.pnlVolumeRec.TabIndex = 27;
			this.pnlVolumeRec.Visible = false;
			// tkVolumeRec
			this.tkVolumeRec.BackColor = System.Drawing.Color.WhiteSmoke;
			this.tkVolumeRec.Cursor = System.Windows.Forms.Cursors.Hand;
			this.tkVolumeRec.Location = new System.Drawing.Point(0, 0);
			this.tkVolumeRec.Maximum = 50;
			this.tkVolumeRec.Name = "tkVolumeRec";
			this.tkVolumeRec.Orientation = System.Windows.Forms.Orientation.Vertical;
			this.tkVolumeRec.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.tkVolumeRec.Size = new System.Drawing.Size(45, 168);
			this.tkVolumeRec.TabIndex = 23;
			this.tkVolumeRec.TickStyle = System.Windows.Forms.TickStyle.Both;
			this.tkVolumeRec.Value = 10;
			// lblVolumeRec
			this.lblVolumeRec.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lblVolumeRec.ImageIndex = 0;
			this.lblVolumeRec.ImageList = this.imgVol;
			this.lblVolumeRec.Location = new System.Drawing.Point(464, 208);
			this.lblVolumeRec.Name = "lblVolumeRec";
			this.lblVolumeRec.Size = new System.Drawing.Size(23, 24);
			this.lblVolumeRec.TabIndex = 26;
			this.lblVolumeRec.Tag = "volume";
			// lblDocu1
			this.lblDocu1.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lblDocu1.Font = new System.Drawing.Font("Microsoft Sans Serif", 2.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblDocu1.ImageIndex = 0;
			this.lblDocu1.ImageList = this.imgViewDocu;
			this.lblDocu1.Location = new System.Drawing.Point(30, 290);
			this.lblDocu1.Name = "lblDocu1";
			this.lblDocu1.Size = new System.Drawing.Size(182, 14);
			this.lblDocu1.TabIndex = 28;
			// imgViewDocu
			this.imgViewDocu.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.imgViewDocu.ImageSize = new System.Drawing.Size(182, 16);
			this.imgViewDocu.TransparentColor = System.Drawing.Color.Transparent;
			// imgViewDocu2
			this.imgViewDocu2.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.imgViewDocu2.ImageSize = new System.Drawing.Size(153, 16);
			this.imgViewDocu2.TransparentColor = System.Drawing.Color.Transparent;
			// lblDocu2
			this.lblDocu2.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lblDocu2.Font = new System.Drawing.Font("Microsoft Sans Serif", 2.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblDocu2.ImageIndex = 0;
			this.lblDocu2.ImageList = this.imgViewDocu2;
			this.lblDocu2.Location = new System.Drawing.Point(212, 290);
			this.lblDocu2.Name = "lblDocu2";
			this.lblDocu2.Size = new System.Drawing.Size(154, 14);
			this.lblDocu2.TabIndex = 29;
			// frmPlay
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.AutoScroll = true;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(506, 316);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(512, 348);
			this.Name = "frmPlay";
			this.ShowInTaskbar = false;
			this.Text = "Programming Session";
		}

		private void BASS_Init()
		{
			// open the audio device with the saved settings and apply the saved volume
			bass.Init(settings.device, 44100, DeviceFlags.ThreeDee | DeviceFlags.LeaveVolume | DeviceFlags.Latency, this.Handle);
			bass.Start();
			// Both volumes start from the saved setting, 0..100.
			bass.MasterVolume = settings.volume;
			bass.MusicVolume = settings.volume;
		}

		// Label button hovers
		private void LabelButtonHover(object sender, EventArgs e)
		{
			objLabel = (Label)sender;
			objLabel.ImageIndex = 1;
		}
		private void LabelButtonOut(object sender, EventArgs e)
		{
			objLabel = (Label)sender;
			objLabel.ImageIndex = 0;
		}
		/// <summary>
		/// Image index pattern for label buttons: 0 idle, 1 hover, 2 active, 3 active with hover.
		/// </summary>
		private void LabelButtonRecHover(object sender, EventArgs e)
		{
			objLabel = (Label)sender;
			if (blnRecording == true)
			{
				objLabel.ImageIndex = 3;
			}else{
				objLabel.ImageIndex = 1;
			}
		}
		private void LabelButtonRecOut(object sender, EventArgs e)
		{
			objLabel = (Label)sender;
			if (blnRecording == true)
			{
				objLabel.ImageIndex = 2;
			}else{
				objLabel.ImageIndex = 0;
			}
		}
		private void LabelButtonSMHover(object sender, EventArgs e)
		{
			objLabel = (Label)sender;
			if (blnPlaying == true)
			{
				objLabel.ImageIndex = 3;
			}else{
				objLabel.ImageIndex = 1;
			}
		}
		private void LabelButtonSMOut(object sender, EventArgs e)
		{
			objLabel = (Label)sender;
			if (blnPlaying == true)
			{
				objLabel.ImageIndex = 2;
			}else{
				objLabel.ImageIndex = 0;
			}
		}
		private void LabelButtonTRHover(object sender, EventArgs e)
		{
			objLabel = (Label)sender;
			if (blnTestingRec == true)
			{
				objLabel.ImageIndex = 3;
			}else{
				objLabel.ImageIndex = 1;
			}
		}
		private void LabelButtonTROut(object sender, EventArgs e)
		{
			objLabel = (Label)sender;
			if (blnTestingRec == true)
			{
				objLabel.ImageIndex = 2;
			}else{
				objLabel.ImageIndex = 0;
			}
		}

		// Label radio hovers and clicks
		private void LabelRadioHover(object sender, EventArgs e)
		{
			// The round button and its text label share a Tag, so hovering either one updates the
			// round button. "volume" changes the sender itself.
			objLabel = (Label)sender;
			switch (objLabel.Tag.ToString())
			{
				case "skipintro":
					if (blnSkipIntroRdoChecked == true)
					{
						lblIntroRdo.ImageIndex = 3;
					}else{
						lblIntroRdo.ImageIndex = 1;
					}
					break;

				case "modulate":
					if (blnModulateRdoChecked == true)
					{
						lblModulateRdo.ImageIndex = 3;
					}else{
						lblModulateRdo.ImageIndex = 1;
					}
					break;

				case "screenflashing":
					if (blnScreenFlashRdoChecked == true)
					{
						lblScreenFlashing.ImageIndex = 3;
					}else{
						lblScreenFlashing.ImageIndex = 1;
					}
					break;

				case "volume":
					objLabel.ImageIndex = 1;
					break;
			}
		}
		private void LabelRadioOut(object sender, EventArgs e)
		{
			objLabel = (Label)sender;
			switch (objLabel.Tag.ToString())
			{
				case "skipintro":
					if (blnSkipIntroRdoChecked == true)
					{
						lblIntroRdo.ImageIndex = 2;
					}else{
						lblIntroRdo.ImageIndex = 0;
					}
					break;

				case "modulate":
					if (blnModulateRdoChecked == true)
					{
						lblModulateRdo.ImageIndex = 2;
					}else{
						lblModulateRdo.ImageIndex = 0;
					}
					break;

				case "screenflashing":
					if (blnScreenFlashRdoChecked == true)
					{
						lblScreenFlashing.ImageIndex = 2;
					}else{
						lblScreenFlashing.ImageIndex = 0;
					}
					break;

				case "volume":
					objLabel.ImageIndex = 0;
					break;
			}
		}
		/// <summary>
		/// The pointer is still over the control after a click, so the hover images 1 and 3 are
		/// shown.
		/// </summary>
		private void LabelRadioClick(object sender, EventArgs e)
		{
			objLabel = (Label)sender;
			switch (objLabel.Tag.ToString())
			{
				case "skipintro":
					if (blnSkipIntroRdoChecked == true)
					{
						blnSkipIntroRdoChecked = false;
						lblIntroRdo.ImageIndex = 1;
					}else{
						blnSkipIntroRdoChecked = true;
						lblIntroRdo.ImageIndex = 3;
					}
					break;

				case "modulate":
					if (blnModulateRdoChecked == true)
					{
						blnModulateRdoChecked = false;
						lblModulateRdo.ImageIndex = 1;
					}else{
						blnModulateRdoChecked = true;
						lblModulateRdo.ImageIndex = 3;
					}
					break;

				case "screenflashing":
					if (blnScreenFlashRdoChecked == true)
					{
						blnScreenFlashRdoChecked = false;
						lblScreenFlashing.ImageIndex = 1;
					}else{
						// Both Hertz values come from the session list. A session with either one
						// at 0 cannot flash.
						if ((fHertz == 0) || (fEndHertz == 0))
						{
							MessageBox.Show("Screen flashing is disabled for this session");
							return;
						}
						blnScreenFlashRdoChecked = true;
						lblScreenFlashing.ImageIndex = 3;
					}
					break;
			}
		}

		private void formLoad(object sender, System.EventArgs e)
		{
			//
			// This part initializes the player, fills the combo box for recordings and sets the starting recording.
			// It also displays the session information.
			//

			//
			// This function gets called when the form has initialized.
			// It just fixes the modern controls so they look later on.
			// It seems to display funny in Windows 7.
			//
			redisplayForm();

			// player is created here, not in the constructor. Nothing that calls player may run
			// before Load.
			player = new play();

			// load the recordings for this user profile
			rc.fillList(cboRecordings, arrRecordings);

			bool blnIsRecordingSet = false;

			// if this is an alpha session, set the recording to begin programming if available
			if (strType == "ALPHA")
			{
				for (int i = 0; i < cboRecordings.Items.Count; i++)
				{
					// The loop does not break, so the last match in sorted order wins.
					if (cboRecordings.Items[i].ToString().IndexOf("[Alert] Begin Programming 2") != -1)
					{
						cboRecordings.SelectedIndex = i;
						blnIsRecordingSet = true;
					}
				}
				if (blnIsRecordingSet == false)
				{
					// start programming is not available, we'll do a recording so you don't miss the end of the alert
					for (int i = 0; i < cboRecordings.Items.Count; i++)
					{
						// The fallback also keeps the last entry containing "[Alert]".
						if (cboRecordings.Items[i].ToString().IndexOf("[Alert]") != -1)
						{
							cboRecordings.SelectedIndex = i;
						}
					}
				}
			}
				
			// if this is a theta session, set the recording to one without any kind of alert if one is available. otherwise, it'll default to the first one in the list
			if ((strType == "THETA") && (cboRecordings.Text.IndexOf("[Alert]") != -1))
			{
				// Runs only when the current pick is an alert, and keeps the last non-alert entry.
				for (int i = 0; i < cboRecordings.Items.Count; i++)
				{
					if (cboRecordings.Items[i].ToString().IndexOf("[Alert]") == -1)
					{
						cboRecordings.SelectedIndex = i;
					}
				}
			}


			// do the displaying of session information
			lblDescription.Text = strDescription.Replace("\r\n", "");
			lblLength.Text = strLength;
			// The exact strings "ALPHA", "THETA" and "Special" are compared, so case matters.
			if (strType == "Special")
			{
				cboRecordings.Enabled = false;
			}

			// add tooltips to certain elements

			toolTip1.SetToolTip(lblModulateRdo, "The Modulate feature pans the recording between the left and right headphones. " +
				System.Environment.NewLine + "This has been shown to increase the effectiveness of suggestions.");
			toolTip1.SetToolTip(lblVol, "Click here to change the master volume.");
			toolTip1.SetToolTip(lblVolumeRec, "Click here to change the recording volume only.");

		}
		private void formClose(object sender, System.EventArgs e)
		{

		}

		/// <summary>
		/// Order matters here. Streams and timers stop before the BASS instance is freed. A running
		/// recording is stopped before its recorder is freed.
		/// </summary>
		private void form_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			//
			// Stop and free all streams. Destroy form instances. Remove the timers.
			// Force garbage collection.
			//

			stopAllStreams();
			if (blnRecording == true)
			{
				toggleRecordNew();
			}
			if (blnHasRecorded == true)
			{
				recorder.Free();
			}
			bass.Free();
			bass = null;
			// Dispose is called from the Closing handler itself, after the audio is released.
			this.Dispose(true);
			System.GC.Collect();
		}

		private void initiateFlashing()
		{
			// Hertz range, special time, loop length and session length are handed over as floats.
			frmFlasher = new flasher(fHertz, fEndHertz, (float)decSpecialTime, (float)decRecLoopLength, fSessionLength);
			frmFlasher.Show();
		}

		private void stopFlashing()
		{
			// destroy the form
			frmFlasher.Close();
			frmFlasher.Dispose();
			System.GC.Collect();
		}

		private void stopAllTimers()
		{
			//
			// This just stops all timers - used when I initiate a stop to everything there's going on.
			//
			tmrIntro.Enabled = false;
			tmrRecording.Enabled = false;
			tmrModulate.Enabled = false;
			tmrSession.Enabled = false;
			tmrRecSession.Enabled = false;
			tmrFade.Enabled = false;
		}

		private void stopAllStreams()
		{
			//
			// This is another all-encompassing stop function. It stops all timers, the sound stream, refreshes the 
			// recording list and sets the status of the recording to stopped.
			//

			stopAllTimers();
			// Both streams are stopped whether or not they were started.
			player.Stop(fileStream);
			player.Stop(specFileStream);
			setRecStatusStopped();

			// stop the flashing if it's still being initiated
			if (frmFlasher != null)
			{
				stopFlashing();
			}
		}

		private void prepareIntro()
		{
			//
			// This function makes sure that the intro sequence has no leftover streams playing.
			// It stops and frees all streams.
			//

			if (blnSkipIntroRdoChecked == false)
			{
				// stop everything for this form currently happening
				stopAllStreams();

				// check if we are going to have to stream two different files for our intro (useful if the system beeps)
				if (strIntroFilename.IndexOf("|") == -1)
				{
					// load the stream - if it doesn't load, load a beep to at least let the user know something is going on
					try
					{
						// load settings/intro/intro file
						fileStream = bass.LoadStream(filepaths.recordings + strIntroFilename);
						// get the length of the intro
						fIntroLength = bass.GetLength(fileStream);
					}
					catch
					{
						// On failure the intro length is 0, so the first timer tick moves on to
						// the session.
						fileStream = bass.LoadStream(filepaths.recordings + "0000");
						fIntroLength = 0;
					}
				}else{
					// load the intro in two different pieces to get around the intro pause for non-commercial computers.

					try{
						// separate the string into different files
                        IntPtr otherFileStream;
						// The "|" check above guarantees at least two names. Any names after the
						// second are ignored.
						string[] arrNames = strIntroFilename.Split('|');

						try
						{
							fileStream = bass.LoadStream(filepaths.recordings + arrNames[0]);
							otherFileStream = bass.LoadStream(filepaths.recordings + arrNames[1]);
							// The total covers both pieces, so the one-second tick count in
							// tmrIntro_Tick runs through the second file too. The second file is
							// opened here only to read its length. It is played later by loading
							// strFileIntro2 again.
							fIntroLength = bass.GetLength(fileStream) + bass.GetLength(otherFileStream);
							strFileIntro2 = arrNames[1];
							blnMultipleIntroFiles = true;
						}
						catch
						{
							fileStream = bass.LoadStream(filepaths.recordings + "0000");
							fIntroLength = 0;
						}
					}
					catch
					{
						// load the stream - if it doesn't load, load a beep to at least let the user know something is going on
						try
						{
							// load settings/intro/intro file
							fileStream = bass.LoadStream(filepaths.recordings + strIntroFilename);
							// get the length of the intro
							fIntroLength = bass.GetLength(fileStream);
						}
						catch
						{
							fileStream = bass.LoadStream(filepaths.recordings + "0000");
							fIntroLength = 0;
						}
					}
				}

				// set the volume of the stream and start playing
				player.SetVolume(fileStream, 100);
				player.Play(fileStream, true, Flags.Default);

				// begin timer (so when the intro is over we begin the main session)
				intIntroTimer = 0;

				// begin timer ticks
				blnIntroFadeStarted = false;
				tmrIntro.Enabled = true;
			}else{
				// if we chose to skip the intro, then move directly over to the session
				prepareSession();
			}
		}
		/// <summary>
		/// Ticks once a second. The fade-out starts on the first tick past fIntroLength - 7.
		/// Startfade is called at 70 ms per step from 100, which is 101 steps, so roughly 7
		/// seconds. That lines the fade up with the end. With a 60-second intro the fade starts on
		/// tick 54. When the intro comes in two pieces, the second piece is loaded and played on
		/// the first tick past the first piece's length. It reuses fileStream, so later stops act
		/// on the second piece.
		/// </summary>
		private void tmrIntro_Tick(object sender, System.EventArgs e)
		{
			// increment and check timer
			intIntroTimer++;

			// is this Intro about to end?
			if ((intIntroTimer > (fIntroLength - 7)) && (blnIntroFadeStarted == false))
			{
				// start fade
				startFade(fileStream, "intro", "down", 70, 100);
				blnIntroFadeStarted = true;
			}

			// fIntroLength can be fractional, so the intro ends on the first whole tick above it.
			// A 60.4-second intro moves on at tick 61. A failed load sets the length to 0, so the
			// session starts on the very first tick.
			if (intIntroTimer > fIntroLength)
			{
				// get rid of this timer
				tmrIntro.Enabled = false;

				// we're done - move to session
				prepareSession();
			}else{
				// check to see if we are using multiple files, and if we are, load and
				// play the secondary intro file if we are at the end of the first
				if ((blnMultipleIntroFiles == true) && (bass.GetLength(fileStream) < intIntroTimer))
				{
					// otherwise, just load it up
					try
					{
						// load settings/intro/intro file
						fileStream = bass.LoadStream(filepaths.recordings + strFileIntro2);
					}
					catch
					{
						fileStream = bass.LoadStream(filepaths.recordings + "0000");
					}

					// set the volume of the stream and start playing
					player.SetVolume(fileStream, 100);
					player.Play(fileStream, true, Flags.Default);

					// and set this to false
					blnMultipleIntroFiles = false;
				}
			}
		}

		private void prepareSessionPlay()
		{
			//
			// Function simply begins the intro-to-session ending timer.
			//

			// get the length of the session
			fSessionLength = bass.GetLength(fileStream);
			// sets to zero so the session informer has reset information for the new session
			intSessPlayTimer = 0;
			// begin the timer
			tmrSession.Enabled = true;
		}
		/// <summary>
		/// The position comes from the stream, not from counting ticks, so the title and the
		/// recording trigger follow real playback. Convert.ToInt32 rounds to the nearest second.
		/// The fade-out starts 12 seconds before the end and takes 101 steps at 100 ms, about 10
		/// seconds. The session ends once position + 1 exceeds the length, so an 1800.5-second file
		/// stops at position 1800.
		/// </summary>
		private void tmrSession_Tick(object sender, System.EventArgs e)
		{
			// gets position in seconds of the current session
			// and displays this info on the statusbar
			intSessPlayTimer = Convert.ToInt32(bass.GetPosition(fileStream));
			this.Text = "Programming Session - " + TimeSpan.FromSeconds(intSessPlayTimer).ToString();

			// begins fade
			if ((intSessPlayTimer >= (fSessionLength - 12)) && (blnSessionFadeStarted == false))
			{
				// start fade
				startFade(fileStream, "session", "down", 100, 100);
				blnSessionFadeStarted = true;
			}

			// we're done
			if ((intSessPlayTimer + 1) > fSessionLength)
			{
				// stop the timer
				tmrSession.Enabled = false;
				// toggle our controls
				toggleStartMindPlay();
			}
		}

		/// <summary>
		/// When the intro is skipped, fileStream holds no intro, so it is not stopped.
		/// </summary>
		private void prepareSession()
		{
			//
			// This function is called from the intro playing function.
			//

			// stop and free the last (intro) stream
			if (blnSkipIntroRdoChecked == false)
			{
				player.Stop(fileStream);
			}

			// next for the actual session playing
			try
			{
				fileStream = bass.LoadStream(filepaths.sessions + strFilename);
			}
			catch
			{
				MessageBox.Show(errors.NOWMAError);
				// On a failed load, nothing else starts: no session timer, recording or flashing.
				return;
			}

			// finish session playing prep
			prepareSessionPlay();

			// prepare recording if it's not a special session
			if (strType != "Special")
			{
				// Runs after prepareSessionPlay. tmrRecording reads the position that tmrSession
				// keeps.
				prepareRecording();
			}

			// set the volume and play
			player.SetVolume(fileStream, 0);
			player.Play(fileStream, true, Flags.Default);
			// The session fades in at 70 ms per step to 100, about 7 seconds.
			startFade(fileStream, "session", "up", 70, 100);

			// start screen flashing
			if (blnScreenFlashRdoChecked == true)
			{
				// Started after prepareSessionPlay, so the flasher gets the real session length.
				initiateFlashing();
			}
		}

		private void StartMindBtn_Click(object sender, System.EventArgs e)
		{
			//
			// This is the toggle command for the recording/playing and the 'start mind' command.
			// Just stops all streams, toggles the play button and then toggles the stream playing.
			//
			if (blnRecording == true)
			{
				toggleRecordNew();
			}
			if (blnTestingRec == true)
			{
				toggleTestRec();
			}

			stopAllStreams();
			toggleStartMindPlay();
		}

		private void toggleStartMindPlay()
		{
			if (blnPlaying == false)
			{
				stopAllStreams();
				lblStartMind.ImageIndex = 3;
				blnPlaying = true;
				blnSessionFadeStarted = false; // sets to false for fading
				// prepareIntro calls stopAllStreams, which sets the status to "Recording Stopped".
				// The waiting status below is therefore set after it, or it would be overwritten.
				prepareIntro();
				if (strType != "Special")
				{
					setRecStatusWaiting();
				}
			}else{
				stopAllStreams();
				lblStartMind.ImageIndex = 1;
				blnPlaying = false;
				setRecStatusStopped();
				this.Text = "Programming Session - Ended Session at " + TimeSpan.FromSeconds(intSessPlayTimer).ToString();
			}
		}

		/// <summary>
		/// The stream volume is set straight to the starting point, 0 for "up" or maximumVol
		/// otherwise. Any string other than "up" counts as down. intFadeSpeed becomes the timer
		/// interval in ms. The fade therefore takes about (maximumVol + 1) × intFadeSpeed ms, so 70
		/// ms with a ceiling of 100 is about 7 seconds.
		/// </summary>
		private void startFade(IntPtr stream, String strFadeType, String strDirection, int intFadeSpeed, int maximumVol)
		{
			//
			// Uses the timer to fade the volume.
			//

			// direction is 'up' or 'down'
			// fade speed has to do with the timer's ticks. 10 is the lowest recommended.

			// set the maximum volume. this allows me to rely on a reusable function that knows when to end
			this.maximumVol = maximumVol;

			// set the fading up or down and set the starting volume of the stream
			if (strDirection == "up")
			{
				intFadeIncrement = 0;
				player.SetVolume(stream, 0);
			}else{
				player.SetVolume(stream, maximumVol);
				intFadeIncrement = maximumVol;
			}

			// set our variables so we can use the fader

			switch (strFadeType)
			{
				case "session":
					blnSessionFade = true;
					break;

				case "intro":
					blnIntroFade = true;
					break;

				case "recording":
					blnRecordingFade = true;
					break;
			}

			// save the direction and interval time for the next available time
			this.strDirection = strDirection;
			tmrFade.Interval = intFadeSpeed;
			tmrFade.Enabled = true;
		}

		/// <summary>
		/// One shared timer drives every fade, so only one fade runs at a time. A new startFade
		/// resets the counter, direction, ceiling and interval. Any flag still set from an earlier
		/// fade then follows the new values. Each tick moves the volume one step. The fade ends on
		/// the first step outside 0..maximumVol, so the last value applied is maximumVol going up
		/// or 0 going down. With a ceiling of 100, the up fade applies 1..100 and stops on the
		/// 101st tick.
		/// </summary>
		private void tmrFade_Tick(object sender, System.EventArgs e)
		{
			//
			// This function sets the volumes for the streams.
			//

			// increment or decrement
			if (strDirection == "up")
			{
				intFadeIncrement++;
			}else{
				intFadeIncrement--;
			}

			// check to see if we have reached the end
			if ((intFadeIncrement > maximumVol) || (intFadeIncrement < 0))
			{
				// we have
				tmrFade.Enabled = false;
				// turn off fading
				blnSessionFade = blnIntroFade = blnRecordingFade = false;
			}else{
				// we haven't, set volumes from the variable that's wanting the fading

				if (blnSessionFade == true)
				{
					// set the volume of the session
					player.SetVolume(fileStream, intFadeIncrement);
				}
				if (blnIntroFade == true)
				{
					// set the volume of the intro
					player.SetVolume(fileStream, intFadeIncrement);
				}
				if (blnRecordingFade == true)
				{
					// set the volume of the recording
					player.SetVolume(specFileStream, intFadeIncrement);
					System.Console.WriteLine(intFadeIncrement.ToString());
				}
			}
		}

		private void setRecStatusPlay()
		{
			this.lblRecStatus.Text = "Recording Playing...";
		}
		private void setRecStatusStopped()
		{
			this.lblRecStatus.Text = "Recording Stopped";
		}
		private void setRecStatusWaiting()
		{
			// waiting for special time
			this.lblRecStatus.Text = "Recording Waiting...";
		}

		private void setRecStatusRecording()
		{
			this.lblRecStatus.Text = "Now Recording...";
		}

		private void prepareRecPlay(IntPtr stream, bool blnLooped)
		{
			// gets length of recording and sets the status of the recording to playing
			if (blnLooped == true)
			{
				fRecordingLength = (float)decRecLoopLength;
			}else{
				fRecordingLength = bass.GetLength(stream);
			}
			setRecStatusPlay();
			intRecSessionTimer = 0;
			tmrRecSession.Enabled = true;
		}

		/// <summary>
		/// The fade-out compares against decRecLoopLength even for one-shot alerts. It is skipped
		/// during test playback. Going down from RecVolume at 100 ms per step, a volume of 40 fades
		/// in about 4 seconds. Playback ends on the first tick past fRecordingLength.
		/// </summary>
		private void tmrRecSession_Tick(object sender, System.EventArgs e)
		{
			// increments the timer for the recording stream
			intRecSessionTimer++;

			// begins fade
			if ((intRecSessionTimer > (decRecLoopLength - 10)) && (blnRecordingFadeStarted == false))
			{
				// only starts fade if we aren't testing the recording
				if (blnTestingRec == false)
				{
					// start fade
					startFade(specFileStream, "recording", "down", 100, RecVolume);
					blnRecordingFadeStarted = true;
				}
			}

			// when we are done
			if (intRecSessionTimer > fRecordingLength)
			{
				// stop the timer
				tmrRecSession.Enabled = false;
				if (blnTestingRec == true)
				{
					toggleTestRec();
				}else{
					// stop the recording
					player.Stop(specFileStream);
					// and set the status to stopped
					setRecStatusStopped();
				}
			}
		}

		private void prepareRecording()
		{

			// start timer
			tmrRecording.Enabled = true;

			// so the fade can start next time
			blnRecordingFadeStarted = false;

			// used later on for other timers
			intRecTimer = 0;
		}
		/// <summary>
		/// Runs once a second from session start. It fires the recording once the session position
		/// reaches decSpecialTime, so a special time of 0 starts it on the first tick. An empty
		/// selection (-1) makes the array lookup throw, which lands in the catch and stops the
		/// timer, just as a missing file does.
		/// </summary>
		private void tmrRecording_Tick(object sender, System.EventArgs e)
		{
			//
			// This function controls when the recording will be reproduced.
			// It also controls the modulation and what happens when the recording gets done.
			//

			// data validation - session timer is 1 second ahead
			// this only happens once we have prepared the recording
			// recording timer only ticks once every second
			
			// sets the current time for the timer
			intRecTimer = intSessPlayTimer;

			// has the special time passed?
			if (intRecTimer >= decSpecialTime)
			{
				// load the recording
				try
				{
					specFileStream = bass.LoadStream(filepaths.recordings + arrRecordings[cboRecordings.SelectedIndex]);
				}
				catch
				{
					// won't allow users to play a file not found
					tmrRecording.Enabled = false;
					return;
				}

				// set the panning for the recording to centered (0)
				player.SetBalance(specFileStream, 0);

				// start the recording loop
				string strRecName = cboRecordings.Text;
					
				// check to see if this is an alert recording - if so we just want to play it once
				if (strRecName.IndexOf("[Alert]") == -1)
				{
					// not an alert
					startFade(specFileStream, "recording", "up", 300, RecVolume);
					// Loops use decRecLoopLength as their length. The fade-in runs at 300 ms per
					// step up to RecVolume, so a volume of 40 takes 41 steps, about 12 seconds.
					player.Play(specFileStream, true, Flags.Loop);
				
					// prepare recording playing
					prepareRecPlay(specFileStream, true);

					// stop it from playing
					tmrRecording.Enabled = false;

					// check to see if we are doing modulation
					if (blnModulateRdoChecked == true)
					{
						tmrModulate.Enabled = true;
					}
					// update our player status
					setRecStatusPlay();
				}else{
					// Alerts play once at their current volume and take their length from the
					// file. Modulation is not started for them.
					player.Play(specFileStream, true, Flags.Default);
					
					// prepare recording playing
					prepareRecPlay(specFileStream, false);

					// stop it from playing
					tmrRecording.Enabled = false;

					// update our player status
					setRecStatusPlay();
				}
			}
		}

		private void toggleTestRec()
		{
			// check to see if we are already playing a recording from normal session play, or
			// if we are already testing the recording. if we aren't, go ahead and open.
			if (blnTestingRec == false)
			{

				// make sure that we have recordings, and that something is selected in the combo box
				if ((arrRecordings.GetLength(0) > 0) && (cboRecordings.SelectedIndex > -1))
				{
					lblTestRec.ImageIndex = 3;
					blnTestingRec = true;

					// load the stream
					try{
						specFileStream = bass.LoadStream(filepaths.recordings + arrRecordings[cboRecordings.SelectedIndex]);
					}
					catch
					{
						// tell the user it's gone o_O
						MessageBox.Show(errors.NOWMAError);
						stopAllStreams();
						lblTestRec.ImageIndex = 1;
						blnTestingRec = false;
						return;
					}

					// Test playback uses the saved recording volume, not RecVolume. It stops
					// through tmrRecSession, which calls toggleTestRec once the file length
					// passes.
					player.SetVolume(specFileStream, settings.recvolume);
					player.Play(specFileStream, true, Flags.Default);

					// prepare recording playing
					prepareRecPlay(specFileStream, false);
				}

			}else{
				// stop the audio
				stopAllStreams();
				lblTestRec.ImageIndex = 1;
				blnTestingRec = false;
			}
		}

		/// <summary>
		/// Test playback shares specFileStream and tmrRecSession with session playback, so the
		/// session and any recording are stopped first.
		/// </summary>
		private void TestRec_Click(object sender, System.EventArgs e)
		{
			// Toggle test recording

			// if this is a special session, and there are no recordings, we won't allow testing
			if (strType != "Special")
			{
				if (blnPlaying == true)
				{
					toggleStartMindPlay();
				}
				if (blnRecording == true)
				{
					toggleRecordNew();
				}

				// always want to stop whatever is playing
				stopAllStreams(); 

				// toggle the test status of the recording
				toggleTestRec();
			}else{
				// default is to not allow testing or recording new recordings
				MessageBox.Show("This is a Special Session. Most Special Sessions have recordings disabled because they are unnecessary and may detract from the effectiveness of the session.");
			}
		}

		/// <summary>
		/// Recording is stopped and playback ended first, because only one of session, test or new
		/// recording may hold the streams.
		/// </summary>
		private void RecordNew_Click(object sender, System.EventArgs e)
		{
			//
			// This event is triggered when the new recording button is clicked.
			// Basically just stops everything and toggles new recording.
			//
			if (strType != "Special")
			{
				if (blnPlaying == true)
				{
					toggleStartMindPlay();
				}
				if (blnTestingRec == true)
				{
					toggleTestRec();
				}
				stopAllStreams();
				toggleRecordNew();
			}else{
				MessageBox.Show("This is a Special Session. Most Special Sessions have recordings disabled because they are unnecessary and may detract from the effectiveness of the session.");
			}
		}

		private void toggleRecordNew()
		{
			//
			// Toggles whether we are recording.
			// Names a new recording for the user.
			// Sets the recording to record.
			// Stops the recording if the user has toggled the recording off.
			//
			if (blnRecording == false)
			{
				string strInputNewName = InputBox.ShowInputBox(this, "Please enter the name or description of this recording", "New Recording", "");
				// The prompt repeats with the rejected name prefilled until rc.checkname accepts
				// it.
				while (rc.checkname(strInputNewName) == true)
				{
					MessageBox.Show("The name you entered is already taken, please try again.");
					strInputNewName = InputBox.ShowInputBox(this, "Please enter the name or description of this recording", "New Recording", strInputNewName);
				}
				// A result of "-1" means no recording is started and nothing is added to the list.
				if (strInputNewName != "-1")
				{
					// returns the file name for the wav file saved in the folder
					string strFileName = rc.writeNewNameAndFillBox(strInputNewName, cboRecordings, arrRecordings);

					// begin recording
					recorder = new BASS_IO.record();
					// The new name is already in the list and combo at this point, so a failed
					// Init leaves that entry behind.
					if (recorder.Init(settings.recdevice ,filepaths.recordings + strFileName) == true)
					{
						// we can record!
						recorder.RecordStart(44100, 0, 0);
					
						// toggle the toggles
						lblRecord.ImageIndex = 3;
						blnRecording = true;
						setRecStatusRecording();
						// Marks that a recorder exists, so closing the form and changing the
						// recording device know to free it.
						blnHasRecorded = true;						
					}else{
						// tell the user it's not OK
						MessageBox.Show(errors.NOWMAError);
						// user will have to manually select this recording and delete it if they want it gone
					}
   
				}
			}else{
				// stop recording
				recorder.stop();

				// toggle the toggles
				lblRecord.ImageIndex = 1;
				// The recorder is only stopped here; it is freed on close or on a device change.
				blnRecording = false;
				setRecStatusStopped();
			}
		}

		// modulator
		private void tmrModulate_Tick(object sender, System.EventArgs e)
		{
			//
			// This function just pans the recording either to the left or right.
			// It only pans the recording if the user wants to.
			//

			// check if we're adding to pan or subtracting from pan
			if (blnAdd == true)
			{
				// The pan moves one unit per 10 ms tick and reverses at ±85, so it stays within
				// -85..85. A full sweep is 170 ticks. intPan and blnAdd are never reset, so a new
				// session resumes the sweep where the last one stopped.
				intPan++;
			}else{
				intPan--;
			}

			// we're done, change the +- direction (diminishing)
			if (intPan >= 85)
			{
				blnAdd = false; 
			}else if (intPan <= -85)
			{
				blnAdd = true;
			}

			// pan the recording
			player.SetBalance(specFileStream, intPan);
		}

		// volume clicks
		private void VolumeRecClick(object sender, System.EventArgs e)
		{
			ShowRecVolume();
		}
		private void VolumeClick(object sender, System.EventArgs e)
		{
			ShowVolume();
		}
		
		// volume adjustments
		private void tkVolume_Scroll(object sender, System.EventArgs e)
		{
			// 20 is maximum (see tkVolume.Maximum)
			// 100 is the maximum volume
			// multiplying the value by 5 gives me the appropriate volume level
			SessionVolume = tkVolume.Value * 5;
			// The slider runs 0..20; times 5 gives 0..100, so 13 becomes 65. Master and music
			// volume always get the same value.
			bass.MasterVolume = SessionVolume;
			bass.MusicVolume = SessionVolume;
			blnSetVol = true;
		}
		/// <summary>
		/// The slider runs 0..50; times 2 gives 0..100, so 23 becomes 46. The change is not applied
		/// while a recording fade runs, so it cannot fight the fade. The value becomes the ceiling
		/// of the next recording fade.
		/// </summary>
		private void tkVolumeRec_Scroll(object sender, System.EventArgs e)
		{
			// 50 is maximum (see tkVolumeRec.Maximum)
			// 100 is the maximum volume
			// multiplying the value by 2 gives me the appropriate volume level
			RecVolume = tkVolumeRec.Value * 2;
			System.Console.WriteLine(blnRecordingFade.ToString());
			if (blnRecordingFade == false)
			{
				player.SetVolume(specFileStream, RecVolume);
				System.Console.WriteLine("Recvolume change: " + RecVolume.ToString());
			}
			blnSetRecVol = true;
		}
		
		// Clickaway events
		private void VolumeLostFocus(object sender, System.EventArgs e)
		{
			// The setting is saved only if the slider moved, and only when the mouse leaves it.
			if (blnSetVol == true)
			{
				settings.volume = SessionVolume;
			}
			this.pnlVol.Visible = false;
		}
		/// <summary>
		/// Same as VolumeLostFocus: the recording volume is saved only after a scroll.
		/// </summary>
		private void RecVolumeLostFocus(object sender, System.EventArgs e)
		{
			if (blnSetRecVol == true)
			{
				settings.recvolume = RecVolume;
			}
			this.pnlVolumeRec.Visible = false;
		}

		// Volume panels
		private void ShowVolume()
		{
			this.pnlVol.Visible = true;
			// settings.volume must stay within 0..100. TrackBar.Value throws
			// ArgumentOutOfRangeException outside 0..20. Integer division rounds down, so a saved
			// 67 shows as 13.
			tkVolume.Value = settings.volume / 5;
		}
		private void ShowRecVolume()
		{
			// The panel is not opened during a recording fade, for the same reason the scroll
			// handler holds back.
			if (blnRecordingFade == false)
			{
				this.pnlVolumeRec.Visible = true;
				tkVolumeRec.Value = settings.recvolume / 2;
			}
		}

		// Context Menu
		private void mnuDocumentation_Click(object sender, System.EventArgs e)
		{
			OpenDocumentation("2");
		}
		private void btnTools_Click(object sender, System.EventArgs e)
		{
			// The menu is shown relative to the button, offset up and to the left.
			contextMenu1.Show(btnTools, new Point(-50, -40));
			cboRecordings.Focus();
		}
		private void mnuExport_Click(object sender, System.EventArgs e)
		{
			// The mixer gets the current recording selection and the live RecVolume.
			frmMixer frmMix = new frmMixer(intListIndex, strListType, cboRecordings.SelectedIndex, RecVolume);
			frmMix.ShowDialog(this);
		}
		private void RefreshCBORec()
		{
			int intSelectedIndex = cboRecordings.SelectedIndex;
			rc.Refresh();
			rc.fillList(cboRecordings, arrRecordings);
			// LatestIndex -1 means no new recording. The previous selection is kept when it is
			// still in range.
			if (rc.LatestIndex != -1)
			{
				// there is a new recording - set it to the selected index
				cboRecordings.SelectedIndex = rc.LatestIndex;
			}else{
				// don't change anything
				if (cboRecordings.Items.Count-1 >= intSelectedIndex)
				{
					cboRecordings.SelectedIndex = intSelectedIndex;
				}
			}
		}
		private void TextToSpeech_Click(object sender, System.EventArgs e)
		{
			frmTTS frmTTS = new frmTTS(rc);
			frmTTS.ShowDialog(this);
			RefreshCBORec();
		}
		private void mnuManageRecordings_Click(object sender, System.EventArgs e)
		{
			// Manage recordings
			frmManagerec frmManage = new frmManagerec(rc);
			frmManage.ShowDialog(this);
			RefreshCBORec();
		}
		private void mnuAudioDevice_Click(object sender, System.EventArgs e)
		{
			frmDevices frmD = new frmDevices("audio");
			frmD.ShowDialog(this);
			// The session or test playback is stopped first, since its streams go with BASS.
			if (blnPlaying == true)
			{
				toggleStartMindPlay();
			}
			if (blnTestingRec == true)
			{
				toggleTestRec();
			}
			// BASS is freed and started again, so the device saved by the dialog takes effect.
			bass.Free();
			BASS_Init();
		}
		private void mnuRecordingDevice_Click(object sender, System.EventArgs e)
		{
			frmDevices frmD = new frmDevices("recording");
			frmD.ShowDialog(this);
			// A running recording is stopped first, as on close. The next new recording builds a
			// fresh recorder with settings.recdevice.
			if (blnRecording == true)
			{
				toggleRecordNew();
			}
			if (blnHasRecorded == true && recorder != null)
			{
				recorder.Free();
				blnHasRecorded = false;
			}
		}
		private void btnTools_MouseLeave(object sender, System.EventArgs e)
		{
			this.btnTools.ImageIndex = 0;
		}
		private void btnTools_MouseEnter(object sender, System.EventArgs e)
		{
			this.btnTools.ImageIndex = 1;
		}
		private void OpenDocumentation(string page)
		{
			common.OpenDocumentation(page);
		}
		private void Docu_Click(object sender, EventArgs e)
		{
			OpenDocumentation(strDocuLink);
		}
		private void lblDocu_MouseEnter(object sender, EventArgs e)
		{
			lblDocu1.ImageIndex = 1;
			lblDocu2.ImageIndex = 1;
		}
		private void lblDocu_MouseLeave(object sender, EventArgs e)
		{
			lblDocu1.ImageIndex = 0;
			lblDocu2.ImageIndex = 0;
		}
	}
}
