using System;
using System.Runtime.InteropServices;
using System.IO;

namespace BASS_IO
{

    /// <summary>
    ///Summary Description for Bass
    ///</summary>
    public class BASS
    {
        public BASS()
        {

        }
        /*********************************
            General Functions
        *********************************/

        /// <summary>
        ///Initialize BASS - must be called before any other functions
        ///</summary>
        ///<param name="device">Device: -1 for default device.</param>
        ///<param name="freq">Sample rate in Hz</param>
        ///<param name="flags">Flags: Combination of DeviceFlags enumeration</param>
        ///<param name="win">Window handle of the application - IntPtr.Zero for the current foreground window.</param>
        [DllImport("bass.dll")]
        static extern int BASS_Init(Int32 device, Int32 freq, Int32 flags, IntPtr win);
        /// <summary>
        /// The integer result of BASS_Init is discarded, so a failed initialization goes unnoticed
        /// here. Flags are cast to int, so several DeviceFlags values can be ORed together, for
        /// example Mono | Latency = 258.
        /// </summary>
        public void Init(Int32 device, Int32 freq, DeviceFlags flags, IntPtr win)
        {
            BASS_Init(device, freq, (int)flags, win);
        }

        /// <summary>
        ///Starts playback of device
        ///</summary>
        [DllImport("bass.dll")]
        static extern int BASS_Start();
        /// <summary>
        /// The result of BASS_Start is discarded.
        /// </summary>
        public void Start()
        {
            BASS_Start();
        }

        /// <summary>
        /// Frees an initialized BASS.Init function
        ///</summary>
        [DllImport("bass.dll")]
        static extern void BASS_Free();
        public void Free()
        {
            BASS_Free();
        }

        /// <summary>
        /// Returns a string array of audio device descriptions.
        ///</summary>
        [DllImport("bass.dll")]
        static extern IntPtr BASS_GetDeviceDescription(Int32 devnum);
        /// <summary>
        /// Converts the native ANSI string to a managed string. A zero pointer becomes null, and
        /// that null is what marks the end of the list for GetDevices.
        /// </summary>
        private string GetDeviceDescription(Int32 device)
        {
            IntPtr Ptr = BASS_GetDeviceDescription(device);
            if (Ptr != IntPtr.Zero)
            {
                return System.Runtime.InteropServices.Marshal.PtrToStringAnsi(Ptr);
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// Asks for devices 0, 1, 2 and so on until the first description comes back null. The
        /// returned array always has 100 slots; the null entry and every slot after it stay null,
        /// so callers must stop at the first null rather than use Length.
        /// </summary>
        public string[] GetDevices()
        {
            string[] devices = new string[100];
            int i = 0;
            bool AtEnd = false;
            while (AtEnd == false)
            {
                devices[i] = GetDeviceDescription(i);
                if (devices[i++] == null)
                {
                    AtEnd = true;
                }
            }
            return devices;
        }

        /// <summary>
        /// Returns a string array of available audio devices for recording
        ///</summary>
        [DllImport("bass.dll")]
        static extern IntPtr BASS_RecordGetDeviceDescription(Int32 devnum);
        /// <summary>
        /// Same conversion as GetDeviceDescription, but for recording devices. A zero pointer
        /// becomes null.
        /// </summary>
        private string GetRecordDeviceDescription(Int32 device)
        {
            IntPtr Ptr = BASS_RecordGetDeviceDescription(device);
            if (Ptr != IntPtr.Zero)
            {
                return System.Runtime.InteropServices.Marshal.PtrToStringAnsi(Ptr);
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// Same scan as GetDevices: it stops at the first null description and leaves the remaining
        /// slots of the 100-slot array null.
        /// </summary>
        public string[] GetRecordDevices()
        {
            string[] devices = new string[100];
            int i = 0;
            bool AtEnd = false;
            while (AtEnd == false)
            {
                devices[i] = GetRecordDeviceDescription(i);
                if (devices[i++] == null)
                {
                    AtEnd = true;
                }
            }
            return devices;
        }

        /// <summary>
        /// Gets / sets the master volume
        /// </summary>
        [DllImport("bass.dll")]
        static extern int BASS_SetVolume(Int32 volume);

        [DllImport("bass.dll")]
        static extern int BASS_GetVolume();
        /// <summary>
        /// Reads and writes the native master volume directly. No range check is made on the
        /// managed side.
        /// </summary>
        public int MasterVolume
        {
            get
            {
                return BASS_GetVolume();
            }
            set
            {
                BASS_SetVolume(value);
            }
        }


        /// <summary>
        /// Sets the global sample / music / stream volumes
        /// </summary>
        [DllImport("bass.dll")]
        static extern void BASS_SetGlobalVolumes(Int32 musvol, Int32 samvol, Int32 strvol);

        [DllImport("bass.dll")]
        static extern unsafe void BASS_GetGlobalVolumes(Int32* musvol, Int32* samvol, Int32* strvol);
        /// <summary>
        /// Write-only. The sample and stream volumes are passed as -1, so only the music volume is
        /// set by this property.
        /// </summary>
        public int MusicVolume
        {
            set
            {
                BASS_SetGlobalVolumes(value, -1, -1);
            }
        }

        /*********************************
            Stream Functions
        *********************************/

        /// <summary>
        /// Gets the length of a handle stream in bytes
        ///</summary>
        [DllImport("bass.dll")]
        static extern Int64 BASS_StreamGetLength(IntPtr handle);
        /// <summary>
        /// Returns the stream length in bytes, which depends on the sample format. Use GetLength
        /// for seconds.
        /// </summary>
        public Int64 GetLengthInBytes(IntPtr handle)
        {
            return BASS_StreamGetLength(handle);
        }

        /// <summary>
        /// Gets the length of a handle in seconds
        ///</summary>
        [DllImport("bass.dll")]
        static extern float BASS_ChannelBytes2Seconds(IntPtr handle, Int64 pos);
        /// <summary>
        /// Converts the byte length into seconds using the channel's own format. For example, 44100
        /// Hz 16-bit stereo is 176400 bytes per second, so 1764000 bytes comes out as 10 seconds.
        /// </summary>
        public float GetLength(IntPtr stream)
        {
            return BASS_ChannelBytes2Seconds(stream, BASS_StreamGetLength(stream));
        }

        /// <summary>
        /// Gets the current position in seconds of a handle stream
        ///</summary>
        [DllImport("bass.dll")]
        static extern Int64 BASS_ChannelGetPosition(IntPtr handle);
        /// <summary>
        /// Converts the current byte position into seconds with the same conversion as GetLength.
        /// </summary>
        public float GetPosition(IntPtr stream)
        {
            return BASS_ChannelBytes2Seconds(stream, BASS_ChannelGetPosition(stream));
        }

        /// <summary>
        /// Create a WMA Stream
        ///</summary>
        [DllImport("basswma.dll")]
        static extern IntPtr BASS_WMA_StreamCreateFile(bool mem, string file, Int32 offset, Int32 length, Int32 flags);
        /// <summary>
        /// Opens the file from disk with offset and length 0 and no flags.
        /// </summary>
        public IntPtr WMA_LoadStream(string filename)
        {
            return BASS_WMA_StreamCreateFile(false, filename, 0, 0, 0);
        }
        public IntPtr WMA_LoadStream(string filename, Flags flags)
        {
            return BASS_WMA_StreamCreateFile(false, filename, 0, 0, (int)flags);
        }

        /// <summary>
        /// Load stream from a filename. Detects if it is a WMA file or not.
        ///</summary>
        [DllImport("bass.dll")]
        static extern IntPtr BASS_StreamCreateFile(bool mem, string file, Int32 offset, Int32 Length, Int32 flags);
        /// <summary>
        /// Only the part after the last backslash is checked. A name ending in "wma", in any case,
        /// or in "u" goes to the WMA loader and anything else to BASS_StreamCreateFile.
        /// </summary>
        public IntPtr LoadStream(string filename)
        {
            string file = filename.Substring(filename.LastIndexOf(@"\") + 1);
            if (file.EndsWith("wma", StringComparison.OrdinalIgnoreCase) || file.EndsWith("u"))
            {
                return BASS_WMA_StreamCreateFile(false, filename, 0, 0, 0);
            }
            else
            {
                return BASS_StreamCreateFile(false, filename, 0, 0, 0);
            }
        }
        /// <summary>
        /// Same routing as LoadStream(string), with the flags passed through to whichever loader is
        /// chosen.
        /// </summary>
        public IntPtr LoadStream(string filename, Flags flags)
        {
            string file = filename.Substring(filename.LastIndexOf(@"\") + 1);
            if (file.EndsWith("wma", StringComparison.OrdinalIgnoreCase) || file.EndsWith("u"))
            {
                return BASS_WMA_StreamCreateFile(false, filename, 0, 0, (int)flags);
            }
            else
            {
                return BASS_StreamCreateFile(false, filename, 0, 0, (int)flags);
            }
        }
    }
    /******************************
	enumerations
    ******************************/

    /// <summary>
    /// Flags that be used in initializing BASS
    /// </summary>
    public enum DeviceFlags
    {
        /// <summary>
        /// These values are bits meant to be ORed together when passed to Init.
        /// </summary>
        Default = 0,
        EightBits = 1,
        Mono = 2,
        ThreeDee = 4,
        LeaveVolume = 32,
        NoThread = 128,
        Latency = 256,
        Volume1000 = 512
    }

    /// <summary>
    /// A combination of values to be used when playing a handle
    /// </summary>
    public enum Flags
    {
        /// <summary>
        /// Bit values that combine by OR. For example, Mono | Loop = 6.
        /// </summary>
        Default = 0,
        EightBit = 1,
        Mono = 2,
        Loop = 4,
        ThreeDee = 8,
        Software = 16,
        Decode = 2097152 // BASS_STREAM_DECODE
    }

    /// <summary>
    /// Allows the user to select WMA stream tags
    /// </summary>
    public enum WMATags
    {
        Title,
        Author,
        Description,
        Rating,
        Copyright,
        Album,
        PromoURL,
        AlbumURL,
        Genre,
        Year
    }

}
