namespace ELLATRO.WinControl
{
    /// <summary>
    /// Read-only acceleration display (rps/s or rpm/s) of any value the drive reports.
    /// </summary>
    public class AccelerationViewer : AccelerationEditor
    {
        public AccelerationViewer()
        {
            ReadOnly = true;
            Maximum = 1E9;
        }
    }
}
