// Stand-in for docu.exe, the documentation viewer, which cannot be had here. It says which
// page it was asked to show, on standard output and in docu.log beside it, and ends.
using System;
using System.IO;

class docu
{
	static void Main(string[] args)
	{
		string page = args.Length > 0 ? args[0] : "";
		Console.WriteLine("Documentation page: " + page);
		// the program starts it by a path joined with a backslash
		string folder = Path.GetDirectoryName(typeof(docu).Assembly.Location.Replace('\\', '/'));
		using (StreamWriter log = new StreamWriter(new FileStream(Path.Combine(folder, "docu.log"), FileMode.Append, FileAccess.Write, FileShare.ReadWrite)))
			log.WriteLine(page);
	}
}
