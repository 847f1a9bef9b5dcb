namespace TelReTrans
{
    /// <summary>
    /// Art des Programmstarts: normal mit Fenster oder als Autopilot über die Kommandozeile (-a, -v, -av)
    /// </summary>
    public enum Enum_StartModus
    {
        NormalerProgrammStart,
        AutopilotStart
    }
}
