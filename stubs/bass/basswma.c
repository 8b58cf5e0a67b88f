/* Stand-in for basswma.dll (libbasswma.so). There is no WMA codec here: the encoder writes
 * 16-bit (or 8-bit) PCM WAV through libsndfile, and the WMA loader opens whatever libsndfile
 * reads, into the stream table of libbass.so. */
#include <stdlib.h>
#include <string.h>
#include <sndfile.h>
#include "bass.h"

void *BASS_WMA_StreamCreateFile(int mem, const char *file, int offset, int length, int flags)
{
	return stub_open(file, flags);
}

void *BASS_WMA_EncodeOpenFile(int freq, int flags, int bitrate, const char *filename)
{
	SF_INFO info;
	memset(&info, 0, sizeof info);
	info.samplerate = freq;
	info.channels = (flags & 2) ? 1 : 2;
	info.format = SF_FORMAT_WAV | ((flags & 1) ? SF_FORMAT_PCM_U8 : SF_FORMAT_PCM_16);
	char *path = stub_path(filename);
	SNDFILE *sf = sf_open(path, SFM_WRITE, &info);
	free(path);
	return sf;
}

int BASS_WMA_EncodeWrite(void *handle, const void *buffer, int length)
{
	return handle && sf_write_raw(handle, buffer, length) == length;
}

int BASS_WMA_EncodeSetTag(void *handle, const char *tag, const char *text)
{
	static const char *names[] = { "Title", "Author", "Description", "Copyright", "Album", "Genre", "Year" };
	static const int kinds[] = { SF_STR_TITLE, SF_STR_ARTIST, SF_STR_COMMENT, SF_STR_COPYRIGHT,
		SF_STR_ALBUM, SF_STR_GENRE, SF_STR_DATE };
	if (!handle)
		return 0;
	if (!tag && !text) /* the end of the tags */
		return 1;
	for (int i = 0; i < 7; i++)
		if (tag && text && strcmp(tag, names[i]) == 0)
			return sf_set_string(handle, kinds[i], text) == 0;
	return 0;
}

void BASS_WMA_EncodeClose(void *handle)
{
	if (handle)
		sf_close(handle);
}
