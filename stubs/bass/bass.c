/* Stand-in for bass.dll (libbass.so): the calls BASS_IO makes into the audio library.
 * Files are read with libsndfile. There is no sound card: playing a stream starts a clock
 * that gives its position, and the recording input delivers the WAV file named by the
 * environment variable BASS_STUB_INPUT in real time, or silence when it is not set. */
#include <math.h>
#include <pthread.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>
#include <unistd.h>
#include <sndfile.h>
#include "bass.h"

static stub_stream **streams;
static int nstreams;
static int master_volume = 100;
static const char *devices[] = { "Stand-in speakers", "Stand-in headphones", NULL };
static const char *record_devices[] = { "Stand-in input", NULL };

static double now(void)
{
	struct timespec ts;
	clock_gettime(CLOCK_MONOTONIC, &ts);
	return ts.tv_sec + ts.tv_nsec / 1e9;
}

char *stub_path(const char *file)
{
	char *path = strdup(file);
	for (char *c = path; *c; c++)
		if (*c == '\\')
			*c = '/';
	return path;
}

void *stub_open(const char *file, int flags)
{
	SF_INFO info;
	memset(&info, 0, sizeof info);
	char *path = file ? stub_path(file) : NULL;
	SNDFILE *sf = path ? sf_open(path, SFM_READ, &info) : NULL;
	if (!sf) {
		free(path);
		return NULL;
	}
	sf_close(sf);
	stub_stream *s = calloc(1, sizeof *s);
	s->path = path;
	s->frames = info.frames;
	s->rate = info.samplerate;
	s->channels = info.channels;
	s->flags = flags;
	streams = realloc(streams, (nstreams + 1) * sizeof *streams);
	streams[nstreams++] = s;
	return (void *)(intptr_t)nstreams;
}

void *stub_create(const char *file, int rate)
{
	SF_INFO info;
	memset(&info, 0, sizeof info);
	info.samplerate = rate;
	info.channels = 2;
	info.format = SF_FORMAT_WAV | SF_FORMAT_PCM_16;
	char *path = stub_path(file);
	SNDFILE *sf = sf_open(path, SFM_WRITE, &info);
	free(path);
	return sf;
}

stub_stream *stub_get(void *handle)
{
	intptr_t h = (intptr_t)handle;
	return h > 0 && h <= nstreams ? streams[h - 1] : NULL;
}

float *stub_decode(stub_stream *s, int rate, int channels, int64_t *frames)
{
	SF_INFO info;
	memset(&info, 0, sizeof info);
	SNDFILE *sf = sf_open(s->path, SFM_READ, &info);
	if (!sf) {
		*frames = 0;
		return NULL;
	}
	float *in = malloc((info.frames * info.channels + 1) * sizeof *in);
	sf_count_t got = sf_readf_float(sf, in, info.frames);
	sf_close(sf);
	*frames = (int64_t)((double)got * rate / info.samplerate);
	float *out = malloc((*frames * channels + 1) * sizeof *out);
	for (int64_t i = 0; i < *frames; i++) {
		int64_t j = (int64_t)((double)i * info.samplerate / rate);
		for (int c = 0; c < channels; c++)
			out[i * channels + c] = in[j * info.channels + (c < info.channels ? c : info.channels - 1)];
	}
	free(in);
	return out;
}

static int64_t bytes_per_second(stub_stream *s)
{
	return (int64_t)s->rate * s->channels * 2;
}

static double position(stub_stream *s)
{
	double length = (double)s->frames / s->rate;
	double pos = s->base + (s->playing ? now() - s->t0 : 0);
	if (s->loop && length > 0)
		return fmod(pos, length);
	return pos < length ? pos : length;
}

int BASS_Init(int device, int freq, int flags, void *win) { return 1; }
int BASS_Start(void) { return 1; }
void BASS_Free(void) {}

const char *BASS_GetDeviceDescription(int device)
{
	return device >= 0 && device < 2 ? devices[device] : NULL;
}

const char *BASS_RecordGetDeviceDescription(int device)
{
	return device == 0 ? record_devices[0] : NULL;
}

int BASS_SetVolume(int volume)
{
	master_volume = volume;
	return 1;
}

int BASS_GetVolume(void) { return master_volume; }

void BASS_SetGlobalVolumes(int musvol, int samvol, int strvol) {}

void *BASS_StreamCreateFile(int mem, const char *file, int offset, int length, int flags)
{
	return stub_open(file, flags);
}

int64_t BASS_StreamGetLength(void *handle)
{
	stub_stream *s = stub_get(handle);
	return s ? s->frames * s->channels * 2 : -1;
}

float BASS_ChannelBytes2Seconds(void *handle, int64_t pos)
{
	stub_stream *s = stub_get(handle);
	return s && pos > 0 ? (float)((double)pos / bytes_per_second(s)) : 0;
}

int64_t BASS_ChannelGetPosition(void *handle)
{
	stub_stream *s = stub_get(handle);
	if (!s)
		return -1;
	return (int64_t)(position(s) * s->rate) * s->channels * 2;
}

int BASS_StreamPlay(void *handle, int flush, int flags)
{
	stub_stream *s = stub_get(handle);
	if (!s)
		return 0;
	s->base = flush ? 0 : position(s);
	s->loop = ((flags | s->flags) & STUB_LOOP) != 0;
	s->t0 = now();
	s->playing = 1;
	return 1;
}

int BASS_ChannelStop(void *handle)
{
	stub_stream *s = stub_get(handle);
	if (!s)
		return 0;
	s->base = position(s);
	s->playing = 0;
	return 1;
}

int BASS_ChannelSetAttributes(void *handle, int freq, int volume, int pan)
{
	return stub_get(handle) != NULL;
}

/* recording: a thread hands 100 ms blocks of 16-bit stereo to the callback until it answers 0 */
typedef int (*record_proc)(void *buffer, int length, int user);
static pthread_t record_thread;
static int recording;
static volatile int record_freeing;
static record_proc record_callback;
static int record_rate, record_user;

static void *record_loop(void *arg)
{
	int block = record_rate / 10;
	short *buf = calloc(block * 2, sizeof *buf);
	SF_INFO info;
	memset(&info, 0, sizeof info);
	const char *name = getenv("BASS_STUB_INPUT");
	SNDFILE *sf = name && *name ? sf_open(name, SFM_READ, &info) : NULL;
	short *in = sf ? malloc(info.frames * info.channels * sizeof *in + 2) : NULL;
	sf_count_t total = sf ? sf_readf_short(sf, in, info.frames) : 0;
	if (sf)
		sf_close(sf);
	int from_file = in != NULL; /* else silence */
	int64_t done = 0; /* frames delivered */
	for (;;) {
		usleep(100000);
		if (record_freeing) /* freed: no block comes after that, as from a device */
			break;
		int n = block;
		if (from_file) {
			for (n = 0; n < block; n++) {
				int64_t j = (int64_t)((double)(done + n) * info.samplerate / record_rate);
				if (j >= total)
					break;
				buf[2 * n] = in[j * info.channels];
				buf[2 * n + 1] = in[j * info.channels + (info.channels > 1)];
			}
		}
		done += n;
		if (record_callback(buf, n * 4, record_user) == 0)
			break;
	}
	free(in);
	free(buf);
	return NULL;
}

static int record_init, last_error;

int BASS_ErrorGetCode(void) { return last_error; }

/* the one input device is -1 (the default) or 0; it stays initialised until freed */
int BASS_RecordInit(int device)
{
	last_error = device < -1 || device > 0 ? 23 /* BASS_ERROR_DEVICE */ : record_init ? 14 /* BASS_ERROR_ALREADY */ : 0;
	record_init |= last_error == 0;
	return last_error == 0;
}

int BASS_RecordSetInput(int input, int setting) { return 1; }

static void record_join(void)
{
	if (!recording)
		return;
	record_freeing = 1;
	pthread_join(record_thread, NULL);
	recording = 0;
}

void BASS_RecordFree(void)
{
	record_join();
	record_init = 0;
}

void BASS_RecordStart(int freq, int flags, record_proc proc, int user)
{
	record_join();
	record_callback = proc;
	record_rate = freq > 0 ? freq : 44100;
	record_user = user;
	record_freeing = 0;
	recording = pthread_create(&record_thread, NULL, record_loop, NULL) == 0;
}
