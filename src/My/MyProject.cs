namespace OfficialVelneLixSoundboard.My
{
    /// <summary>
    /// The program's My.Computer: the Visual Basic runtime's own Computer, whose Audio plays the
    /// soundboard's clips.
    /// </summary>
    internal static class MyProject
    {
        internal static Microsoft.VisualBasic.Devices.Computer Computer { get; } = new Microsoft.VisualBasic.Devices.Computer();
    }
}
