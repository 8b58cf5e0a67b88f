/*
 * Drives frmPlay and the dialogs it opens. It covers recording input into a new file, the naming
 * rules for new, spoken and imported recordings, renaming and deleting in the manager, the device
 * dialogs and the export window. Helpers reach private controls by field name, and
 * TestRecordingPlaysFor times how long the test playback keeps its status.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using APP;
using Reprog;
using Xunit;

/// <summary>
/// New recordings, the recording tools of the session window's menu, the device dialogs and the
/// export window.
/// </summary>
public class RecordingTests : ProgramFolder
{
	private static ComboBox List(frmPlay play)
	{
		return Ui.Field<ComboBox>(play, "cboRecordings");
	}

	private static void Menu(frmPlay play, string item)
	{
		Ui.Field<MenuItem>(play, item).PerformClick();
	}

	private static float Seconds(string file)
	{
		BASS_IO.BASS bass = new BASS_IO.BASS();
		// Length in seconds as BASS measures the file, used to compare the spoken recordings.
		return bass.GetLength(bass.LoadStream(Path.Combine(Res, file)));
	}

	private static bool TestRecordingPlaysFor(frmPlay play, double seconds)
	{
		DateTime start = DateTime.Now;
		Ui.Click(play, "lblTestRec");
		bool playing = Status(play) == "Recording Playing...";
		Ui.WaitFor(() => Status(play) == "Recording Stopped", seconds + 3);
		double took = (DateTime.Now - start).TotalSeconds;
		// Playback counts as correct only if it started at once and stopped no earlier than the
		// file's length and less than 2.5 seconds after it.
		return playing && took >= seconds && took < seconds + 2.5;
	}

	[Fact]
	public void NewRecordingRecordsTheInputAndPlaysItBack()
	{
		string input = Path.Combine(Dir, "input.wav");
		Wav.Write(input, 1, 0.5);
		Environment.SetEnvironmentVariable("BASS_STUB_INPUT", input);
		frmPlay play = Open(0, "regular");
		Ui.OnDialogs(Ui.Type("My words"));
		Ui.Click(play, "lblRecord");
		Assert.Equal("Now Recording...", Status(play));
		Ui.Pump(1.6);
		Ui.Click(play, "lblRecord");
		Assert.Equal("Recording Stopped", Status(play));
		Assert.Equal("My words", List(play).Text);
		// The only file under Res must be the new recording, named four digits followed by "u".
		string file = Directory.GetFiles(Res).Single();
		Assert.Matches("^[0-9]{4}u$", Path.GetFileName(file));
		Ui.Pump(0.5);
		int rate, channels;
		// After a short wait, the saved samples must equal the input samples exactly.
		Assert.Equal(Wav.Read(input, out rate, out channels), Wav.Read(file, out rate, out channels));
		Assert.True(TestRecordingPlaysFor(play, 1));
		// a second recording in the same window finds the input device still open
		Ui.OnDialogs(Ui.Type("More words"), Ui.Answer("OK"));
		Ui.Click(play, "lblRecord");
		Assert.Equal("Now Recording...", Status(play));
		Ui.Click(play, "lblRecord");
		Ui.Close(play);
	}

	[Fact]
	public void NewRecordingAsksAgainForATakenNameAndCancelStartsNothing()
	{
		AddRecording("Calm words", "5555u", 1);
		frmPlay play = Open(0, "regular");
		string prefilled = null;
		var said = Ui.OnDialogs(Ui.Type("Calm words"), Ui.Answer("OK"),
			f => { prefilled = Ui.Field<TextBox>(f, "txtInput").Text; Ui.Press(f, "Cancel"); });
		Ui.Click(play, "lblRecord");
		// Index 1 is the notice about the taken name. The input box shown again holds the rejected
		// name, and cancelling it leaves the status, the list and the folder as they were.
		Assert.Equal("The name you entered is already taken, please try again.", said[1]);
		Assert.Equal("Calm words", prefilled);
		Assert.Equal("Recording Stopped", Status(play));
		Assert.Single(List(play).Items);
		Assert.Single(Directory.GetFiles(Res));
		Ui.Close(play);
	}

	private static void Speak(Form tts, string name, string text)
	{
		Ui.Field<TextBox>(tts, "txtName").Text = name;
		Ui.Field<TextBox>(tts, "txtText").Text = text;
		Ui.Field<Button>(tts, "btnRecord").PerformClick();
	}

	[Fact]
	public void TextToSpeechMakesEachTextANewRecording()
	{
		frmPlay play = Open(0, "regular");
		var said = Ui.OnDialogs(f =>
		{
			Speak(f, "Short", "Hello.");
			Speak(f, "Long", "Hello. This is a much longer text, spoken calmly from the first word to the last.");
			// The third text reuses "Short", so it is refused with a notice and no file is written
			// for it.
			Speak(f, "Short", "Taken.");
			Ui.Press(f, "Close");
		}, Ui.Answer("OK"));
		Menu(play, "mnuTextToSpeech");
		Assert.Equal("The name you entered is already taken, please try again.", said[1]);
		// The list is expected in name order, with "Long", the last recording made, selected.
		Assert.Equal(new object[] { "Long", "Short" }, List(play).Items.Cast<object>());
		Assert.Equal("Long", List(play).Text);
		string[] files = Directory.GetFiles(Res).Select(Path.GetFileName).ToArray();
		Assert.Equal(2, files.Length);
		// Spoken files are four digits, "u", then the "wav" ending passed to writeNewName.
		Assert.All(files, f => Assert.Matches("^[0-9]{4}uwav$", f));
		float longer = files.Max(f => Seconds(f)), shorter = files.Min(f => Seconds(f));
		// The longer text must give more than three times the audio of "Hello.".
		Assert.True(shorter > 0.3 && longer > 3 * shorter);
		Assert.True(TestRecordingPlaysFor(play, longer));
		Ui.Close(play);
	}

	private static Action<Form> Choose(string path)
	{
		return f =>
		{
			// Types the path into the file dialog's editable name box and presses Open.
			f.Controls.OfType<ComboBox>().Single(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
			Ui.Press(f, "Open");
		};
	}

	[Fact]
	public void ManageRecordingsImportsRenamesAndDeletes()
	{
		AddRecording("Calm words", "5555u", 1);
		string source = Path.Combine(Dir, "import me.wav");
		Wav.Write(source, 1.5, 0.4);
		frmPlay play = Open(0, "regular");
		object[] shown = null;
		var said = Ui.OnDialogs(f =>
		{
			Ui.Field<Button>(f, "btnImport").PerformClick();
			shown = Ui.Field<ListBox>(f, "lstRecordings").Items.Cast<object>().ToArray();
			Ui.Press(f, "Close");
		}, Choose(source), Ui.Type("Calm words"), Ui.Answer("OK"), Ui.Type("Imported"));
		Menu(play, "mnuManageRecordings");
		// Index 3 comes after the manager window, the file dialog and the first input box, so it
		// is the notice for the refused name.
		Assert.Equal("The name you entered is already taken, please try again.", said[3]);
		Assert.Equal(new object[] { "Calm words", "Imported" }, shown);
		// The imported file keeps its own name under Res.
		Assert.True(File.Exists(Path.Combine(Res, "import me.wav")));
		Assert.Equal(new object[] { "Calm words", "Imported" }, List(play).Items.Cast<object>());
		Assert.Equal("Imported", List(play).Text);
		Assert.True(TestRecordingPlaysFor(play, 1.5));

		Ui.OnDialogs(f =>
		{
			ListBox list = Ui.Field<ListBox>(f, "lstRecordings");
			list.SelectedIndex = 1;
			Ui.Field<Button>(f, "btnRename").PerformClick();
			// Deleting index 0 is declined once with No and then confirmed with Yes, so only the
			// renamed entry is left.
			list.SelectedIndex = 0;
			Ui.Field<Button>(f, "btnDelete").PerformClick();
			list.SelectedIndex = 0;
			Ui.Field<Button>(f, "btnDelete").PerformClick();
			Ui.Press(f, "Close");
		}, Ui.Type("Renamed"), Ui.Answer("No"), Ui.Answer("Yes"));
		Menu(play, "mnuManageRecordings");
		Assert.Equal(new object[] { "Renamed" }, List(play).Items.Cast<object>());
		// Only the imported file remains, and a fresh recordings object reads back the renamed
		// entry, so the changes were written.
		Assert.Equal(new[] { "import me.wav" }, Directory.GetFiles(Res).Select(Path.GetFileName));
		ListBox saved = new ListBox();
		new recordings().fillList(saved, new string[10]);
		Assert.Equal(new object[] { "Renamed" }, saved.Items.Cast<object>());
		Ui.Close(play);
	}

	[Fact]
	public void DeviceDialogsListTheDevicesAndSaveTheChosenOne()
	{
		// Both settings start at -1, so neither dialog preselects a row on its first opening.
		settings.device = -1;
		settings.recdevice = -1;
		AddRecording("Calm words", "5555u", 1);
		frmPlay play = Open(0, "regular");
		object[] outputs = null, inputs = null;
		int selected = -2;
		Ui.OnDialogs(f => { ListBox l = Ui.Field<ListBox>(f, "lstDevices"); outputs = l.Items.Cast<object>().ToArray(); l.SelectedIndex = 1; Ui.Press(f, "OK"); });
		Menu(play, "mnuAudioDevice");
		Assert.Equal(new object[] { "Stand-in speakers", "Stand-in headphones" }, outputs);
		Assert.Equal(1, settings.device);
		// Reopening preselects the saved device 1; choosing 0 and pressing Cancel must leave
		// settings.device at 1.
		Ui.OnDialogs(f => { ListBox l = Ui.Field<ListBox>(f, "lstDevices"); selected = l.SelectedIndex; l.SelectedIndex = 0; Ui.Press(f, "Cancel"); });
		Menu(play, "mnuAudioDevice");
		Assert.Equal(1, selected);
		Assert.Equal(1, settings.device);
		Assert.True(TestRecordingPlaysFor(play, 1));

		Ui.OnDialogs(f => { ListBox l = Ui.Field<ListBox>(f, "lstDevices"); inputs = l.Items.Cast<object>().ToArray(); l.SelectedIndex = 0; Ui.Press(f, "OK"); });
		Menu(play, "mnuRecordingDevice");
		// The recording dialog lists the input devices, and OK stores index 0 in
		// settings.recdevice.
		Assert.Equal(new object[] { "Stand-in input" }, inputs);
		Assert.Equal(0, settings.recdevice);
		Ui.Close(play);
	}

	[Fact]
	public void ExportWindowOpensForTheSessionAndRefusesAnUnregisteredCopy()
	{
		AddRecording("Calm words", "5555u", 1);
		frmPlay play = Open(0, "regular");
		string description = null, length = null;
		bool listEnabled = false;
		var said = Ui.OnDialogs(f =>
		{
			description = Ui.Field<Label>(f, "lblDescription").Text;
			length = Ui.Field<Label>(f, "lblLength").Text;
			listEnabled = Ui.Field<ComboBox>(f, "cboRecordings").Enabled;
			Ui.Press(f, "Begin Export!");
			Ui.Press(f, "Close");
		}, Ui.Answer("OK"));
		Menu(play, "mnuExport");
		Assert.Equal("Beginner's Session ::ALPHA:: Binaural Tones, Modified Train Background.", description);
		Assert.Equal("00:35:00", length);
		Assert.True(listEnabled);
		// "Begin Export!" answers with the registration notice, and the session window stays
		// visible.
		Assert.Equal("This feature is only available in the registered version.", said[1]);
		Assert.True(play.Visible);
		Ui.Close(play);

		// With -1 as its first argument the export window is expected to show an empty
		// description.
		frmMixer unlisted = new frmMixer(-1, "regular", -1, 50);
		Ui.OnDialogs(f => { description = Ui.Field<Label>(f, "lblDescription").Text; Ui.Press(f, "Close"); });
		unlisted.ShowDialog();
		Assert.Equal("", description);

		play = Open(1, "special");
		Ui.OnDialogs(f => { listEnabled = Ui.Field<ComboBox>(f, "cboRecordings").Enabled; Ui.Press(f, "Close"); });
		Menu(play, "mnuExport");
		// For special session 1, the recordings list of the export window is expected to be
		// disabled.
		Assert.False(listEnabled);
		Ui.Close(play);
	}
}
