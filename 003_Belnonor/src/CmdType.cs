namespace Belnonor
{
    /// <summary>
    /// What a SoundCmd asks of the SoundManager.
    /// </summary>
    public enum CmdType
    {
        Play,
        Pause,
        Resume,
        ChangeVolume
    }
}
