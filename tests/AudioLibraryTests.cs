/*
 * Drives BASS_IO directly. It measures a stream's length, mixes decode streams through mixwrite
 * into a 44.1 kHz stereo WAV, and records input to a file at a chosen rate.
 */
using System;
using System.IO;
using System.Threading;
using BASS_IO;
using Xunit;

/// <summary>BASS_IO's calls over the audio stand-ins.</summary>
public class AudioLibraryTests : ProgramFolder
{
	private BASS bass = new BASS();

	private static short[] Mix(params Action<mixwrite>[] channels)
	{
		mixwrite mix = new mixwrite();
		mix.NumberOfChannels = channels.Length;
		foreach (Action<mixwrite> add in channels)
			add(mix);
		string output = Path.Combine(Res, "mix.wav");
		Assert.True(mix.Init(output));
		int block, total = 0;
		// Process returns 100000 for each full block and less for the last one, after which it
		// must return 0. The summed bytes are checked against the file's samples times two bytes.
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
		// Samples are interleaved stereo, so the frame index is doubled and the channel added: 0.5
		// s on channel 0 gives 22050 × 2 = 44100.
		return samples[(int)(seconds * 44100) * 2 + channel];
	}

	[Fact]
	public void StreamIsMeasuredAndMixwritePlacesALoopedRecordingAtItsTime()
	{
		Wav.Write(Path.Combine(Res, "1000"), 1, 0.5, 0);
		Wav.Write(Path.Combine(Res, "2000"), 0.25, 0.4, 0);
		Assert.Equal(1f, bass.GetLength(bass.LoadStream(Dir + "\\res\\1000")), 3);
		IntPtr once = bass.LoadStream(Dir + "\\res\\1000", Flags.Decode);
		IntPtr looped = bass.LoadStream(Dir + "\\res\\2000", Flags.Loop | Flags.Decode);
		short[] placed = Mix(m => m.AddChannel(once, 1, 0, 0, 0, 0, 0), m => m.AddChannel(looped, 0.5f, 1, 1, 0, 0, 0));
		// Two seconds of stereo at 44100 Hz means 2 × 44100 × 2 samples.
		Assert.Equal(2 * 44100 * 2, placed.Length);
		Assert.InRange(At(placed, 0.5, 0), 16380, 16386);
		Assert.InRange(At(placed, 1.1, 1), 6550, 6556);
		Assert.InRange(At(placed, 1.99, 0), 6550, 6556);
	}

	[Fact]
	public void RecordingAtItsOwnRateIsFinishedWhenFreedRightAfterStop()
	{
		string input = Path.Combine(Dir, "input.wav"), file = Path.Combine(Res, "1234u");
		Wav.Write(input, 0.5, 0.5);
		Environment.SetEnvironmentVariable("BASS_STUB_INPUT", input);
		record recorder = new record();
		// Init with device 3 is expected to fail and with -1 to succeed.
		Assert.False(recorder.Init(3, file));
		Assert.True(recorder.Init(-1, file));
		recorder.RecordStart(22050, 0, 0);
		Thread.Sleep(900);
		recorder.stop();
		// Free follows stop with no wait, yet the file must already hold the full recording.
		recorder.Free();
		int rate, channels;
		// half a second of two channels at 22050 Hz
		Assert.Equal(11025 * 2, Wav.Read(file, out rate, out channels).Length);
		Assert.Equal(22050, rate);
	}
}
