/*
 * Wraps the basswma encoder functions around one stored handle. PrepareEncoder must run first
 * because it opens the output file and keeps the handle that Write, SetTag, SetTags and Close all
 * pass back to the native calls. No native result is checked or returned.
 */
using System;
using System.Runtime.InteropServices;

namespace BASS_IO
{

    /// <summary>
    ///Summary Description for WMA
    ///</summary>
    public  class WMA
    {
        /// <summary>
        /// Stays IntPtr.Zero until PrepareEncoder runs. A second PrepareEncoder call overwrites it
        /// without closing the earlier handle.
        /// </summary>
        private IntPtr WMAhandle;

        // DLL Calls
        [DllImport("basswma.dll")]
        static extern IntPtr BASS_WMA_EncodeOpenFile(Int32 freq, Int32 flags, Int32 bitrate, string filename);

        [DllImport("basswma.dll")]
        static extern Int32 BASS_WMA_EncodeWrite(IntPtr handle, IntPtr buffer, Int32 length);

        [DllImport("basswma.dll")]
        static extern Int32 BASS_WMA_EncodeSetTag(IntPtr handle, string tag, string text);

        /// <summary>
        /// A second signature for the same native entry point, taking integers instead of strings.
        /// SetTags uses it.
        /// </summary>
        [DllImport("basswma.dll")]
        static extern Int32 BASS_WMA_EncodeSetTag(IntPtr handle, Int32 tag, Int32 text);

        [DllImport("basswma.dll")]
        static extern void BASS_WMA_EncodeClose(IntPtr handle);

        public WMA() { }

        public void PrepareEncoder(Int32 freq, Flags flags, Int32 bitrate, string filename)
        {
            WMAhandle = BASS_WMA_EncodeOpenFile(freq, (Int32)flags, bitrate, filename);
        }
        public void Write(IntPtr buffer, Int32 length)
        {
            BASS_WMA_EncodeWrite(WMAhandle, buffer, length);
        }
        public void SetTag(WMATags tag, string text)
        {
            // The enum member's name becomes the tag string, so WMATags.Author is sent as
            // "Author".
            BASS_WMA_EncodeSetTag(WMAhandle, tag.ToString(), text);
        }
        public void SetTags()
        {
            BASS_WMA_EncodeSetTag(WMAhandle, 0, 0);
        }
        public void Close()
        {
            BASS_WMA_EncodeClose(WMAhandle);
        }
    }
}
