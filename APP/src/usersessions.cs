using System;
using System.IO;
using System.Data;
using System.Data.Odbc;
using System.Data.OleDb;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace APP
{
	/// <summary>
	/// Summary description for sessions.
	/// </summary>
	public class usersessions
	{
		private DataSet ds = new DataSet();
		private DataTable dt;

		private bool blnDataRead = false;

		private string strXMLPath = Application.StartupPath + "\\usersessions.xml";

		public usersessions()
		{
			ds.DataSetName = "SessionsDS";
			ReadData();
		}

		private string escapeChars(string str)
		{
			// Doubles single quotes so a name can sit inside a quoted Select filter literal, e.g.
			// it's becomes it''s.
			return str.Replace("'","''");
		}

		public bool checkname(string name)
		{
			// Returns true on the first matching row; the comparison follows the table's
			// CaseSensitive setting.
			DataRow[] rows = dt.Select("name = '" + escapeChars(name) + "'");

			if (rows.Length > 0)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Replace an original file with "filename"
		/// and insert new data into the data table ("name", "length")
		/// </summary>
		/// <param name="filename"></param>
		/// <param name="name"></param>
		/// <param name="length"></param>
		public void import(string filename, string name, string length, string specialtime, string type, string screenflashing, string looplength)
		{
			// Keeps the part after the last backslash or slash; with neither, LastIndexOfAny gives
			// -1, so the whole string is kept.
			string shortname = filename.Substring(filename.LastIndexOfAny(new char[] {'\\', '/'})+1);
			// Overwrites any file of the same name already in res.
			File.Copy(filename, Application.StartupPath + "\\res\\" + shortname,  true);
			writeNewName(name, shortname, length, specialtime, type, screenflashing, looplength);
		}


		/// <summary>
		/// Update a specific row containing the old name
		/// </summary>
		/// <param name="oldName"></param>
		/// <param name="newName"></param>
		/// <param name="length"></param>
		public void update(string oldName, string newName, string length, string specialtime, string type, string screenflashing, string looplength)
		{
			foreach (DataRow workRow in dt.Select("name = '" + escapeChars(oldName) + "'"))
			{
				// Indexes follow the column order set in MakeData: 0 name, 2 length, 3
				// specialtime, 4 type, 5 screenflashing, 6 looplength; column 1, the file, is left
				// unchanged.
				workRow[0] = newName;
				workRow[2] = length;
				workRow[3] = specialtime;
				workRow[4] = type;
				workRow[5] = screenflashing;
				workRow[6] = looplength;
			}
			write();
		}


		/// <summary>
		/// Delete a specific row, and the file
		/// </summary>
		/// <param name="ownWin"></param>
		/// <param name="strIDName"></param>
		/// <param name="index"></param>
		/// <returns></returns>
		public bool delete(IWin32Window ownWin, string strIDName, int index)
		{
			DialogResult result = MessageBox.Show(ownWin, "Are you sure you want to delete this recording?", "Confirm deletion",
				MessageBoxButtons.YesNo, MessageBoxIcon.Question,
				MessageBoxDefaultButton.Button1);

			if (result == DialogResult.Yes)
			{
				foreach (DataRow workRow in dt.Select("name = '" + escapeChars(strIDName) + "'"))
				{
					dt.Rows.Remove(workRow);	
				}

				listaccess instance = new listaccess("user");

				// The file name comes from listaccess by list index, not from the rows just
				// removed.
				File.Delete(Application.StartupPath + "\\res\\" + instance.GetFilename(index));


				write();

				return true;
			}
			return false;
		}

		/// <summary>
		/// fill list from ListBox
		/// </summary>
		/// <param name="lstBox"></param>
		public void fillListBox(ListBox lstBox)
		{
			lstBox.Items.Clear();

			if (!blnDataRead)
			{	
				ReadData();
				blnDataRead = true;
			}

			// Rows with an empty name are skipped and the rest are sorted by name.
			foreach (DataRow workRow in dt.Select("NOT name = ''", "name ASC"))
			{
				lstBox.Items.Add(workRow[0]);
			}
		}

		/// <summary>
		/// fill combobox with the user session names
		/// </summary>
		/// <param name="cboBox"></param>
		public void fillList(ComboBox cboBox)
		{
			cboBox.Items.Clear();

			if (!blnDataRead)
			{	
				ReadData();
				blnDataRead = true;
			}

			foreach (DataRow workRow in dt.Select("NOT name = ''", "name ASC"))
			{
				cboBox.Items.Add(workRow[0]);
			}
			// Selects the first session only when there is one, since setting index 0 on an empty
			// combo box throws.
			if (cboBox.Items.Count > 0)
			{
				cboBox.SelectedIndex = 0;
			}
		}

		public string[,] getList()
		{
			if (!blnDataRead)
			{	
				ReadData();
				blnDataRead = true;
			}

			// The array is sized by all rows but filled only with rows whose name is not empty, so
			// with blank-named rows the trailing entries stay null.
			string[,] arrFiles = new string[dt.Rows.Count, 12];
			// Reset on every call because the counter is a field shared between calls.
			arrFileCounter = 0;

			foreach (DataRow workRow in dt.Select("NOT name = ''", "name ASC"))
			{
				arrFiles[arrFileCounter,0] = workRow[0].ToString(); //-> name
				arrFiles[arrFileCounter,1] = workRow[2].ToString(); //-> length

				arrFiles[arrFileCounter,2] = workRow[1].ToString(); //-> filename

				arrFiles[arrFileCounter,3] = "";
				arrFiles[arrFileCounter,4] = workRow[3].ToString(); // specialtime
				arrFiles[arrFileCounter,5] = workRow[4].ToString(); // type
				arrFiles[arrFileCounter,6] = "user.wma";

				arrFiles[arrFileCounter,7] = workRow[5].ToString(); // screenflashing

				arrFiles[arrFileCounter,8] = workRow[6].ToString(); // looplength

				arrFiles[arrFileCounter,9] = "3";
				arrFiles[arrFileCounter,10] = "1"; //multipages sessionset
				arrFiles[arrFileCounter,11] = "usersession.html"; //page to open containing the switchboard

				arrFileCounter++;
			}
			return arrFiles;
		}

		


		/// <summary>
		/// add a new row with the name and filename to the table and write it to the XML-file
		/// </summary>
		/// <param name="strNewName"></param>
		/// <param name="filename"></param>
		public void writeNewName(string strNewName, string filename, string length, string specialtime, string type, string screenflashing, string looplength)
		{
			// Values must be in the same order as the columns created in MakeData.
			object[] NewRow = {strNewName, filename, length, specialtime, type, screenflashing, looplength};
			dt.Rows.Add(NewRow);
			write();
		}



		/// <summary>
		/// make data colums needed for function reading xml-files
		/// </summary>
		private void MakeData()
		{
			// Create the session table.
			dt = ds.Tables["session"];
			// If the XML already supplied a "session" table, its columns come from the file and
			// are kept as they are.
			if (dt == null)
			{
				dt = ds.Tables.Add("session");
				dt.Columns.Add("name");
				dt.Columns.Add("file");
				dt.Columns.Add("length");

				dt.Columns.Add("specialtime");
				dt.Columns.Add("type");
				dt.Columns.Add("screenflashing");
				dt.Columns.Add("looplength");
			}
			// Marks the data as loaded so the fill and list methods do not read the file again.
			blnDataRead = true;
		}
		
		/// <summary>
		/// read data from XML-files and call makeData
		/// </summary>
		public void ReadData()
		{
			// ReadXml merges into the existing tables, so rows already loaded are cleared first to
			// avoid duplicating every session on a reread.
			if (blnDataRead)
			{
				ds.Clear();
				dt.Clear();
			}
			try
			{
				ds.ReadXml(strXMLPath);
			}
			// Only a missing file is made anew; one that is there but cannot be read is kept.
			catch (FileNotFoundException)
			{
				MessageBox.Show("Could not find usersessions.xml. New file is being created.");
				MakeData();
				write();
				return;
			}
			MakeData();
		}
		/// <summary>
		/// write the data into the XML-file
		/// </summary>
		public void write()
		{
			ds.WriteXml(strXMLPath);
		}

		private int arrFileCounter;



	}

}
