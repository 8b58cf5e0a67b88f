/* Stand-in for mixwrite.dll (libmixwrite.so): mixes decoded streams of libbass.so into a
 * 44100 Hz 16-bit stereo WAV through libsndfile, one block per MixWrite_Process call. */
#include <math.h>
#include <stdlib.h>
#include <string.h>
#include <sndfile.h>
#include "bass.h"

#define RATE 44100
#define BLOCK 25000 /* frames: 100000 bytes a block */

typedef struct {
	void *channel;
	float volume, start, duration, panmod, panmodspeed, fadelength;
} MIXWRITECHAN;

typedef struct {
	float *data;
	int64_t frames, first, span; /* decoded length, first output frame, frames placed */
	int loop;
	MIXWRITECHAN c;
} placed;

static SNDFILE *out;
static placed *chans;
static int nchans;
static int64_t total, written;

int MixWrite_Init(const char *filename, MIXWRITECHAN *channels, int count)
{
	out = stub_create(filename, RATE);
	if (!out)
		return 0;
	sf_command(out, SFC_SET_CLIPPING, NULL, SF_TRUE);
	chans = calloc(count + 1, sizeof *chans);
	nchans = total = written = 0;
	for (int i = 0; i < count; i++) {
		stub_stream *s = stub_get(channels[i].channel);
		if (!s)
			continue;
		placed *p = &chans[nchans++];
		p->c = channels[i];
		p->data = stub_decode(s, RATE, 2, &p->frames);
		p->loop = (s->flags & STUB_LOOP) != 0;
		p->first = (int64_t)(p->c.start * RATE);
		p->span = p->c.duration > 0 ? (int64_t)(p->c.duration * RATE) : p->frames;
		if (!p->loop && p->span > p->frames)
			p->span = p->frames;
		if (p->first + p->span > total)
			total = p->first + p->span;
	}
	return 1;
}

static float gain(placed *p, int64_t k)
{
	float g = p->c.volume;
	double t = (double)k / RATE, fade = p->c.fadelength, left = (double)(p->span - k) / RATE;
	if (fade > 0 && t < fade)
		g *= t / fade;
	if (fade > 0 && left < fade)
		g *= left / fade;
	return g;
}

int MixWrite_Process(void)
{
	if (!out || written >= total)
		return 0;
	int n = total - written < BLOCK ? (int)(total - written) : BLOCK;
	float *mix = calloc(n * 2, sizeof *mix);
	for (int c = 0; c < nchans; c++) {
		placed *p = &chans[c];
		for (int i = 0; i < n; i++) {
			int64_t k = written + i - p->first; /* frame within the placed span */
			if (k < 0 || k >= p->span || p->frames == 0)
				continue;
			int64_t j = k % p->frames;
			double t = (double)k / RATE;
			float g = gain(p, k);
			float pan = p->c.panmod * sin(2 * M_PI * p->c.panmodspeed * t);
			mix[2 * i] += p->data[2 * j] * g * (pan > 0 ? 1 - pan : 1);
			mix[2 * i + 1] += p->data[2 * j + 1] * g * (pan < 0 ? 1 + pan : 1);
		}
	}
	sf_writef_float(out, mix, n);
	free(mix);
	written += n;
	return n * 4;
}

void MixWrite_Close(void)
{
	if (out)
		sf_close(out);
	out = NULL;
	for (int c = 0; c < nchans; c++)
		free(chans[c].data);
	free(chans);
	chans = NULL;
	nchans = 0;
}
