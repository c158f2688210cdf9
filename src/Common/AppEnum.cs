using ELLATRO.ControlHelper;

namespace ELLATRO.STConfigurator.Common
{
    /// <summary>
    /// The application's enumerations. Members shown in lists carry an EnumDescription; numeric
    /// values are the codes stored in the configuration or read from the drive.
    /// </summary>
    public static class AppEnum
    {
        #region Application

        /// <summary>
        /// Maker of the product; the description is the company name stored in the database.
        /// </summary>
        public enum Company
        {
            [EnumDescription("ELLATRO")]
            ELLATRO = 0,

            [EnumDescription("TORTAVAN")]
            TORTAVAN = 1,
        }

        /// <summary>
        /// Indexes of the texts held by StringResource.
        /// </summary>
        public enum StringIndex
        {
            QProgramFileFormat = 0,
            DefaultFontName,
            MainFormTittle,
            RegistryKeyNameLanguage,
            RegistryKeyNameRpsUnitMode,
            RegistryKeyNameShowDialogWhenReconnect,
            RegistryKeyNameAutomaticalUploadWhenReconnect,
            RegistryKeyNameDownloadQProgramWhenReconnect,
            ZhCN,
            LedIconResourceName,
            ServoRegisterConditon,
            ColumnChineseName,
            ColumnAddress,
            OpenConfigureFileFailed,
        }

        /// <summary>
        /// Keys of the messages held by Language (the member name is the key).
        /// </summary>
        public enum DefinedMessage
        {
            Error,
            Info,
            Confirm,
            CannotClearProgramWhenRunning,
            CannotClearSegmentWhenRunning,
            ClearNVMemoryProgramConfirm,
            ClearNVMemorySegmentConfirm,
            ClearProgramConfirm,
            ClearSegmentConfirm,
            DownloadDataCheckSumFailed,
            DownloadDataFailed,
            DriveDidNotRespond,
            DriveDoesNotMatch,
            EmptyMotor,
            EmptyScriptCommand,
            ExitConfirm,
            ExitConfirmWithConfigChanged,
            FaileToOpenComPort,
            FailtogetRegistersDatabase,
            InvalidInputParameters,
            MessageNOT_STOP,
            NeedToStopScript,
            NoDriveConnected,
            NoProgram,
            OpenFileConfirmWithConfigChanged,
            OptimalSensorWarningHigh,
            OptimalSensorWarningLow,
            PasswordProtected,
            RestoreFactoryDefaultConfirm,
            UploadConfirmWhenConnected,
            UploadDataCheckSumFailed,
            UploadDataNotEnough,
        }

        #endregion

        #region Work mode

        /// <summary>
        /// Control mode of the drive; the value is shown as the item value of the mode combo box.
        /// </summary>
        public enum WorkModeForAll
        {
            Disable = 0,
            SCL = 1,
            Q = 2,
            Modbus = 3,
            CANopen = 4,
            Communication = 5,
            QDrive = 6,
            SEW = 7,
            STM = 8,
        }

        /// <summary>
        /// Modes offered for drives without CANopen (values of WorkModeForAll).
        /// </summary>
        public enum WorkModeForModbus
        {
            [EnumDescription("SCL")]
            SCL = WorkModeForAll.SCL,

            [EnumDescription("Q Program")]
            Q = WorkModeForAll.Q,

            [EnumDescription("Modbus/RTU")]
            Modbus = WorkModeForAll.Modbus,
        }

        /// <summary>
        /// Modes offered for CANopen drives (values of WorkModeForAll).
        /// </summary>
        public enum WorkModeForC
        {
            [EnumDescription("CANopen")]
            CANopen = WorkModeForAll.CANopen,
        }

        /// <summary>
        /// PowerupMode_NR codes of the configuration.
        /// </summary>
        public enum PowerupModeOption
        {
            In0isPulsInDir = 2,
            Q = 3,
            In0isGo = 7,
            ModBusClosedQueued = 8,
            ModBusClosed = 9,
            ModBusOpen = 10,
        }

        /// <summary>
        /// SCL protocol bits (bit 0 is always set; 0x80 and 0x100 are kept by the main form).
        /// </summary>
        public enum CommunicationProtocol
        {
            [EnumDescription("Always use address character")]
            AlwaysUseAddress = 0x02,

            [EnumDescription("Ack/Nack")]
            AckNack = 0x04,

            [EnumDescription("Checksum")]
            Checksum = 0x08,

            [EnumDescription("3-digit numeric register addressing")]
            ThreeDigitRegister = 0x20,

            [EnumDescription("Checksum type")]
            ChecksumType = 0x40,
        }

        /// <summary>
        /// SCL protocol bits with Chinese descriptions.
        /// </summary>
        public enum CommunicationProtocolCn
        {
            [EnumDescription("总是使用地址字符")]
            AlwaysUseAddress = 0x02,

            [EnumDescription("应答/否定应答")]
            AckNack = 0x04,

            [EnumDescription("校验和")]
            Checksum = 0x08,

            [EnumDescription("3位数字寄存器地址")]
            ThreeDigitRegister = 0x20,

            [EnumDescription("校验和类型")]
            ChecksumType = 0x40,
        }

        /// <summary>
        /// CANopen node ID ranges; the value is stored in CANopenNode_ID.
        /// </summary>
        public enum NodeIDRange
        {
            [EnumDescription("1~15")]
            NodeIDRange0 = 0,

            [EnumDescription("16~31")]
            NodeIDRange1 = 1,

            [EnumDescription("32~47")]
            NodeIDRange2 = 2,

            [EnumDescription("48~63")]
            NodeIDRange3 = 3,

            [EnumDescription("64~79")]
            NodeIDRange4 = 4,

            [EnumDescription("80~95")]
            NodeIDRange5 = 5,

            [EnumDescription("96~111")]
            NodeIDRange6 = 6,

            [EnumDescription("112~127")]
            NodeIDRange7 = 7,
        }

        #endregion

        #region Inputs and outputs

        /// <summary>
        /// Input 1 (limit): LimitInput_NR codes.
        /// </summary>
        public enum InputOption4X3Y_1
        {
            [EnumDescription("Limit active when open")]
            ActiveWhenOpen = 1,

            [EnumDescription("Limit active when closed")]
            ActiveWhenClosed = 2,

            [EnumDescription("Not used")]
            NotUsed = 3,
        }

        /// <summary>
        /// Input 2 (limit): the same LimitInput_NR codes as input 1.
        /// </summary>
        public enum InputOption4X3Y_2
        {
            [EnumDescription("Limit active when open")]
            ActiveWhenOpen = 1,

            [EnumDescription("Limit active when closed")]
            ActiveWhenClosed = 2,

            [EnumDescription("Not used")]
            NotUsed = 3,
        }

        /// <summary>
        /// Input 3 (enable): EnableInput_NR codes.
        /// </summary>
        public enum InputOption4X3Y_3
        {
            [EnumDescription("Enable motor when open")]
            EnableMotorWhenOpen = 1,

            [EnumDescription("Enable motor when closed")]
            EnableMotorWhenClosed = 2,

            [EnumDescription("Not used")]
            NotUsed = 3,
        }

        /// <summary>
        /// Input 3 in SCL and Modbus mode; the main form maps each member to EnableInput_NR and
        /// PowerupMode_NR.
        /// </summary>
        public enum InputOption4X3Y_3_ForSCLMode
        {
            [EnumDescription("Enable motor when open")]
            EnableMotorWhenOpen = 1,

            [EnumDescription("Enable motor when closed")]
            EnableMotorWhenClosed = 2,

            [EnumDescription("Not used, servo enabled")]
            NotUsedServoEnable = 3,

            [EnumDescription("Not used, servo disabled")]
            NotUsedServoDisabled = 4,
        }

        /// <summary>
        /// Input 4 (alarm reset): AlarmResetInput_NR codes.
        /// </summary>
        public enum InputOption4X3Y_4
        {
            [EnumDescription("Reset alarm when open")]
            ResetWhenOpen = 1,

            [EnumDescription("Reset alarm when closed")]
            ResetWhenClosed = 2,

            [EnumDescription("Not used")]
            NotUsed = 3,
        }

        /// <summary>
        /// Output 1 (alarm): AlarmOutput_NR codes.
        /// </summary>
        public enum OutputOption4X3Y_1
        {
            [EnumDescription("Closed on fault")]
            ClosedOnFault = 1,

            [EnumDescription("Open on fault")]
            OpenOnFault = 2,

            [EnumDescription("Not used")]
            NotUsed = 3,
        }

        /// <summary>
        /// Output 2 (brake): BrakeOutput_NR codes.
        /// </summary>
        public enum OutputOption4X3Y_2
        {
            [EnumDescription("Closed to release brake")]
            ClosedToReleaseBrake = 1,

            [EnumDescription("Open to release brake")]
            OpenToReleaseBrake = 2,

            [EnumDescription("Not used")]
            NotUsed = 3,
        }

        /// <summary>
        /// Output 3 (motion): MotionOutput_NR codes 1..3, tach out (codes 4..8 of TachOutOption)
        /// and timing out (11).
        /// </summary>
        public enum OutputOption4X3Y_3
        {
            [EnumDescription("Closed when moving")]
            ClosedWhenMoving = 1,

            [EnumDescription("Open when moving")]
            OpenWhenMoving = 2,

            [EnumDescription("Not used")]
            NotUsed = 3,

            [EnumDescription("Tach out")]
            TachOut = 4,

            [EnumDescription("Timing out")]
            TimingOut = 11,
        }

        /// <summary>
        /// Tach out resolutions, stored directly in MotionOutput_NR.
        /// </summary>
        public enum TachOutOption
        {
            [EnumDescription("100 pulses/rev")]
            PulsesPR100 = 4,

            [EnumDescription("200 pulses/rev")]
            PulsesPR200 = 5,

            [EnumDescription("400 pulses/rev")]
            PulsesPR400 = 6,

            [EnumDescription("800 pulses/rev")]
            PulsesPR800 = 7,

            [EnumDescription("1600 pulses/rev")]
            PulsesPR1600 = 8,
        }

        /// <summary>
        /// Rows of the digital input monitor (value = input bit).
        /// </summary>
        public enum InputStatusList4X
        {
            [EnumDescription("X1")]
            X1 = 0,

            [EnumDescription("X2")]
            X2 = 1,

            [EnumDescription("X3")]
            X3 = 2,

            [EnumDescription("X4")]
            X4 = 3,
        }

        /// <summary>
        /// Rows of the digital output monitor (value = output bit).
        /// </summary>
        public enum OutputList3Y
        {
            [EnumDescription("Y1")]
            Y1 = 0,

            [EnumDescription("Y2")]
            Y2 = 1,

            [EnumDescription("Y3")]
            Y3 = 2,
        }

        /// <summary>
        /// Buttons that set an output high, one per output.
        /// </summary>
        public enum OutputButtonListHigh3Y
        {
            [EnumDescription("H")]
            Y1 = 0,

            [EnumDescription("H")]
            Y2 = 1,

            [EnumDescription("H")]
            Y3 = 2,
        }

        /// <summary>
        /// Buttons that set an output low, one per output.
        /// </summary>
        public enum OutputButtonListLow3Y
        {
            [EnumDescription("L")]
            Y1 = 0,

            [EnumDescription("L")]
            Y2 = 1,

            [EnumDescription("L")]
            Y3 = 2,
        }

        /// <summary>
        /// Encoder channel order.
        /// </summary>
        public enum EncoderLead
        {
            [EnumDescription("A leads B")]
            ALeadsB = 0,

            [EnumDescription("B leads A")]
            BLeadsA = 1,
        }

        #endregion

        #region Status

        /// <summary>
        /// Faults of the alarm word (value = bit number).
        /// </summary>
        public enum Faults
        {
            [EnumDescription("Position limit")]
            PositionLimit = 0,

            [EnumDescription("Over temperature")]
            OverTemperature = 3,

            [EnumDescription("Internal voltage")]
            InternalVoltage = 4,

            [EnumDescription("Over voltage")]
            OverVoltage = 5,

            [EnumDescription("Over current")]
            OverCurrent = 7,

            [EnumDescription("Open winding")]
            OpenWinding = 8,

            [EnumDescription("Bad encoder")]
            BadEncoder = 9,
        }

        /// <summary>
        /// Warnings of the alarm word (value = bit number).
        /// </summary>
        public enum Warnings
        {
            [EnumDescription("CCW limit")]
            CcwLimit = 1,

            [EnumDescription("CW limit")]
            CwLimit = 2,

            [EnumDescription("Under voltage")]
            UnderVoltage = 6,

            [EnumDescription("Comm error")]
            CommError = 10,

            [EnumDescription("Bad flash")]
            BadFlash = 11,

            [EnumDescription("No move")]
            NoMove = 12,

            [EnumDescription("Current foldback")]
            CurrentFoldback = 13,

            [EnumDescription("Blank Q segment")]
            BlankQSegment = 14,

            [EnumDescription("Memory error")]
            MemoryError = 15,
        }

        /// <summary>
        /// Bits of the drive status word (value = bit number).
        /// </summary>
        public enum DriveStatus
        {
            [EnumDescription("Motor enabled")]
            MotorEnabled = 0,

            [EnumDescription("Sampling")]
            Sampling = 1,

            [EnumDescription("Drive fault")]
            DriveFault = 2,

            [EnumDescription("In position")]
            InPosition = 3,

            [EnumDescription("Moving")]
            Moving = 4,

            [EnumDescription("Jogging")]
            Jogging = 5,

            [EnumDescription("Stopping")]
            Stopping = 6,

            [EnumDescription("Waiting for input")]
            WaitingForInput = 7,

            [EnumDescription("Saving")]
            Saving = 8,

            [EnumDescription("Alarm present")]
            AlarmPresent = 9,

            [EnumDescription("Homing")]
            Homing = 10,

            [EnumDescription("Waiting for time")]
            WaitingForTime = 11,

            [EnumDescription("Q program running")]
            QProgramRunning = 14,
        }

        /// <summary>
        /// Values shown by the monitor boxes.
        /// </summary>
        public enum MonitorParameters
        {
            [EnumDescription("DC bus voltage")]
            DCBusVoltage = 0,

            [EnumDescription("Drive temperature")]
            DriveTemp = 1,

            [EnumDescription("Actual current")]
            ActualCurrent = 2,

            [EnumDescription("Actual velocity")]
            ActualVelocity = 3,

            [EnumDescription("Encoder position")]
            EncoderPosition = 4,

            [EnumDescription("Commanded position")]
            CommandedPosition = 5,
        }

        #endregion

        #region Motion

        /// <summary>
        /// Sensor input for move-to-sensor (the digit after X is the input number).
        /// </summary>
        public enum InputSelectionFor4X
        {
            X1 = 1,
            X2 = 2,
            X3 = 3,
            X4 = 4,
        }

        /// <summary>
        /// Input condition that stops the move (the first letter is sent).
        /// </summary>
        public enum StopCondition
        {
            Low = 0,
            High = 1,
            Rising = 2,
            Falling = 3,
        }

        /// <summary>
        /// Direction of homing and move-to-sensor.
        /// </summary>
        public enum MoveDirection
        {
            [EnumDescription("CW")]
            CW = 0,

            [EnumDescription("CCW")]
            Negative = 1,
        }

        #endregion
    }
}
