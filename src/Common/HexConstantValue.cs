namespace ELLATRO.STConfigurator.Common
{
    /// <summary>
    /// Drive commands kept as hex numbers: each byte is one ASCII character of the command, first
    /// character in the highest byte (HexConstant.Op7 gives the text).
    /// </summary>
    public enum HexConstantValue : long
    {
        /// <summary>"RV": query the firmware revision.</summary>
        u82_querygRevision = 0x5256,

        /// <summary>"AR": clear the faults (alarm reset).</summary>
        di8_ClearFault = 0x4152,

        /// <summary>"D": data format of the drive's displays, decimal.</summary>
        oC_DispMotorSerialNumberDecimal = 0x44,

        /// <summary>"H": data format of the drive's displays, hexadecimal.</summary>
        oG_DispMotorSerialNumberHex = 0x48,

        /// <summary>"PS": start storing the parameter block sent next (ACL).</summary>
        u2_StartProgramStoingACL = 0x5053,

        /// <summary>"MB": prepare the serial link for the parameter block (ACL).</summary>
        u22_InitiateModbus = 0x4D42,

        /// <summary>"SC": query the status code.</summary>
        dU_ReadDriveOperationStatus = 0x5343,

        /// <summary>"SC": prefix of the status code in the reply.</summary>
        nT_ReadStatusBitsFiveAndTenLow = 0x5343,

        /// <summary>"MD": disable the motor.</summary>
        dE_NoCodeNecessaryDisableDrive = 0x4D44,
    }
}
