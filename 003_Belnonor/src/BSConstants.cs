/*
 * Holds shared numeric limits and an audio loop delay as compile-time constants.
 */
namespace Belnonor
{
    public class BSConstants
    {
        public const double MaxDbr = 85;
        public const double MaxSliderValue = 239;
        public const int DelayToLoopAudio = 0;
    }
}
