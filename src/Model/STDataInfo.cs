namespace ELLATRO.STConfigurator.Model
{
    /// <summary>
    /// Parameter block of the Q, Si and CANopen drives; the layout is that of UpDownloadDataInfo.
    /// </summary>
    public class STDataInfo : UpDownloadDataInfo
    {
    }
}
