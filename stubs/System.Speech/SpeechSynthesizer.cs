// Stand-in for System.Speech, which Mono does not have. Only the members frmTTS calls; the
// speaking is handed to espeak-ng, which writes the WAV file.
using System;
using System.Diagnostics;

namespace System.Speech.Synthesis
{
	public class SpeechSynthesizer : IDisposable
	{
		private string path;

		public void SetOutputToWaveFile(string path)
		{
			// the program joins paths with backslashes; espeak-ng takes the file name as it is
			this.path = path.Replace('\\', '/');
		}

		public void Speak(string textToSpeak)
		{
			ProcessStartInfo info = new ProcessStartInfo("espeak-ng", "--stdin -w \"" + path + "\"");
			info.UseShellExecute = false;
			info.RedirectStandardInput = true;
			using (Process p = Process.Start(info))
			{
				p.StandardInput.Write(textToSpeak);
				p.StandardInput.Close();
				p.WaitForExit();
			}
		}

		public void Dispose() { }
	}
}
