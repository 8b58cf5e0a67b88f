using System;

namespace Reprog
{
	/// <summary>
	/// Messages shown when a file will not load and when the protection control fails.
	/// </summary>
	public class errors
	{
		public static string NOWMAError = "The file could not be loaded. Please make sure it is in the res folder and that Windows Media support is installed.";
		public static string VBOLockError = "The protection control could not be started.";
	}
}
