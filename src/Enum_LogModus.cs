namespace TelReTrans
{
    /// <summary>
    /// Welcher Vorgang in die TelReTrans.log geschrieben wird
    /// </summary>
    public enum Enum_LogModus
    {
        Abrufen,
        Verarbeiten
    }
}
