/*
 * Forwards play, stop, balance and volume requests for stream handles to bass.dll, discarding each
 * native result.
 */
using System;
using System.Runtime.InteropServices;

namespace BASS_IO
{
    /// <summary>
    ///Summary Description for Play
    ///</summary>
    public  class play
    {
        [DllImport("bass.dll")]
        static extern int BASS_StreamPlay(IntPtr handle, bool flush, Int32 flags);
        public play()
        {

        }

        public void Play(IntPtr streamFile,bool flush,Flags flags)
        {
            BASS_StreamPlay(streamFile, flush, (int)flags);
        }

        [DllImport("bass.dll")]
        static extern int BASS_ChannelStop(IntPtr handle);
        public void Stop(IntPtr stream)
        {
            BASS_ChannelStop(stream);
        }

        [DllImport("bass.dll")]
        static extern bool BASS_ChannelSetAttributes(IntPtr handle, Int32 freq, Int32 volume, Int32 pan);
        public void SetBalance(IntPtr stream,Int32 pan)
        {
            // SetBalance and SetVolume both use this one native call. Each fills its own slot and
            // passes fixed values in the other slots.
            BASS_ChannelSetAttributes(stream, -1, -1, pan);
        }

        public void SetVolume(IntPtr stream,Int32 vol)
        {
            BASS_ChannelSetAttributes(stream,-1,vol,-101);
        }

    }
}
