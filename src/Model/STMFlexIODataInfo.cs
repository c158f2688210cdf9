namespace ELLATRO.STConfigurator.Model
{
    /// <summary>
    /// Parameter block of the integrated motor drives with FlexIO; the layout is that of UpDownloadDataInfo.
    /// </summary>
    public class STMFlexIODataInfo : UpDownloadDataInfo
    {
    }
}
