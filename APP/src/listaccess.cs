/*
 * Holds a two-dimensional string table of list entries and exposes typed readers for each column
 * of a row. The constructor chooses the source by list type, and reloadUserList replaces the table
 * with the user session list. Each getter takes a row index and reads a fixed column, from 0
 * (description) to 11 (documentation link), converting text to numbers where needed. Rows whose
 * column 10 is not "0" are user entries, and the file checks pass them without touching disk.
 */
using System;

namespace APP
{
	public class listaccess : IDisposable
	{
		string[,] arrList;
		private bool disposed = false;

		private string[,] getUserList ()
		{
			usersessions cls_us = new usersessions ();
			return cls_us.getList ();
		}

		public void reloadUserList ()
		{
			arrList = this.getUserList ();
		}

		public string[,] GetList ()
		{
			return arrList;
		}


		/// <summary>
		/// An unrecognized listtype leaves arrList null, so every getter then throws.
		/// </summary>
		public listaccess (string listtype)
		{
			FILES.list List = new FILES.list ();
			switch (listtype) {
			case "regular":
				arrList = List.getRegularList ();
				break;
			case "special":
				arrList = List.getSpecialList ();
				break;
			case "user":
				arrList = this.getUserList ();
				break;
			}
		}

		public string GetDescription (int index)
		{
			return arrList [index, 0].ToString ();
		}

		public string GetLength (int index)
		{
			return arrList [index, 1].ToString ();
		}

		public string GetFilename (int index)
		{
			return arrList [index, 2].ToString ();
		}

		public int GetKBytes (int index)
		{
			return Convert.ToInt32 (arrList [index, 3]);
		}

		public decimal GetSpecialTime (int index)
		{
			// Column 4 is scaled by 60, so "1.5" gives 90.
			return Convert.ToDecimal (arrList [index, 4]) * 60;
		}

		public string GetSpecialTimeString (int index)
		{
			return arrList [index, 4];
		}

		public string GetType (int index)
		{
			return arrList [index, 5].ToString ();
		}

		public string GetIntroFilename (int index)
		{
			return arrList [index, 6].ToString ();
		}

		public float GetBeginningHertz (int index)
		{
			// Column 7 holds two numbers split by "|". For "10|4" this returns 10 and
			// GetEndingHertz returns 4. Without a "|", IndexOf gives -1 and Substring throws.
			string theString = arrList [index, 7].ToString ();
			theString = theString.Substring (0, theString.IndexOf ("|"));
			return (float)Convert.ToDecimal (theString);
		}

		public float GetEndingHertz (int index)
		{
			string theString = arrList [index, 7].ToString ();
			// With no "|", this is 0 and the whole string is parsed.
			int indexOfString = theString.IndexOf ("|") + 1;
			int lengthofString = theString.Length - indexOfString;
			theString = theString.Substring (indexOfString, lengthofString);
			return (float)Convert.ToDecimal (theString);
		}

		public decimal GetLoopLength (int index)
		{
			return Convert.ToDecimal (arrList [index, 8]) * 60;
		}

		public string GetLoopLengthString (int index)
		{
			return arrList [index, 8];
		}

		public string GetModality (int index)
		{
			return arrList [index, 9];
		}

		public bool GetUser (int index)
		{
			// Only the exact text "0" yields false. Null or any other value counts as a user
			// entry.
			if (arrList [index, 10] == "0") 
			{
				return false;
			}
			return true;
		}

		public string GetDocumentationLink (int index)
		{
			return arrList [index, 11];
		}

		public bool CheckFileExists (string strPath, int index)
		{
			if (this.GetUser (index)) {
				return true;
			}
			// strPath is joined directly to the filename, so it must end with a separator.
			return (System.IO.File.Exists (strPath + arrList [index, 2].ToString ()));
		}

		public bool CheckFileKBs (string strPath, int index)
		{
			if (!(this.GetUser (index))) {
				// FileInfo.Length throws for a missing file, so check existence first.
				System.IO.FileInfo fileInfo = new System.IO.FileInfo (strPath + arrList [index, 2].ToString ());
				long len = fileInfo.Length;
				// Integer division means 1999 bytes counts as 1 KB against column 3.
				if ((len / 1000) < this.GetKBytes (index)) {
					return false;
				}
				return true;
			}
			return true;
		}

		public void Dispose ()
		{
			Dispose (true);
			GC.SuppressFinalize (this);
		}

		protected virtual void Dispose (bool disposing)
		{
			if (!disposed) {
				disposed = true;
			}
		}
	}
}
