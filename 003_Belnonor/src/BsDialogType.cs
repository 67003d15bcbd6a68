namespace Belnonor
{
    /// <summary>
    /// The messages BSDialog can show; each picks its text in BSDialog.SetLanguage.
    /// </summary>
    public enum BsDialogType
    {
        DeactiveHeadphone,
        ExitProgram,
        ExpiredInfor,
        InternetCheck,
        InvalidKey,
        Update,
        NotUpdate
    }
}
