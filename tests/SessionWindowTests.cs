/*
 * Drives the session window through its labels, sliders and menu as a user would, then reads back
 * its title, status text, combo box, open forms and saved settings. Each test first adds user
 * sessions or recordings to the program folder, then opens a window by index and kind through
 * Open. Timed steps are checked with Ui.WaitFor against a time limit, so a slow machine fails a
 * test instead of hanging it. Every test closes the windows it opened so later tests find no stray
 * forms.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using APP;
using Reprog;
using Xunit;

/// <summary>
/// The session window, driven through its own controls. A user session keeps the times short:
/// special time 0.05 minutes (3 s) and a loop of 0.05 minutes.
/// </summary>
public class SessionWindowTests : ProgramFolder
{
	[Fact]
	public void StartMindPlaysIntroSessionAndRecordingAndEndsByItself()
	{
		// The last argument is the loop in minutes, so the whole session lasts about three seconds
		// and has to end within the eight-second wait below.
		AddUserSession("Evening", 6, "0.05", "10|12", "0.05");
		AddRecording("Calm words", "5555u", 1);
		frmPlay play = Open(0, "user");
		Ui.Click(play, "lblStartMind");
		Assert.Equal("Recording Waiting...", Status(play));
		// the one-second intro, then the session with its elapsed time in the title
		Assert.True(Ui.WaitFor(() => Regex.IsMatch(play.Text, "^Programming Session - 00:00:0[1-9]$"), 5));
		Assert.True(Ui.WaitFor(() => Status(play) == "Recording Playing...", 5));
		Assert.StartsWith("Programming Session - 00:00:0", play.Text);
		// Once the session ends by itself, the title freezes on the elapsed time at which it
		// stopped.
		Assert.True(Ui.WaitFor(() => play.Text.StartsWith("Programming Session - Ended Session at 00:00:0"), 8));
		Assert.Equal("Recording Stopped", Status(play));
		Ui.Close(play);
	}

	[Fact]
	public void AlertPlaysOnceAtTheSpecialTime()
	{
		// A loop of 0.1 minutes lasts six seconds, so a stop within three seconds can only come
		// from the alert ending.
		AddUserSession("Evening", 8, "0.05", "10|12", "0.1");
		AddRecording("[Alert] Wake gently", "5556u", 1);
		frmPlay play = Open(0, "user");
		Ui.Click(play, "lblIntroRdo");
		Ui.Click(play, "lblStartMind");
		Assert.True(Ui.WaitFor(() => Status(play) == "Recording Playing...", 6));
		DateTime start = DateTime.Now;
		// its own length of one second, not the loop length of six
		Assert.True(Ui.WaitFor(() => Status(play) == "Recording Stopped", 4));
		// The window runs from 0.5 to 3 seconds, which leaves slack for timer and polling jitter
		// around the one-second alert.
		Assert.InRange((DateTime.Now - start).TotalSeconds, 0.5, 3);
		Assert.StartsWith("Programming Session - 00:00:0", play.Text);
		Ui.Close(play);
	}

	[Fact]
	public void AlphaSessionsPickTheBeginProgrammingAlertAndThetaSessionsARecording()
	{
		AddRecording("Calm words", "5555u", 1);
		AddRecording("[Alert] Begin Programming 2", "5556u", 1);
		AddRecording("[Alert] Wake gently", "5557u", 1);
		frmPlay alpha = Open(0, "regular");
		// The alert is the second recording added, so it is chosen by its title and not by its
		// place in the list.
		Assert.Equal("[Alert] Begin Programming 2", Ui.Field<ComboBox>(alpha, "cboRecordings").Text);
		Ui.Close(alpha);
		frmPlay theta = Open(3, "regular");
		// the list starts with an alert, which a theta session passes over
		Assert.StartsWith("[Alert]", Ui.Field<ComboBox>(theta, "cboRecordings").Items[0].ToString());
		Assert.Equal("Calm words", Ui.Field<ComboBox>(theta, "cboRecordings").Text);
		Ui.Close(theta);
	}

	[Fact]
	public void StartMindClickedAgainStopsTheSession()
	{
		AddUserSession("Evening", 6, "0.05", "10|12", "0.05");
		frmPlay play = Open(0, "user");
		Ui.Click(play, "lblIntroRdo");
		Ui.Click(play, "lblStartMind");
		Assert.True(Ui.WaitFor(() => Regex.IsMatch(play.Text, "^Programming Session - 00:00:0[1-9]$"), 4));
		// The last eight characters are the elapsed hh:mm:ss, for example "00:00:03".
		string elapsed = play.Text.Substring(play.Text.Length - 8);
		Ui.Click(play, "lblStartMind");
		Assert.Equal("Programming Session - Ended Session at " + elapsed, play.Text);
		// Pumping messages for 1.5 seconds shows the title no longer advances after the stop.
		Ui.Pump(1.5);
		Assert.Equal("Programming Session - Ended Session at " + elapsed, play.Text);
		Ui.Close(play);
	}

	[Fact]
	public void ScreenFlashingAlternatesDuringTheSessionAndClosesWithIt()
	{
		AddUserSession("Evening", 6, "0.05", "10|12", "0.05");
		frmPlay play = Open(0, "user");
		Ui.Click(play, "lblIntroRdo");
		Ui.Click(play, "lblScreenFlashing");
		Ui.Click(play, "lblStartMind");
		Form flash = Application.OpenForms.OfType<flasher>().Single();
		Assert.Equal(Screen.PrimaryScreen.Bounds, flash.Bounds);
		int changes = 0;
		System.Drawing.Color last = flash.BackColor;
		// The predicate always returns false, so WaitFor just samples for the full second and
		// counts each colour change.
		Ui.WaitFor(() => { if (flash.BackColor != last) { changes++; last = flash.BackColor; } return false; }, 1);
		// 10 Hz rising to 12 Hz: about twenty colour changes a second
		Assert.InRange(changes, 8, 26);
		Ui.Click(play, "lblStartMind");
		// A second click on lblStartMind must also close the flasher form.
		Assert.Empty(Application.OpenForms.OfType<flasher>());
		Ui.Close(play);
	}

	[Fact]
	public void ScreenFlashingIsRefusedForASessionWithoutHertz()
	{
		frmPlay play = Open(1, "special");
		Assert.StartsWith("Special Session Anti-Anxiety", Ui.Field<Label>(play, "lblDescription").Text);
		// The answers are queued before the click, and every dialog text is collected in said in
		// the order shown.
		var said = Ui.OnDialogs(Ui.Answer("OK"));
		Ui.Click(play, "lblScreenFlashing");
		Assert.Equal(new[] { "Screen flashing is disabled for this session" }, said);
		Ui.Click(play, "lblIntroRdo");
		Ui.Click(play, "lblStartMind");
		Assert.Empty(Application.OpenForms.OfType<flasher>());
		Ui.Close(play);
	}

	[Fact]
	public void TestRecordingAndNewRecordingAreRefusedInASpecialSession()
	{
		AddRecording("Calm words", "5555u", 2);
		frmPlay play = Open(1, "special");
		const string refusal = "This is a Special Session. Most Special Sessions have recordings disabled because they are unnecessary and may detract from the effectiveness of the session.";
		// One answer is queued for each of the two clicks that follow.
		var said = Ui.OnDialogs(Ui.Answer("OK"), Ui.Answer("OK"));
		Ui.Click(play, "lblTestRec");
		Ui.Click(play, "lblRecord");
		Assert.Equal(new[] { refusal, refusal }, said);
		Assert.Equal("Recording Stopped", Status(play));
		// The only file ending in "u" is the one added above, so the refused record button created
		// no new file.
		Assert.Equal(new[] { "5555u" }, Directory.GetFiles(Res).Select(Path.GetFileName).Where(f => f.EndsWith("u")));
		Ui.Close(play);
	}

	[Fact]
	public void VolumeSlidersSetTheVolumeAndAreSaved()
	{
		frmPlay play = Open(0, "regular");
		Ui.Click(play, "lblVol");
		Assert.True(Ui.Field<Panel>(play, "pnlVol").Visible);
		TrackBar master = Ui.Field<TrackBar>(play, "tkVolume");
		master.Value = 13;
		Ui.Raise(master, "OnScroll");
		// With the master slider at 13 the volume reads 65, five per step; the recording slider
		// below turns 23 into 46, two per step.
		Assert.Equal(65, new BASS_IO.BASS().MasterVolume);
		Ui.Raise(master, "OnMouseLeave");
		// The value is written to settings only on mouse leave, which also hides the panel.
		Assert.Equal(65, settings.volume);
		Assert.False(Ui.Field<Panel>(play, "pnlVol").Visible);

		Ui.Click(play, "lblVolumeRec");
		TrackBar rec = Ui.Field<TrackBar>(play, "tkVolumeRec");
		rec.Value = 23;
		Ui.Raise(rec, "OnScroll");
		Ui.Raise(rec, "OnMouseLeave");
		Assert.Equal(46, settings.recvolume);
		Ui.Close(play);
	}

	[Fact]
	public void DocumentationOpensTheViewerAtItsPage()
	{
		AddUserSession("Evening", 6, "0.05", "10|12", "0.05");
		string log = Path.Combine(Dir, "docu.log");
		// Each documentation request appends one line to the log, so the test waits up to 20
		// seconds for an exact line count.
		Func<int, bool> logged = lines => Ui.WaitFor(() => File.Exists(log) && File.ReadAllLines(log).Length == lines, 20);
		frmPlay play = Open(0, "regular");
		Ui.Field<MenuItem>(play, "mnuDocumentation").PerformClick();
		Assert.True(logged(1));
		Ui.Click(play, "lblDocu1");
		Assert.True(logged(2));
		Ui.Close(play);
		play = Open(0, "user");
		Ui.Click(play, "lblDocu2");
		Assert.True(logged(3));
		Ui.Close(play);
		Assert.Equal(new[] { "2", "88", "usersession.html" }, File.ReadAllLines(log));
	}
}
