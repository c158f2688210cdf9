namespace ELLATRO.STConfigurator.Model
{
    /// <summary>
    /// Parameter block of the integrated motor drives; the layout is that of UpDownloadDataInfo.
    /// </summary>
    public class STMDataInfo : UpDownloadDataInfo
    {
    }
}
