/*
 * Collects helpers for a Windows Forms program, and all of their paths start at the application's
 * startup folder. common starts outside programs, checks numeric text, appends errors to err.log
 * and counts large four-character files under res. main_interface fills a panel with rows of three
 * labels built from a listaccess list. It picks each row's images by whether that row's modality
 * occurs in the modality setting read through settings. nlptest serves questions from nlptest.xml
 * and turns stored answers into percentages, and recordings keeps name and file pairs in
 * recordings.xml, copies and deletes files under res and fills list controls, while settings keeps
 * per-user values in the registry with defaults for missing keys.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;

namespace APP
{
	public class common
	{
		public common()
		{
		}
		public static void OpenWeb(string url)
		{
			System.Diagnostics.Process.Start(url);
		}
		/// <summary>
		/// Asks the documentation program for page "2"; the overload below passes any page through
		/// the same openDoc.
		/// </summary>
		public static void OpenDocumentation()
		{
			openDoc("2");
		}
		/// <summary>
		/// Launches docu.exe from the startup folder with the page as its only argument and returns
		/// without waiting; nothing is caught, so a failed start reaches the caller.
		/// </summary>
		private static void openDoc(string page)
		{
			System.Diagnostics.Process Proc = new System.Diagnostics.Process();
			Proc.StartInfo.FileName = System.Windows.Forms.Application.StartupPath + "\\docu.exe";
			Proc.StartInfo.UseShellExecute = true;
			Proc.StartInfo.RedirectStandardOutput = false;
			Proc.StartInfo.Arguments = page;
			Proc.Start();
		}
		public static void OpenDocumentation(string page)
		{
			openDoc(page);
		}
		/// <summary>
		/// Keeps the first cutnum characters and appends "...", so ("recording", 4) gives
		/// "reco..."; text exactly cutnum long still gets the dots, and a cutnum above the length
		/// makes Substring throw.
		/// </summary>
		public static string CutText(string str, int cutnum)
		{
			return str.Substring(0, cutnum) + "...";
		}
		/// <summary>
		/// Accepts text made only of digits and dots, in any number and order, so "1.2.3" and "."
		/// return true; the trim serves only the empty test, so " 12" fails on its space.
		/// </summary>
		public static bool isNumeric(string str)
		{
			if (str.Trim() == "")
			{
				return false;
			}

			char[] s = str.ToCharArray();

			int i = 0;
			for (i = 0; i <= s.Length - 1; i++)
			{
				if (s[i] > '9' | s[i] < '0')
				{
					if (s[i] != '.')
					{
						return false;
					}
				}
			}

			return true;
		}
		/// <summary>
		/// Digits only with no leading zero, so "0", "007" and "" are false.
		/// </summary>
		public static bool isPositiveInt(string str)
		{
			string sVals = "1234567890";
			char[] s = str.ToCharArray();

			int i = 0;
			for (i = 0; i <= s.Length - 1; i++)
			{
				if (sVals.IndexOf(s[i]) == -1)
				{
					return false;
				}
			}

			// An empty string passes the loop without any check, so its length is tested here
			// together with the leading zero.
			if (s.Length == 0 || s[0] == '0')
				return false;

			return true;
		}
		/// <summary>
		/// Appends the context label, message, source, target method and stack trace plus blank
		/// lines to err.log in the startup folder; every exception inside is swallowed, so logging
		/// cannot throw into the caller.
		/// </summary>
		public static void logError(Exception e, string domain)
		{
			try
			{
                FileStream f = new FileStream(System.Windows.Forms.Application.StartupPath + "\\err.log", FileMode.Append);
                StreamWriter fs = new StreamWriter(f);
				fs.WriteLine(domain + Environment.NewLine + e.Message + Environment.NewLine + "Location: " + e.Source + " " + e.TargetSite + Environment.NewLine + e.StackTrace + Environment.NewLine + Environment.NewLine);
				// The writer is closed first so its buffered text is flushed into the file.
				fs.Close();
				f.Close();
			}
			catch
			{
			}
		}
		/// <summary>
		/// Appends one raw message line to the same err.log, swallowing failures in the same way.
		/// </summary>
		public static void logError(string msg)
		{
			try
			{
				System.IO.FileStream f = new FileStream(System.Windows.Forms.Application.StartupPath + "\\err.log", FileMode.Append);
				System.IO.StreamWriter fs = new StreamWriter(f);
				fs.WriteLine(msg);
				fs.Close();
				f.Close();
			}
			catch
			{
			}
		}
		/// <summary>
		/// Counts files in res whose name is exactly four characters with no dot and whose size,
		/// divided by 1000 in integer arithmetic, exceeds 8000: 8,001,000 bytes gives 8001 and
		/// counts, 8,000,999 bytes gives 8000 and does not. A missing res folder makes GetFiles
		/// throw.
		/// </summary>
		public static int GetDownloadNumber()
		{
			string[] files = System.IO.Directory.GetFiles(System.Windows.Forms.Application.StartupPath + "\\res");
			int tmpint = 0;
			
			for (int i = 0; i <= files.Length - 1; i++) {
				// Takes the text after the last slash or backslash; with neither, LastIndexOfAny
				// yields -1 and the whole string is kept.
				string tmpstr1 = files[i].Substring(files[i].LastIndexOfAny(new char[] {'\\', '/'}) + 1);
				if (tmpstr1.Length == 4 && tmpstr1.IndexOf(".") == -1) {
					System.IO.FileInfo fi = new System.IO.FileInfo(files[i]);
					if (fi.Length / 1000 > 8000 && fi.Name.Length == 4 && fi.Name.IndexOf(".") == -1) {
						tmpint += 1;
					}
				}
			}
			
			return tmpint;
		}
	}
	
	/// <summary>
	/// Each row is three labels sharing one Tag value, so hover and leave can swap the images of
	/// the whole row at once.
	/// </summary>
	public class main_interface
	{
		
		private Label objLabel;
		
		/// <summary>
		/// Both per-row arrays hold 100 entries, so a list can fill at most 100 rows.
		/// </summary>
		private System.Windows.Forms.Label[,] arrLabels = new System.Windows.Forms.Label[100, 3];
		private string[,] arrList;
		private string[] arrModalities = new string[100];
		/// <summary>
		/// Modality setting captured by loadList; every image choice is a substring test against
		/// it, so it must be loaded before any label is made.
		/// </summary>
		private string sModList;
		/// <summary>
		/// Row being built; the make methods read it instead of taking a row parameter, so
		/// arrModalities for that row must be set before they run.
		/// </summary>
		private int intListNum = 0;
		
		public main_interface()
		{
		}
		/// <summary>
		/// The three make methods share one pattern: image 0 at rest, or 2 when the row's modality
		/// is found in sModList, with widths 78, 192 and 98 at x 0, 76 and 264 and 86-pixel rows,
		/// so row 3 sits at y 258. With sModList "ab,cd", a modality "cd" or "b" is found, and an
		/// empty modality is always found since IndexOf("") returns 0.
		/// </summary>
		private Label makeLeftLabel(System.EventHandler eventMethod, ImageList imageList, Type typForm)
		{
			System.Windows.Forms.Label fl = new System.Windows.Forms.Label();
			fl.BackColor = System.Drawing.Color.Transparent;
			fl.Cursor = System.Windows.Forms.Cursors.Hand;
			if (sModList.IndexOf(arrModalities[intListNum]) == -1)
			{
				fl.ImageIndex = 0;
			}
			else
			{
				fl.ImageIndex = 2;
			}
			
			fl.ImageList = imageList;
			fl.Name = "label" + intListNum;
			fl.RightToLeft = System.Windows.Forms.RightToLeft.No;
			fl.Size = new System.Drawing.Size(78, 86);
			fl.Location = new System.Drawing.Point(0, fl.Size.Height * intListNum);
			fl.TabIndex = 3;
			fl.Tag = intListNum;
			fl.Click += eventMethod;
			fl.MouseEnter += labelHover;
			fl.MouseLeave += labelOut;
			return fl;
		}
		private Label makeMiddleLabel(EventHandler eventMethod, ImageList imageList, Type typForm)
		{
			System.Windows.Forms.Label fl = new System.Windows.Forms.Label();
			fl.BackColor = System.Drawing.Color.Transparent;
			fl.Cursor = System.Windows.Forms.Cursors.Hand;
			fl.Font = new Font("Verdana", 9f, FontStyle.Bold, GraphicsUnit.Point, Convert.ToByte(0));
			if (sModList.IndexOf(arrModalities[intListNum]) == -1)
			{
				fl.ImageIndex = 0;
			}
			else
			{
				fl.ImageIndex = 2;
			}
			
			fl.ImageList = imageList;
			fl.Name = "label" + intListNum;
			fl.Size = new System.Drawing.Size(192, 86);
			fl.Location = new System.Drawing.Point(76, fl.Size.Height * intListNum);
			fl.TabIndex = 2;
			fl.Tag = intListNum;
			fl.TextAlign = ContentAlignment.MiddleLeft;
			fl.Click += eventMethod;
			fl.MouseEnter += labelHover;
			fl.MouseLeave += labelOut;
			// The middle label shows column 0 of the list row and the right label shows column 1.
			fl.Text = arrList[intListNum, 0].ToString();
			return fl;
		}
		private Label makeRightLabel(EventHandler eventMethod, ImageList imageList, Type typForm)
		{
			System.Windows.Forms.Label fl = new System.Windows.Forms.Label();
			fl.BackColor = System.Drawing.Color.Transparent;
			fl.Cursor = System.Windows.Forms.Cursors.Hand;
			fl.Font = new Font("Verdana", 9.75f, FontStyle.Bold, GraphicsUnit.Point, Convert.ToByte(0));
			if (sModList.IndexOf(arrModalities[intListNum]) == -1)
			{
				fl.ImageIndex = 0;
			}
			else
			{
				fl.ImageIndex = 2;
			}
			fl.ImageList = imageList;
			fl.Name = "label" + intListNum;
			fl.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			fl.Size = new System.Drawing.Size(98, 86);
			fl.Location = new System.Drawing.Point(264, fl.Size.Height * intListNum);
			fl.TabIndex = 4;
			fl.Tag = intListNum;
			fl.TextAlign = ContentAlignment.MiddleCenter;
			fl.Click += eventMethod;
			fl.MouseEnter += labelHover;
			fl.MouseLeave += labelOut;
			fl.Text = arrList[intListNum, 1].ToString();
			return fl;
		}
		/// <summary>
		/// Resets the row counter, clears the panel, reads the list and the setting, then builds
		/// the rows; imageList, imageList2 and imageList3 go to the left, middle and right labels.
		/// </summary>
		public void loadList(string list, Panel panel, EventHandler eventMethod, ImageList imageList, ImageList imageList2, ImageList imageList3, Type typForm)
		{
			int loadCount = 0;
			intListNum = 0;
			
			// The old rows are disposed, not only removed, so their window handles are released.
			foreach (Control old in panel.Controls.Cast<Control>().ToList())
				old.Dispose();
			panel.Controls.Clear();
			
			listaccess objList = new listaccess(list);
			sModList = settings.modality;
			Console.WriteLine("modality: " + sModList);
			
			arrList = objList.GetList();
			// The post-increment compares the old count, so a 3-row list runs with rows 0, 1 and
			// 2.
			while (loadCount++ < arrList.GetLength(0)) {
				arrModalities[intListNum] = objList.GetModality(intListNum);
				arrLabels[intListNum,0] = makeLeftLabel(eventMethod, imageList, typForm);
				arrLabels[intListNum,1] = makeMiddleLabel(eventMethod, imageList2, typForm);
				arrLabels[intListNum,2] = makeRightLabel(eventMethod, imageList3, typForm);
				panel.Controls.AddRange(new Control[] {arrLabels[intListNum,0], arrLabels[intListNum,2], arrLabels[intListNum,1]});
				intListNum += 1;
				Console.WriteLine(intListNum.ToString());
			}
			
		}
		/// <summary>
		/// Entering any of a row's three labels sets all three to image 1, or 3 for a found
		/// modality; the Tag gives the row.
		/// </summary>
		private void labelHover(System.Object sender, System.EventArgs e)
		{
			objLabel = (Label)sender;
			int index = Convert.ToInt32(objLabel.Tag.ToString());
			if (sModList.IndexOf(arrModalities[index]) == -1) {
				arrLabels[index,0].ImageIndex = 1;
				arrLabels[index,1].ImageIndex = 1;
				arrLabels[index,2].ImageIndex = 1;
			} else {
				arrLabels[index,0].ImageIndex = 3;
				arrLabels[index,1].ImageIndex = 3;
				arrLabels[index,2].ImageIndex = 3;
			}
		}
		/// <summary>
		/// Restores the rest images 0 or 2, chosen the same way as in the make methods.
		/// </summary>
		private void labelOut(System.Object sender, System.EventArgs e)
		{
			objLabel = (Label)sender;
			int index = Convert.ToInt32(objLabel.Tag.ToString());
			if (sModList.IndexOf(arrModalities[index]) == -1) {
				arrLabels[index,0].ImageIndex = 0;
				arrLabels[index,1].ImageIndex = 0;
				arrLabels[index,2].ImageIndex = 0;
			} else {
				arrLabels[index,0].ImageIndex = 2;
				arrLabels[index,1].ImageIndex = 2;
				arrLabels[index,2].ImageIndex = 2;
			}
		}
	}
	
	/// <summary>
	/// Holds up to 40 answers indexed by question number and reads question and answer text from
	/// the object table of nlptest.xml.
	/// </summary>
	public class nlptest
	{
		
		/// <summary>
		/// A slot stays 0 until answered, and GetScores ignores any value other than 1, 2 or 3.
		/// </summary>
		private int[] intAnswers = new int[40];
		
		private System.Data.DataSet ds = new System.Data.DataSet();
		private System.Data.DataTable dt;
		
		public nlptest()
		{
			ds.DataSetName = "NLPTest";
			// Nothing is caught here, so a missing or unreadable file makes the constructor throw.
			ds.ReadXml(System.Windows.Forms.Application.StartupPath + "\\nlptest.xml");
			dt = ds.Tables["object"];
		}
		public void answerQuestion(int qIndex, int aIndex)
		{
			intAnswers[qIndex] = aIndex;
		}
		public int GetAnswer(int qIndex)
		{
			return intAnswers[qIndex];
		}
		
		/// <summary>
		/// Counts answers 1, 2 and 3 in slots 0 through qIndex and divides each count by qIndex.
		/// For example, slots 0 to 4 holding 0, 1, 1, 2, 3 with qIndex 4 give counts 2, 1, 1 and
		/// scores 50, 25, 25. With qIndex 0 the float division by zero yields NaN or infinity
		/// instead of throwing.
		/// </summary>
		public float[] GetScores(int qIndex)
		{
			float[] rtnArr = new float[3];
			
			int tmpint;
			float tmpfloat1 = 0;
			float tmpfloat2 = 0;
			float tmpfloat3 = 0;
			for (tmpint = 0; tmpint <= qIndex; tmpint++) {
				switch (intAnswers[tmpint]) {
					case 1:
						tmpfloat1 += 1;
						break;
					case 2:
						tmpfloat2 += 1;
						break;
					case 3:
						tmpfloat3 += 1;
						break;
				}
			}
			
			rtnArr[0] = (float)Math.Round(tmpfloat1 / qIndex * 100, 1);
			rtnArr[1] = (float)Math.Round(tmpfloat2 / qIndex * 100, 1);
			rtnArr[2] = (float)Math.Round(tmpfloat3 / qIndex * 100, 1);
			
			return rtnArr;
		}
		
		public string GetQuestionText(int qIndex)
		{
			string tmpstr = "";
			// questionid is matched as quoted text. If several text rows match, the last one wins;
			// if none matches, the empty string is returned, which IsEnd treats as the end of the
			// test.
			System.Data.DataRow[] rows = dt.Select("questionid = '" + qIndex + "' AND type = 'text'");
			foreach (System.Data.DataRow row in rows) {
				tmpstr = row["text"].ToString();
			}
			
			return tmpstr;
		}
		public string[] GetAnswers(int qIndex)
		{
			string[] tmpstr = new string[3];
			
			int i = 0;
			// Answer rows are ordered by seqnum into three slots; fewer rows leave null entries,
			// and a fourth row would index past the array.
			System.Data.DataRow[] rows = dt.Select("questionid = '" + qIndex + "' AND type = 'answer'", "seqnum");
			foreach (System.Data.DataRow row in rows) {
				tmpstr[i] = row["text"].ToString();
				i += 1;
			}
			
			return tmpstr;
		}
		
		public bool IsEnd(int qIndex)
		{
			if (GetQuestionText(qIndex) == "") {
				return true;
			} else {
				return false;
			}
		}
	}
	
	/// <summary>
	/// Table rows hold a display name in column 0 and a file name under res in column 1, persisted
	/// to recordings.xml.
	/// </summary>
	public class recordings
	{
		private bool blnDataRead = false;
		private int arrFileCounter;
		/// <summary>
		/// Name from the latest writeNewName call; LatestIndex looks for it.
		/// </summary>
		private string LastFileNameAdded = "";
		private System.Data.DataTable dt;
		private System.Data.DataSet ds = new System.Data.DataSet();
		/// <summary>
		/// Position of LastFileNameAdded among non-empty names in ascending order, the same order
		/// fillList uses, so it can index a filled control; with duplicates the first is reported,
		/// and -1 means no match.
		/// </summary>
		public int LatestIndex {
			get {
				int x = 0;
				foreach (System.Data.DataRow row in dt.Select("NOT name = ''", "name ASC"))
				{
					if (row[0].ToString() == LastFileNameAdded)
						return x;
					
					x += 1;
				}
				return -1;
			}
		}
		
		public recordings()
		{
			ds.DataSetName = "RecordingsDS";
			ReadData();
		}
		
		private void MakeData()
		{
			// Uses the recording table from the loaded XML, or builds one with name and file
			// columns when the file held none.
			dt = ds.Tables["recording"];
			if (dt == null) {
				dt = ds.Tables.Add("recording");
				dt.Columns.Add("name");
				dt.Columns.Add("file");
			}
		}
		
		public void Refresh()
		{
			ReadData();
		}
		
		/// <summary>
		/// The DataSet is cleared first so a reread does not merge with rows already loaded. If the
		/// XML file is missing, an empty table is built and written out at once, so the file exists
		/// from then on. A file that is there but cannot be read is left as it is, and the error
		/// goes to the caller.
		/// </summary>
		private void ReadData()
		{
			ds.Clear();
			try {
				ds.ReadXml(System.Windows.Forms.Application.StartupPath + "\\recordings.xml");
			} catch (FileNotFoundException) {
				System.Windows.Forms.MessageBox.Show("Could not find recordings.xml. New file is being created.");
				MakeData();
				write();
				return;
			}
			
			MakeData();
		}
		
		private string escapeChars(string str)
		{
			// Doubles single quotes so a name such as it's stays inside the quoted Select literal
			// as 'it''s'.
			return str.Replace("'", "''");
		}
		
		/// <summary>
		/// True when a row has exactly this name; also false when no table is loaded.
		/// </summary>
		public bool checkname(string name)
		{
			if (dt != null) {
				System.Data.DataRow[] rows = dt.Select("name = '" + escapeChars(name) + "'");
				if (rows.Length > 0) {
					return true;
				}
			}
			
			return false;
		}
		
		/// <summary>
		/// Copies the file into res under its own file name, overwriting any file of that name,
		/// then adds and saves the row. Any copy failure is shown as not found and returns false
		/// without adding a row.
		/// </summary>
		public bool import(string filename, string name)
		{
			string tmpstr = filename.Substring(filename.LastIndexOfAny(new char[] {'\\', '/'})+1);
			
			try {
				File.Copy(filename, System.Windows.Forms.Application.StartupPath + "\\res\\" + tmpstr, true);
			} catch {
				System.Windows.Forms.MessageBox.Show("File not found.");
				return false;
			}
			
			writeNewName(name, tmpstr);
			
			return true;
		}
		
		/// <summary>
		/// Renames every row whose file matches; the change stays in memory until write is called.
		/// </summary>
		public void rename(string strIDFileName, string strOldName, string strNewName)
		{
			System.Data.DataRow[] rows = dt.Select("file = '" + escapeChars(strIDFileName) + "'");
			foreach (System.Data.DataRow row in rows) {
				row[0] = strNewName;
			}
		}
		
		/// <summary>
		/// After a Yes, removes the matching rows and then the res file. It returns true even when
		/// the file could not be deleted, and the table is not saved here.
		/// </summary>
		public bool delete(System.Windows.Forms.IWin32Window ownWin, string strIDFileName)
		{
			System.Windows.Forms.DialogResult result;
			result = System.Windows.Forms.MessageBox.Show(ownWin, "Are you sure you want to delete this recording?", "Confirm deletion", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1);
			
			if (result == System.Windows.Forms.DialogResult.Yes) {
				//delete
				System.Data.DataRow[] rows = dt.Select("file = '" + escapeChars(strIDFileName) + "'");
				// Select returns its own array, so rows can be removed from the table while
				// looping over it.
				foreach (System.Data.DataRow row in rows) {
					dt.Rows.Remove(row);
				}
				
				try {
					Console.WriteLine("Deleting: \\res\\" + strIDFileName);
					File.Delete(System.Windows.Forms.Application.StartupPath + "\\res\\" + strIDFileName);
				} catch {
					System.Windows.Forms.MessageBox.Show("Could not delete the file associated with this recording.");
				}
				return true;
			}
			return false;
		}
		
		/// <summary>
		/// Data is read once per instance through blnDataRead, while Refresh rereads regardless.
		/// Names go into the box in ascending order and each row's file goes into arrFileList at
		/// the same index, so item i pairs with arrFileList[i]; the array must be at least as long
		/// as the row count. The first item is selected when any exist.
		/// </summary>
		public void fillList(ListBox lstBox, string[] arrFileList)
		{
			lstBox.Items.Clear();
			
			if (!blnDataRead) {
				ReadData();
				blnDataRead = true;
			}
			
			arrFileCounter = 0;
			if (dt != null) {
				foreach (System.Data.DataRow row in dt.Select("NOT name = ''", "name ASC"))
				{
					lstBox.Items.Add(row[0]);
					arrFileList[arrFileCounter] = row[1].ToString();
					arrFileCounter += 1;
				}
				
				if (arrFileCounter > 0)
					lstBox.SelectedIndex = 0;
			}
		}
		
		/// <summary>
		/// Same as the ListBox overload, but for a ComboBox.
		/// </summary>
		public void fillList(ComboBox cboBox, string[] arrFileList)
		{
			cboBox.Items.Clear();
			
			if (!blnDataRead) {
				ReadData();
				blnDataRead = true;
			}
			
			arrFileCounter = 0;
			if (dt != null) {
				foreach (System.Data.DataRow row in dt.Select("NOT name = ''", "name ASC"))
				{
					cboBox.Items.Add(row[0]);
					arrFileList[arrFileCounter] = row[1].ToString();
					arrFileCounter += 1;
				}
				
				if (arrFileCounter > 0)
					cboBox.SelectedIndex = 0;
			}
		}
		/// <summary>
		/// Fills only the file array, in the same order, without touching a control.
		/// </summary>
		public void fillList(string[] arrFileList)
		{
			if (!blnDataRead) {
				ReadData();
				blnDataRead = true;
			}
			
			arrFileCounter = 0;
			if (dt != null) {
				foreach (System.Data.DataRow row in dt.Select("NOT name = ''", "name ASC"))
				{
					arrFileList[arrFileCounter] = row[1].ToString();
					arrFileCounter += 1;
				}
			}
		}
		
		
		/// <summary>
		/// Picks a file name such as 4821u from a number between 1000 and 9999 plus u, drawing
		/// again while res already has that file. It then adds and saves the row, refills the box
		/// and selects the new name; the file itself is not created.
		/// </summary>
		public string writeNewNameAndFillBox(string strNewName, ComboBox cboBox, string[] arrFileList)
		{
			string rtnstr = "";
			string[] arrRow = new string[2];
			
			Random rnd = new Random();
			arrRow[0] = strNewName;
			int i = 0;
			while (i < 1) {
				
				arrRow[1] = rnd.Next(1000, 10000) + "u";
				rtnstr = arrRow[1];
				if (!File.Exists(System.Windows.Forms.Application.StartupPath + "\\res\\" + rtnstr))
					i = 1;
			}
			dt.Rows.Add(arrRow);
			write();
			
			fillList(cboBox, arrFileList);
			// IndexOf finds the first item with this name, so a duplicate name selects the earlier
			// entry.
			cboBox.SelectedIndex = cboBox.Items.IndexOf(strNewName);
			LastFileNameAdded = strNewName;
			
			return rtnstr;
		}
		
		/// <summary>
		/// Adds a row for an already chosen file name and saves the whole table at once.
		/// </summary>
		public void writeNewName(string strNewName, string filename)
		{
			string[] arrRow = new string[2];
			arrRow[0] = strNewName;
			arrRow[1] = filename;
			dt.Rows.Add(arrRow);
			write();
			LastFileNameAdded = strNewName;
		}
		
		/// <summary>
		/// Works like writeNewNameAndFillBox but without a control. With addSuffixToRandom the
		/// suffix is appended before the existence test, so 4821u and .wav give 4821u.wav.
		/// </summary>
		public string writeNewName(string strNewName, string suffix, bool addSuffixToRandom)
		{
			string rtnstr = "";
			string[] arrRow = new string[2];
			
			arrRow[0] = strNewName;
			Random rnd = new Random();
			
			int i = 0;
			while (i < 1) {
				
				if (addSuffixToRandom) {
					arrRow[1] = rnd.Next(1000, 10000) + "u" + suffix;
				} else {
					arrRow[1] = rnd.Next(1000, 10000) + "u";
				}
				rtnstr = arrRow[1];
				if (!File.Exists(System.Windows.Forms.Application.StartupPath + "\\res\\" + rtnstr))
					i = 1;
			}
			dt.Rows.Add(arrRow);
			write();
			LastFileNameAdded = strNewName;
			return rtnstr;
		}
		
		/// <summary>
		/// Writes the whole DataSet over recordings.xml; failures are not caught.
		/// </summary>
		public void write()
		{
			ds.WriteXml(System.Windows.Forms.Application.StartupPath + "\\recordings.xml");
		}
		
	}
	
	/// <summary>
	/// Each property maps to its own subkey under the application's folder in HKEY_CURRENT_USER and
	/// reads or writes the value named value. A getter returns its default when the subkey is
	/// missing, a setter creates the subkey first, and all of them share the static key field.
	/// </summary>
	public class settings
	{
		private static Microsoft.Win32.RegistryKey key;
		
		public settings()
		{
		}
		
		/// <summary>
		/// Falls back to the built-in list text when the subkey is missing or the stored value is
		/// empty.
		/// </summary>
		public static string serverlist {
			get{
				string rtnstr = "Serverlist\nhttp://www.sessions-server.example/downloads/sessions/";
				key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software\\NeuroProgrammer\\Serverlist");
				if (key == null) {
					return rtnstr;
				}
				
				rtnstr = key.GetValue("value").ToString();
				if (rtnstr == "") {
					rtnstr = "Serverlist\nhttp://www.sessions-server.example/downloads/sessions/";
				}
				key.Close();
				return rtnstr;
			}
			set{
				key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software\\NeuroProgrammer\\Serverlist", true);
				if (key == null) {
					key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey("Software\\NeuroProgrammer\\Serverlist");
				}
				
				key.SetValue("value", value);
				key.Close();
			}
		}
		
		/// <summary>
		/// Defaults to true. SetValue stores a bool as its text True or False, which
		/// Convert.ToBoolean reads back; this setter alone swallows failures.
		/// </summary>
		public static bool firstexport {
			get{
				key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software\\NeuroProgrammer\\Firstexport");
				if (key == null) {
					return true;
				}
				
				string tmpstr = key.GetValue("value").ToString();
				key.Close();
				return System.Convert.ToBoolean(tmpstr);
			}
			set{
				key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software\\NeuroProgrammer\\Firstexport", true);
				if (key == null) {
					key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey("Software\\NeuroProgrammer\\Firstexport");
				}
				
				try {
					if (key != null) {
						key.SetValue("value", value);
						key.Close();
					}
				} catch {
				}
			}
		}
		/// <summary>
		/// Defaults to true and is stored as text like firstexport, but write failures reach the
		/// caller.
		/// </summary>
		public static bool firstsession {
			get{
				key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software\\NeuroProgrammer\\Firstsession");
				if (key == null) {
					return true;
				}
				
				string tmpstr = key.GetValue("value").ToString();
				key.Close();
				return System.Convert.ToBoolean(tmpstr);
			}
			set{
				key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software\\NeuroProgrammer\\Firstsession", true);
				if (key == null) {
					key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey("Software\\NeuroProgrammer\\Firstsession");
				}
				
				key.SetValue("value", value);
				key.Close();
			}
		}
		/// <summary>
		/// Same storage and true default as firstsession.
		/// </summary>
		public static bool firstopen {
			get{
				key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software\\NeuroProgrammer\\Firstopen");
				if (key == null) {
					return true;
				}
				
				string tmpstr = key.GetValue("value").ToString();
				key.Close();
				return System.Convert.ToBoolean(tmpstr);
			}
			set{
				key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software\\NeuroProgrammer\\Firstopen", true);
				if (key == null) {
					key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey("Software\\NeuroProgrammer\\Firstopen");
				}
				
				key.SetValue("value", value);
				key.Close();
			}
		}
		
		/// <summary>
		/// Defaults to 50; the int is stored as a number and read back with Convert.ToInt32.
		/// </summary>
		public static int volume {
			get{
				key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software\\NeuroProgrammer\\Volume");
				if (key == null) {
					return 50;
				}
				
				int tmpint = System.Convert.ToInt32(key.GetValue("value"));
				key.Close();
				return tmpint;
			}
			set{
				key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software\\NeuroProgrammer\\Volume", true);
				if (key == null) {
					key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey("Software\\NeuroProgrammer\\Volume");
				}
				
				key.SetValue("value", value);
				key.Close();
			}
		}
		/// <summary>
		/// Defaults to 15 and is stored like volume.
		/// </summary>
		public static int recvolume {
			get{
				key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software\\NeuroProgrammer\\RecVolume");
				if (key == null) {
					return 15;
				}
				
				int tmpint = System.Convert.ToInt32(key.GetValue("value"));
				key.Close();
				return tmpint;
			}
			set{
				key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software\\NeuroProgrammer\\RecVolume", true);
				if (key == null) {
					key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey("Software\\NeuroProgrammer\\RecVolume");
				}
				
				key.SetValue("value", value);
				key.Close();
			}
		}
		/// <summary>
		/// Defaults to -1 until a value is saved; recdevice below does the same.
		/// </summary>
		public static int device {
			get{
				key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software\\NeuroProgrammer\\Device");
				if (key == null) {
					return -1;
				}
				
				int tmpint = System.Convert.ToInt32(key.GetValue("value"));
				key.Close();
				return tmpint;
			}
			set{
				key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software\\NeuroProgrammer\\Device", true);
				if (key == null) {
					key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey("Software\\NeuroProgrammer\\Device");
				}

				key.SetValue("value", value);
				key.Close();
			}
		}
		public static int recdevice {
			get{
				key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software\\NeuroProgrammer\\RecDevice");
				if (key == null) {
					return -1;
				}
				
				int tmpint = System.Convert.ToInt32(key.GetValue("value"));
				key.Close();
				return tmpint;
			}
			set{
				key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software\\NeuroProgrammer\\RecDevice", true);
				if (key == null) {
					key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey("Software\\NeuroProgrammer\\RecDevice");
				}
				
				key.SetValue("value", value);
				key.Close();
			}
		}
		/// <summary>
		/// Defaults to the empty string. Convert.ToString turns a missing value into an empty
		/// string too, and main_interface then finds no non-empty modality in it.
		/// </summary>
		public static string modality {
			get{
				key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software\\NeuroProgrammer\\modality");
				if (key == null) {
					return "";
				}
				
				string tmpstr = System.Convert.ToString(key.GetValue("value"));
				key.Close();
				return tmpstr;
			}
			set{
				key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software\\NeuroProgrammer\\modality", true);
				if (key == null) {
					key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey("Software\\NeuroProgrammer\\modality");
				}
				
				key.SetValue("value", value);
				key.Close();
			}
		}
	}
}
