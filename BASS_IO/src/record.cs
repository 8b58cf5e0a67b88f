using System;
using System.Runtime.InteropServices;

namespace BASS_IO
{

    public delegate int RecordCallBack(IntPtr buffer, Int32 length, Int32 user);

    /// <summary>
    ///Summary Description for Record
    ///</summary>
    public  class record
    {
        [DllImport("bass.dll")]
        static extern bool BASS_RecordInit(Int32 device);

        [DllImport("bass.dll")]
        static extern bool BASS_RecordSetInput(Int32 input, Int32 setting);

        [DllImport("bass.dll")]
        static extern void BASS_RecordFree();

        // BASS function to stop recording
        [DllImport("bass.dll")]
        static extern void BASS_ChannelStop(IntPtr handle);

        // BASS function to get an error code
        [DllImport("bass.dll")]
        static extern Int32 BASS_ErrorGetCode();

        // BASS function to start recording
        [DllImport("bass.dll")]
        unsafe static extern void BASS_RecordStart(Int32 freq, Int32 flags, RecordCallBack proc, Int32 user);
        public record() { }

        private WMA enc;
        /// <summary>
        /// Holds the delegate in a field so the garbage collector keeps it alive while the native
        /// recorder still calls it.
        /// </summary>
        private RecordCallBack RCB;
        private bool blnIsClosed = false;
        private string strFilename;
        /// <summary>
        /// The try/catch turns managed exceptions into false, and so does a device that cannot be
        /// initialised; one already initialised by an earlier recorder is used as it is. The input
        /// and encoder results are not checked. The encoder is opened at 44100 Hz with a bitrate
        /// of 48000.
        /// </summary>
        public bool Init(Int32 device, string filename)
        {
            try
            {
            // 14 is BASS_ERROR_ALREADY
            if (BASS_RecordInit(device) == false && BASS_ErrorGetCode() != 14)
                return false;
            BASS_RecordSetInput(device, 101);
            strFilename = filename;
            enc = new WMA();
            enc.PrepareEncoder(44100, Flags.Default, 48000, filename);
            enc.SetTag(WMATags.Author, "Neuro-Programmer");
            enc.SetTags();
                return true;
            }
            catch { return false; }
        }
        /// <summary>
        /// No callback comes after the recording is freed or stopped, so an encoder still open is
        /// closed here.
        /// </summary>
        public void Free()
        {
            BASS_RecordFree();
            closeEncoder();
        }
        public void RecordStop(IntPtr handle)
        {
            BASS_ChannelStop(handle);
            closeEncoder();
        }
        private void closeEncoder()
        {
            if (enc != null)
            {
                enc.Close();
                enc = null;
            }
        }
        /// <summary>
        /// Only sets a flag. The encoder is closed on the next callback, when writeFile sees the
        /// flag, or by Free or RecordStop if they come first.
        /// </summary>
        public void stop()
        {
            blnIsClosed = true;
        }
        /// <summary>
        /// The encoder is opened again at the recording rate when that is not the 44100 Hz of Init.
        /// </summary>
        public void RecordStart(Int32 freq, Int32 flags, Int32 user)
        {
            if (freq != 44100)
            {
                enc.Close();
                enc.PrepareEncoder(freq, Flags.Default, 48000, strFilename);
                enc.SetTag(WMATags.Author, "Neuro-Programmer");
                enc.SetTags();
            }
            RCB = new RecordCallBack(writeFile);
            BASS_RecordStart(freq, flags, RCB, user);
        }
        /// <summary>
        /// Returning 0 after stop closes the encoder and ends the callback; returning 1 keeps
        /// recording. Each buffer is passed straight to the WMA encoder.
        /// </summary>
        public int writeFile(IntPtr buffer, Int32 length, Int32 user)
        {
            if (blnIsClosed == true)
            {
                closeEncoder();
                return 0;
            }
            else
            {
                enc.Write(buffer, length);
                return 1;
            }
        }
        /// <summary>
        /// Same behaviour as the callback overload, without the user value.
        /// </summary>
        public int writeFile(IntPtr buffer, Int32 length)
        {
            if (blnIsClosed == true)
            {
                closeEncoder();
                return 0;
            }
            else
            {
                enc.Write(buffer, length);
                return 1;
            }
        }
    }
}
