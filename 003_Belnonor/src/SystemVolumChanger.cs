using NAudio.CoreAudioApi;

namespace Belnonor
{
    /// <summary>
    /// Sets the master volume of the default playback device through the Core Audio API.
    /// </summary>
    public static class SystemVolumChanger
    {
        /// <summary>
        /// percent runs from 0 (silent) to 100 (full volume).
        /// </summary>
        public static void SetVolume(int percent)
        {
            using (var enumerator = new MMDeviceEnumerator())
            using (var device = enumerator.GetDefaultAudioEndpoint(DataFlow.Render, Role.Multimedia))
            {
                device.AudioEndpointVolume.MasterVolumeLevelScalar = percent / 100f;
            }
        }
    }
}
