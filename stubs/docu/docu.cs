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
		File.AppendAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "docu.log"), page + Environment.NewLine);
	}
}
