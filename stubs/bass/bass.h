/* Stand-in for the audio library behind BASS_IO (bass.dll, basswma.dll, mixwrite.dll).
 * One table of stream handles, kept in libbass.so and shared by libbasswma.so and
 * libmixwrite.so. Decoding and writing go through libsndfile; the sound card is a stand-in. */
#ifndef BASS_STUB_H
#define BASS_STUB_H
#include <stdint.h>

#define STUB_LOOP 4

typedef struct {
	char *path;
	int64_t frames;
	int rate, channels, flags;
	int playing, loop;
	double base, t0; /* seconds covered before t0, clock start */
} stub_stream;

/* the program joins paths with backslashes: a copy with forward slashes, for libsndfile */
char *stub_path(const char *file);
void *stub_open(const char *file, int flags);
/* a 16-bit stereo PCM WAV file opened for writing (an SNDFILE *), or NULL */
void *stub_create(const char *file, int rate);
stub_stream *stub_get(void *handle);
/* whole file as interleaved float frames at 'rate' with 'channels' channels; *frames gets the count */
float *stub_decode(stub_stream *s, int rate, int channels, int64_t *frames);

#endif
