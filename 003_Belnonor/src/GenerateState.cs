namespace Belnonor
{
    /// <summary>
    /// State of the signal generator. Stop comes first, so a new BSGenerate starts stopped.
    /// </summary>
    public enum GenerateState
    {
        Stop,
        Play,
        Pause,
        Resume
    }
}
