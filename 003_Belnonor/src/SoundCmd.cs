using System;
using System.Windows;

namespace Belnonor
{
    /// <summary>
    /// One command for the SoundManager. Dbr is the slider's 0-84, Balance runs from -10000 (left
    /// only) to 10000 (right only), Weight scales the gain and Length is the loop period.
    /// </summary>
    public class SoundCmd
    {
        public SoundCmd()
        {
            // Callers that set no weight play at the plain level.
            Weight = 1;
        }

        public Uri FilePath { get; set; }

        public int Dbr { get; set; }

        public int Balance { get; set; }

        public double Weight { get; set; }

        public Duration Length { get; set; }

        public CmdType Action { get; set; }
    }
}
