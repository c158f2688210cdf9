namespace ELLATRO.Communication
{
    /// <summary>
    /// The kind of link a CommunicationWrapper drives.
    /// </summary>
    public enum CommunicationType
    {
        /// <summary>RS-232/RS-485 serial port.</summary>
        SerialPort = 0,

        /// <summary>Ethernet (UDP datagrams).</summary>
        Ethernet = 1,

        /// <summary>CAN link; named by the drive queries but not opened by this wrapper.</summary>
        CAN = 2
    }
}
