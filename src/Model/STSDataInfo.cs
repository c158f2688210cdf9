namespace ELLATRO.STConfigurator.Model
{
    /// <summary>
    /// Parameter block of the drives without Q, Si or CANopen; the layout is that of UpDownloadDataInfo.
    /// </summary>
    public class STSDataInfo : UpDownloadDataInfo
    {
    }
}
