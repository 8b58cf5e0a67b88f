/*
 * Calls the APP library without any window: the questionnaire, user sessions from import to
 * delete, the download count, a list entry's size check, list files that fail to parse, the common
 * helpers and the order of recordings. All files are created under the Dir and Res paths inherited
 * from ProgramFolder.
 */
using System;
using System.IO;
using System.Linq;
using APP;
using Xunit;

/// <summary>The APP library's calls: questionnaire, user sessions, settings and helpers.</summary>
public class AppLibraryTests : ProgramFolder
{
	[Fact]
	public void QuestionnaireReadsQuestionsAndScoresTheAnswers()
	{
		nlptest test = new nlptest();
		Assert.Equal("When you remember a good day, what comes back first?", test.GetQuestionText(1));
		Assert.Equal(new[] { "The places and faces you saw", "The voices and sounds you heard", "How you felt and what you did" }, test.GetAnswers(1));
		test.answerQuestion(1, 1);
		test.answerQuestion(2, 3);
		test.answerQuestion(3, 3);
		Assert.Equal(3, test.GetAnswer(2));
		// Answers 1, 3 and 3 give one of three answers for the first kind and two of three for the
		// third, hence 33.3, 0 and 66.7.
		Assert.Equal(new[] { 33.3f, 0f, 66.7f }, test.GetScores(3));
		Assert.False(test.IsEnd(3));
		Assert.True(test.IsEnd(4));
	}

	[Fact]
	public void UserSessionsAreImportedListedUpdatedAndDeleted()
	{
		string source = Path.Combine(Dir, "my session.wav");
		Wav.Write(source, 1, 0.2);
		usersessions us = new usersessions();
		us.import(source, "Morning", "00:20:00", "5", "ALPHA", "10|12", "3");
		string copy = Path.Combine(Res, "my session.wav");
		Assert.True(File.Exists(copy));
		Assert.True(us.checkname("Morning"));
		Assert.False(us.checkname("Noon"));

		listaccess la = new listaccess("user");
		// Apart from the imported fields, a user row is expected to report "user.wma", true and
		// "usersession.html". "5" comes back as 300 and "3" as 180, sixty times each, and "10|12"
		// comes back as the hertz pair 10 and 12.
		Assert.Equal(new object[] { "Morning", "00:20:00", "my session.wav", 300m, "ALPHA", "user.wma", 10f, 12f, 180m, true, "usersession.html" },
			new object[] { la.GetDescription(0), la.GetLength(0), la.GetFilename(0), la.GetSpecialTime(0), la.GetType(0), la.GetIntroFilename(0),
				la.GetBeginningHertz(0), la.GetEndingHertz(0), la.GetLoopLength(0), la.GetUser(0), la.GetDocumentationLink(0) });

		us.update("Morning", "Dawn", "00:25:00", "6", "THETA", "8|6", "4");
		la = new listaccess("user");
		Assert.Equal(new object[] { "Dawn", "00:25:00", "my session.wav", 360m, "THETA", 8f, 6f, 240m },
			new object[] { la.GetDescription(0), la.GetLength(0), la.GetFilename(0), la.GetSpecialTime(0), la.GetType(0), la.GetBeginningHertz(0), la.GetEndingHertz(0), la.GetLoopLength(0) });

		var said = Ui.OnDialogs(Ui.Answer("No"));
		// Answered No, delete returns false after one confirmation question and keeps the copy;
		// answered Yes, it removes the copy and the list becomes empty.
		Assert.False(us.delete(null, "Dawn", 0));
		Assert.Equal("Are you sure you want to delete this recording?", said.Single());
		Assert.True(File.Exists(copy));
		Ui.OnDialogs(Ui.Answer("Yes"));
		Assert.True(us.delete(null, "Dawn", 0));
		Assert.False(File.Exists(copy));
		Assert.Equal(0, new usersessions().getList().GetLength(0));
	}

	private static void Download(string name, long size)
	{
		using (FileStream f = File.Create(Path.Combine(Res, name)))
			f.SetLength(size);
	}

	[Fact]
	public void DownloadNumberCountsOnlyLargeFourCharacterFiles()
	{
		Download("6467", 8001000);
		Download("7852", 9000000);
		Download("2585", 8000999);
		Download("31.8", 9000000);
		Download("31580", 9000000);
		// The count of 2 comes from "6467" and "7852". "2585" is one byte under the size of
		// "6467", "31580" has five characters, and "31.8" is left out despite its size.
		Assert.Equal(2, common.GetDownloadNumber());
	}

	[Fact]
	public void FortyMinuteDownloadOfNightSoundsPassesTheSizeCheck()
	{
		listaccess regular = new listaccess("regular");
		Download(regular.GetFilename(12), 16407 * 1000);
		Assert.True(regular.CheckFileKBs(Res + Path.DirectorySeparatorChar, 12));
	}

	[Fact]
	public void ListFilesThatCannotBeReadAreKept()
	{
		string recordingsFile = Path.Combine(Dir, "recordings.xml"), sessionsFile = Path.Combine(Dir, "usersessions.xml");
		File.WriteAllText(recordingsFile, "<RecordingsDS><recording><name>Calm words</name>");
		File.WriteAllText(sessionsFile, "<SessionsDS><session><name>Morning</name>");
		Ui.OnDialogs(Ui.Answer("OK"), Ui.Answer("OK"));
		// Neither constructor may get past the truncated XML, and neither may rewrite the file it
		// could not read.
		Assert.Throws<System.Xml.XmlException>(() => new recordings());
		Assert.Throws<System.Xml.XmlException>(() => new usersessions());
		Assert.Equal("<RecordingsDS><recording><name>Calm words</name>", File.ReadAllText(recordingsFile));
		Assert.Equal("<SessionsDS><session><name>Morning</name>", File.ReadAllText(sessionsFile));
	}

	[Fact]
	public void CommonHelpersFollowTheirRules()
	{
		Assert.True(common.isNumeric("12.5"));
		Assert.False(common.isNumeric("-3"));
		Assert.False(common.isNumeric(" "));
		Assert.True(common.isPositiveInt("12"));
		// isPositiveInt is stricter than isNumeric: it also refuses a leading zero, a fraction and
		// empty text.
		Assert.False(common.isPositiveInt("007"));
		Assert.False(common.isPositiveInt("1.5"));
		Assert.False(common.isPositiveInt(""));
		Assert.Equal("Beginn...", common.CutText("Beginner's Session", 6));

		string log = Path.Combine(Dir, "err.log");
		File.Delete(log);
		common.logError(new Exception("no device"), "Playing");
		common.logError("second entry");
		string text = File.ReadAllText(log);
		// An exception entry starts with the context line and the message, followed by a
		// "Location: " line; a string entry is written as a line of its own.
		Assert.StartsWith("Playing" + Environment.NewLine + "no device" + Environment.NewLine + "Location: ", text);
		Assert.EndsWith("second entry" + Environment.NewLine, text);
	}

	[Fact]
	public void RecordingFilesComeInTheOrderOfTheirNames()
	{
		AddRecording("Zebra", "1111u", 0.1);
		AddRecording("Apple", "2222u", 0.1);
		string[] files = new string[3];
		new recordings().fillList(files);
		// fillList with only an array orders by name, so the file of "Apple", "2222u", comes first
		// and the unused slot stays null.
		Assert.Equal(new[] { "2222u", "1111u", null }, files);
	}
}
