namespace ELLATRO.STConfigurator.Common
{
    /// <summary>
    /// Bit rate of the motor network, printed by name (BitRate_NR 2..5 are members 1..4).
    /// </summary>
    public enum BaudRateMotorNetwork
    {
        Baud9600 = 0,
        Baud19200 = 1,
        Baud38400 = 2,
        Baud57600 = 3,
        Baud115200 = 4,
    }
}
