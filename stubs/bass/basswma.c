/* Stand-in for basswma.dll (libbasswma.so). There is no WMA codec here: the encoder writes
 * 16-bit stereo PCM WAV through libsndfile, and the WMA loader opens whatever libsndfile
 * reads, into the stream table of libbass.so. */
#include <string.h>
#include <sndfile.h>
#include "bass.h"

void *BASS_WMA_StreamCreateFile(int mem, const char *file, int offset, int length, int flags)
{
	return stub_open(file, flags);
}

void *BASS_WMA_EncodeOpenFile(int freq, int flags, int bitrate, const char *filename)
{
	return stub_create(filename, freq);
}

int BASS_WMA_EncodeWrite(void *handle, const void *buffer, int length)
{
	return handle && sf_write_raw(handle, buffer, length) == length;
}

int BASS_WMA_EncodeSetTag(void *handle, const char *tag, const char *text)
{
	if (!handle)
		return 0;
	if (!tag && !text) /* the end of the tags */
		return 1;
	return tag && text && strcmp(tag, "Author") == 0 && sf_set_string(handle, SF_STR_ARTIST, text) == 0;
}

void BASS_WMA_EncodeClose(void *handle)
{
	if (handle)
		sf_close(handle);
}
