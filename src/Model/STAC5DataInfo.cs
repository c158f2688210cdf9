namespace ELLATRO.STConfigurator.Model
{
    /// <summary>
    /// Parameter block of the AC5 drives; the layout is that of UpDownloadDataInfo.
    /// </summary>
    public class STAC5DataInfo : UpDownloadDataInfo
    {
    }
}
