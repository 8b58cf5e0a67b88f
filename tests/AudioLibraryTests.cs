using System;
using System.IO;
using System.Linq;
using System.Threading;
using BASS_IO;
using Xunit;

/// <summary>BASS_IO's calls over the audio stand-ins.</summary>
public class AudioLibraryTests : ProgramFolder
{
	private BASS bass = new BASS();

	[Fact]
	public void DeviceListsEndAtTheFirstNull()
	{
		string[] devices = bass.GetDevices();
		Assert.Equal(100, devices.Length);
		Assert.Equal(new[] { "Stand-in speakers", "Stand-in headphones" }, devices.TakeWhile(d => d != null));
		Assert.All(devices.Skip(2), d => Assert.Null(d));
		Assert.Equal(new[] { "Stand-in input" }, bass.GetRecordDevices().TakeWhile(d => d != null));
	}

	[Fact]
	public void StreamIsMeasuredPlayedAndPositioned()
	{
		Wav.Write(Path.Combine(Res, "1234"), 2, 0.3);
		Wav.Write(Path.Combine(Res, "mono.wav"), 1, 0.3, 1);
		IntPtr stream = bass.LoadStream(Dir + "\\res\\1234");
		Assert.Equal(2 * 44100 * 4, bass.GetLengthInBytes(stream));
		Assert.Equal(2f, bass.GetLength(stream), 3);
		IntPtr mono = bass.LoadStream(Dir + "\\res\\mono.wav");
		Assert.Equal(44100 * 2, bass.GetLengthInBytes(mono));
		Assert.Equal(1f, bass.GetLength(mono), 3);
		Assert.Equal(IntPtr.Zero, bass.LoadStream(Dir + "\\res\\missing"));

		play player = new play();
		player.Play(stream, true, Flags.Default);
		Thread.Sleep(500);
		player.Stop(stream);
		float stopped = bass.GetPosition(stream);
		Assert.InRange(stopped, 0.4f, 1f);
		Thread.Sleep(300);
		Assert.Equal(stopped, bass.GetPosition(stream));

		// played again from the start, looped: it wraps at its end; once: it ends there
		player.Play(mono, true, Flags.Loop);
		player.Play(stream, true, Flags.Default);
		Thread.Sleep(1300);
		Assert.InRange(bass.GetPosition(mono), 0.2f, 0.8f);
		Assert.InRange(bass.GetPosition(stream), 1.2f, 1.9f);
		Thread.Sleep(1000);
		Assert.Equal(2f, bass.GetPosition(stream), 3);
	}

	[Fact]
	public void RecordingWritesTheInputOrSilence()
	{
		string input = Path.Combine(Dir, "voice.wav");
		Wav.Write(input, 0.8, 0.5, 1, 300);
		Environment.SetEnvironmentVariable("BASS_STUB_INPUT", input);
		record recorder = new record();
		Assert.True(recorder.Init(0, Dir + "\\res\\4321u"));
		recorder.RecordStart(44100, 0, 0);
		Thread.Sleep(1300);
		recorder.stop();
		recorder.Free();
		IntPtr stream = bass.LoadStream(Dir + "\\res\\4321u");
		Assert.Equal(0.8f, bass.GetLength(stream), 3);
		int rate, channels;
		short[] voice = Wav.Read(input, out rate, out channels);
		short[] recorded = Wav.Read(Path.Combine(Res, "4321u"), out rate, out channels);
		Assert.Equal(2, channels);
		Assert.Equal(voice, recorded.Where((s, i) => i % 2 == 1));

		Environment.SetEnvironmentVariable("BASS_STUB_INPUT", null);
		recorder = new record();
		recorder.Init(0, Dir + "\\res\\4322u");
		recorder.RecordStart(44100, 0, 0);
		Thread.Sleep(600);
		recorder.stop();
		recorder.Free();
		Assert.InRange(bass.GetLength(bass.LoadStream(Dir + "\\res\\4322u")), 0.4f, 0.8f);
		Assert.All(Wav.Read(Path.Combine(Res, "4322u"), out rate, out channels), s => Assert.Equal(0, s));
	}

	private static short[] Mix(params Action<mixwrite>[] channels)
	{
		mixwrite mix = new mixwrite();
		mix.NumberOfChannels = channels.Length;
		foreach (Action<mixwrite> add in channels)
			add(mix);
		string output = Path.Combine(Res, "mix.wav");
		Assert.True(mix.Init(output));
		int block, total = 0;
		while ((block = mix.Process()) == 100000)
			total += block;
		Assert.Equal(0, mix.Process());
		mix.Close();
		int rate, count;
		short[] samples = Wav.Read(output, out rate, out count);
		Assert.Equal(new[] { 44100, 2, total + block }, new[] { rate, count, samples.Length * 2 });
		return samples;
	}

	private static short At(short[] samples, double seconds, int channel)
	{
		return samples[(int)(seconds * 44100) * 2 + channel];
	}

	[Fact]
	public void MixwritePlacesLoopsFadesAndPansTheChannels()
	{
		Wav.Write(Path.Combine(Res, "1000"), 1, 0.5, 2, 0);
		Wav.Write(Path.Combine(Res, "2000"), 0.25, 0.4, 2, 0);
		IntPtr once = bass.LoadStream(Dir + "\\res\\1000", Flags.DecodeProgressive);
		IntPtr looped = bass.LoadStream(Dir + "\\res\\2000", Flags.Loop | Flags.DecodeProgressive);
		short[] placed = Mix(m => m.AddChannel(once, 1, 0, 0, 0, 0, 0), m => m.AddChannel(looped, 0.5f, 1, 1, 0, 0, 0));
		Assert.Equal(2 * 44100 * 2, placed.Length);
		Assert.InRange(At(placed, 0.5, 0), 16380, 16386);
		Assert.InRange(At(placed, 1.1, 1), 6550, 6556);
		Assert.InRange(At(placed, 1.99, 0), 6550, 6556);

		// over two seconds: faded in and out over 0.5 s, panned to the left and right once a
		// second by 0.8 (at 1 s fully right: left keeps 0.2)
		IntPtr steady = bass.LoadStream(Dir + "\\res\\1000", Flags.Loop | Flags.DecodeProgressive);
		short[] shaped = Mix(m => m.AddChannel(steady, 1, 0, 2, 0.8f, 0.25f, 0.5f));
		Assert.InRange(At(shaped, 0.1, 1), 3270, 3283);
		Assert.InRange(At(shaped, 1, 1), 16380, 16386);
		Assert.InRange(At(shaped, 1, 0), 3270, 3283);
		Assert.InRange(At(shaped, 1.9, 1), 3270, 3283);
	}
}
