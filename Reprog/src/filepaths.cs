using System;
using System.Windows.Forms;

namespace Reprog
{
	/// <summary>
	/// Sessions and recordings both live in the res folder beside the program, the folder the
	/// APP recordings class writes to and deletes from.
	/// </summary>
	public class filepaths
	{
		public static string sessions = Application.StartupPath + "\\res\\";
		public static string recordings = Application.StartupPath + "\\res\\";
	}
}
