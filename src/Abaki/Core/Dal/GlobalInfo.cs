namespace Abaki.Core.Dal
{
    /// <summary>
    /// The clinic-wide values that the data layer reads, handed on by ClinNetGlobalSetting.
    /// </summary>
    public static class GlobalInfo
    {
        public static bool EnableLinkFileProcessor { get; set; }

        public static string TransferDotOutFilePath { get; set; }

        public static bool IsPatientsDotInAscii3 { get; set; }
    }
}
