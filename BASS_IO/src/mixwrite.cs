/*
 * Builds a fixed-size array of per-channel mix settings and hands it to mixwrite.dll. The required
 * order is: set NumberOfChannels, call AddChannel up to that many times, call Init with the output
 * filename, call Process, then call Close. All state lives in the array and two counters held by
 * the instance.
 */
using System;
using System.Runtime.InteropServices;

namespace BASS_IO
{
    /// <summary>
    ///Summary Description for Mixwrite
    ///</summary>
    public struct MIXWRITECHAN
    {
        /// <summary>
        /// The whole array of these structs is marshalled to MixWrite_Init, so the field order and
        /// types define the layout the native side receives.
        /// </summary>
        public IntPtr channel;
        public float volume;
        public float start;
        public float duration;
        public float panmod;
        public float panmodspeed;
        public float fadelength;
    }


    public class mixwrite
    {
        private MIXWRITECHAN[] mixArr;

        /// <summary>
        /// Only Close sets this flag, and nothing clears it again.
        /// </summary>
        public bool Closed = false;
        public mixwrite() { }

        #region DLL Code
        [DllImport("mixwrite.dll")]
        static extern bool MixWrite_Init(string filename, MIXWRITECHAN[] channels,int channelnum);
        private int chanNum = 0;
        private int currentChan = 0;
        /// <summary>
        /// Setting this allocates a fresh empty array and drops any channels already added, so
        /// AddChannel starts again from the first slot.
        /// </summary>
        public int NumberOfChannels
        {
            get
            {
                return chanNum;
            }
            set
            {
                chanNum = value;
                mixArr = new MIXWRITECHAN[chanNum];
                currentChan = 0;
            }
        }
        public void AddChannel(IntPtr channel, float volume, float start, float duration, float panmod, float panmodspeed, float fadelength)
        {
            // A count of zero or less, including never setting it, makes every AddChannel call
            // throw.
            if (NumberOfChannels > 0)
            {
                // With NumberOfChannels = 2, slots 0 and 1 fill, and a third call sees currentChan
                // 2 > 1 and throws.
                if (currentChan > NumberOfChannels - 1)
                {
                    throw new Exception("MixWrite Error: Channel exceeds limit.");
                }
                mixArr[currentChan].channel = channel;
                mixArr[currentChan].volume = volume;
                mixArr[currentChan].start = start;
                mixArr[currentChan].duration = duration;
                mixArr[currentChan].panmod = panmod;
                mixArr[currentChan].panmodspeed = panmodspeed;
                mixArr[currentChan].fadelength = fadelength;
                currentChan++;
            }
            else
            {
                throw new Exception("MixWrite Error: Number of channels must be set before a channel can be added.");
            }
        }
        public bool Init(string filename)
        {
            // Passes the declared count rather than the number of channels added, so slots never
            // filled go out as zeroed structs. If the count was never set, the array is null and
            // the count is 0.
            return MixWrite_Init(filename, mixArr, NumberOfChannels);
        }

        [DllImport("mixwrite.dll")]
        static extern int MixWrite_Process();
        public int Process()
        {
            return MixWrite_Process();
        }

        [DllImport("mixwrite.dll")]
        static extern void MixWrite_Close();
        public void Close()
        {
            MixWrite_Close();
            Closed = true;
        }
        #endregion
    }
}
