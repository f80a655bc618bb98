namespace DorroTia.Enums
{
    /// <summary>
    /// Where a download bar's download stands.
    /// </summary>
    public enum DownloadState
    {
        Waiting,
        Downloading,
        Done,
        Failed
    }
}
