using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from an empty res folder and empty recordings and user session files
/// beside the program, which here is the folder of the tests.
/// </summary>
public abstract class ProgramFolder
{
	public static readonly string Dir = Application.StartupPath;
	public static readonly string Res = Path.Combine(Dir, "res");

	protected ProgramFolder()
	{
		Ui.Reset();
		foreach (Form left in Application.OpenForms.Cast<Form>().ToList())
			Ui.Close(left);
		if (Directory.Exists(Res))
			Directory.Delete(Res, true);
		Directory.CreateDirectory(Res);
		File.WriteAllText(Path.Combine(Dir, "recordings.xml"), "<RecordingsDS />");
		File.WriteAllText(Path.Combine(Dir, "usersessions.xml"), "<SessionsDS />");
		File.Delete(Path.Combine(Dir, "docu.log"));
		Environment.SetEnvironmentVariable("BASS_STUB_INPUT", null);
	}

	/// <summary>The session window of that row of the list, shown and loaded.</summary>
	protected static Reprog.frmPlay Open(int index, string list)
	{
		Reprog.frmPlay play = new Reprog.frmPlay(index, list);
		bool loaded = false;
		play.Load += delegate { loaded = true; };
		play.Show();
		Assert.True(Ui.WaitFor(() => loaded, 10));
		return play;
	}

	protected static string Status(Reprog.frmPlay play)
	{
		return Ui.Field<Label>(play, "lblRecStatus").Text;
	}

	/// <summary>A recording row, as the program keeps them, and its file in res.</summary>
	protected static void AddRecording(string name, string file, double seconds)
	{
		Wav.Write(Path.Combine(Res, file), seconds, 0.3);
		new APP.recordings().writeNewName(name, file);
	}

	/// <summary>A user session with its times in minutes and its file in res.</summary>
	protected static void AddUserSession(string name, double seconds, string specialtime, string hertz, string looplength)
	{
		Wav.Write(Path.Combine(Res, name + ".wav"), seconds, 0.3);
		Wav.Write(Path.Combine(Res, "user.wma"), 1, 0.3);
		new APP.usersessions().writeNewName(name, name + ".wav", "00:00:0" + seconds, specialtime, "ALPHA", hertz, looplength);
	}
}

/// <summary>16-bit stereo PCM WAV files: a tone to write, and the samples to read back.</summary>
public static class Wav
{
	public static void Write(string path, double seconds, double amplitude, double hertz = 440)
	{
		int frames = (int)(seconds * 44100);
		using (BinaryWriter w = new BinaryWriter(File.Create(path)))
		{
			w.Write("RIFF".ToCharArray()); w.Write(36 + frames * 4); w.Write("WAVEfmt ".ToCharArray());
			w.Write(16); w.Write((short)1); w.Write((short)2); w.Write(44100); w.Write(44100 * 4);
			w.Write((short)4); w.Write((short)16); w.Write("data".ToCharArray()); w.Write(frames * 4);
			for (int i = 0; i < frames; i++)
				for (int c = 0; c < 2; c++)
					w.Write((short)(amplitude * 32767 * (hertz == 0 ? 1 : Math.Sin(2 * Math.PI * hertz * i / 44100))));
		}
	}

	/// <summary>Interleaved samples of the data chunk; rate and channels from the fmt chunk.</summary>
	public static short[] Read(string path, out int rate, out int channels)
	{
		byte[] b = File.ReadAllBytes(path);
		rate = channels = 0;
		for (int i = 12; i + 8 <= b.Length; )
		{
			string id = System.Text.Encoding.ASCII.GetString(b, i, 4);
			int size = BitConverter.ToInt32(b, i + 4);
			if (id == "fmt ")
			{
				channels = BitConverter.ToInt16(b, i + 10);
				rate = BitConverter.ToInt32(b, i + 12);
			}
			if (id == "data")
			{
				short[] s = new short[Math.Min(size, b.Length - i - 8) / 2];
				Buffer.BlockCopy(b, i + 8, s, 0, s.Length * 2);
				return s;
			}
			i += 8 + size + (size & 1);
		}
		return new short[0];
	}
}

/// <summary>Drives the forms as a user does: clicks, dialogs, waiting with the messages pumped.</summary>
public static class Ui
{
	public static T Field<T>(object o, string name)
	{
		return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
	}

	/// <summary>Raises a control event the way Windows Forms does, e.g. "OnClick".</summary>
	public static void Raise(Control c, string method)
	{
		c.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(EventArgs) }, null)
			.Invoke(c, new object[] { EventArgs.Empty });
	}

	public static void Click(object form, string control)
	{
		Raise(Field<Control>(form, control), "OnClick");
	}

	public static bool WaitFor(Func<bool> done, double seconds)
	{
		DateTime end = DateTime.Now.AddSeconds(seconds);
		while (!done() && DateTime.Now < end)
		{
			Application.DoEvents();
			Thread.Sleep(20);
		}
		return done();
	}

	public static void Pump(double seconds)
	{
		WaitFor(() => false, seconds);
	}

	/// <summary>
	/// Closes a form once the messages queued for it are handled: the session window disposes
	/// its image lists while closing, and a label painted after that throws under Mono.
	/// </summary>
	public static void Close(Form form)
	{
		Pump(0.3);
		form.Close();
		Pump(0.1);
	}

	/// <summary>
	/// Hands each modal dialog that opens from now on to the next step, in order, and keeps
	/// the text of each. A dialog may open inside a step: the next step is ready for it.
	/// </summary>
	public static List<string> OnDialogs(params Action<Form>[] steps)
	{
		List<string> seen = new List<string>();
		Next(new Queue<Action<Form>>(steps), seen, new HashSet<Form>());
		return seen;
	}

	private static List<System.Windows.Forms.Timer> waiting = new List<System.Windows.Forms.Timer>();

	/// <summary>Drops the steps that a test left waiting.</summary>
	public static void Reset()
	{
		foreach (System.Windows.Forms.Timer timer in waiting)
			timer.Stop();
		waiting.Clear();
	}

	private static void Next(Queue<Action<Form>> steps, List<string> seen, HashSet<Form> done)
	{
		if (steps.Count == 0)
			return;
		System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
		timer.Interval = 100;
		waiting.Add(timer);
		timer.Tick += delegate
		{
			Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible && !done.Contains(f));
			if (top == null)
				return;
			timer.Stop();
			done.Add(top);
			seen.Add(MessageText(top) ?? top.Text);
			Action<Form> step = steps.Dequeue();
			Next(steps, seen, done);
			step(top);
		};
		timer.Start();
	}

	/// <summary>The text of a message box, null for other forms.</summary>
	public static string MessageText(Form f)
	{
		FieldInfo fi = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
		return fi == null ? null : (string)fi.GetValue(f);
	}

	/// <summary>Presses the button of that text (OK, Yes, No, Cancel, ...).</summary>
	public static void Press(Control root, string text)
	{
		foreach (Control c in root.Controls)
		{
			if (c is Button && c.Text.Replace("&", "") == text)
			{
				((Button)c).PerformClick();
				return;
			}
			if (c.HasChildren)
				Press(c, text);
		}
	}

	public static Action<Form> Answer(string button)
	{
		return f => Press(f, button);
	}

	/// <summary>Types into the InputBox and presses OK.</summary>
	public static Action<Form> Type(string text)
	{
		return f => { Field<TextBox>(f, "txtInput").Text = text; Press(f, "OK"); };
	}
}
