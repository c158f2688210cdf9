-- Database of the configurator: drive models and sub-models, catalogue motors, data registers.
-- The program loads this script into Data/STConfigurator.db (beside the program) on first use.
-- Inertia units: 0 g·mm², 1 oz·in², 2 kg·cm², 3 kg·m². Torque unit 4: N·m.

CREATE TABLE ProductModel
(
    ModelNo_ID INTEGER PRIMARY KEY,
    Name_TX TEXT NOT NULL,
    PartialNo_TX TEXT NOT NULL,
    HasSubModelNo_YN INTEGER NOT NULL,
    ChangableName_YN INTEGER NOT NULL,
    Integrated_YN INTEGER NOT NULL,
    IsFlexIO_YN INTEGER NOT NULL,
    IsQDrive_YN INTEGER NOT NULL,
    IsSiDrive_YN INTEGER NOT NULL,
    IsCANopen_YN INTEGER NOT NULL,
    EncoderOption_YN INTEGER NOT NULL,
    NewEncoderFilterAlgorithm_YN INTEGER NOT NULL,
    EncoderFilterConstant_NR INTEGER NOT NULL,
    OutputCount_NR INTEGER NOT NULL
);

CREATE TABLE ProductSubModel
(
    ModelNo_ID INTEGER NOT NULL REFERENCES ProductModel (ModelNo_ID),
    SubModelID_NR INTEGER NOT NULL,
    Value_TX TEXT NOT NULL,
    FullPartNumber_TX TEXT NOT NULL,
    MaxCurrent_NR DOUBLE NOT NULL,
    Phase3_YN INTEGER NOT NULL,
    FixedMotor_CD TEXT NOT NULL,
    PRIMARY KEY (ModelNo_ID, SubModelID_NR)
);

-- One row per model and sub-model, with the company name in Name_TX.
CREATE VIEW vSTWebConfiguratorProductModelSubModel AS
SELECT m.Name_TX, m.ModelNo_ID, m.PartialNo_TX, m.HasSubModelNo_YN, m.ChangableName_YN, m.Integrated_YN, m.IsFlexIO_YN,
       m.IsQDrive_YN, m.IsSiDrive_YN, m.IsCANopen_YN, m.EncoderOption_YN, m.NewEncoderFilterAlgorithm_YN,
       m.EncoderFilterConstant_NR, m.OutputCount_NR, s.SubModelID_NR, s.Value_TX, s.FullPartNumber_TX, s.MaxCurrent_NR,
       s.Phase3_YN, s.FixedMotor_CD
FROM ProductModel m JOIN ProductSubModel s ON s.ModelNo_ID = m.ModelNo_ID;

-- Motors; the catalogue lists those with MaximumTorque_NR above 0, the others are built into integrated drives.
CREATE TABLE Motor
(
    Company_TX TEXT NOT NULL,
    Model_TX TEXT NOT NULL,
    Series_TX TEXT NOT NULL,
    FrameSize_TX TEXT NOT NULL,
    Phase3_YN INTEGER NOT NULL,
    MaximumTorque_NR DOUBLE NOT NULL,
    Current_NR DOUBLE NOT NULL,
    Torque_NR DOUBLE NOT NULL,
    TorqueUnit_ID INTEGER NOT NULL,
    Inertia_NR DOUBLE NOT NULL,
    InertiaUnit_ID INTEGER NOT NULL,
    HarmonicGain_NR INTEGER NOT NULL,
    HarmonicPhase_NR INTEGER NOT NULL,
    LeadAngleRps_NR INTEGER NOT NULL,
    LeadAngleDeg_NR INTEGER NOT NULL,
    PWMMaxPct_NR INTEGER NOT NULL,
    PRIMARY KEY (Company_TX, Model_TX)
);

-- Data registers; Servo_YN marks those the main window's register grid shows.
CREATE TABLE DataRegister
(
    RegisterCode TEXT PRIMARY KEY,
    RegisterDescription TEXT NOT NULL,
    DataClass TEXT NOT NULL,
    Servo_YN INTEGER NOT NULL
);

-- The register picker reads RegisterCode/RegisterDescription, the main window Register_Code (the code
-- without its 'R') and MNetwork_Name.
CREATE VIEW vDataRegister AS
SELECT RegisterCode, RegisterDescription, DataClass, Servo_YN, replace(RegisterCode, 'R', '') AS Register_Code,
       RegisterDescription AS MNetwork_Name
FROM DataRegister;

INSERT INTO ProductModel VALUES (30, 'ELLATRO', 'DQ', 1, 0, 0, 0, 1, 0, 0, 1, 0, 0, 3);
INSERT INTO ProductModel VALUES (31, 'ELLATRO', 'DS', 1, 0, 0, 0, 0, 0, 0, 0, 0, 0, 3);
INSERT INTO ProductModel VALUES (32, 'ELLATRO', 'DM', 1, 0, 1, 0, 0, 0, 0, 1, 0, 0, 3);
INSERT INTO ProductModel VALUES (33, 'ELLATRO', 'DC', 1, 0, 0, 0, 0, 0, 1, 1, 0, 0, 3);

INSERT INTO ProductSubModel VALUES (30, 1, 'DQ-5', 'DQ-5-Q', 5, 0, '');
INSERT INTO ProductSubModel VALUES (30, 2, 'DQ-10T', 'DQ-10T-Q', 10, 1, '');
INSERT INTO ProductSubModel VALUES (31, 1, 'DS-5', 'DS-5-S', 5, 0, '');
INSERT INTO ProductSubModel VALUES (32, 1, 'DM-23', 'DM-23-Q', 5, 0, 'IM23-100');
INSERT INTO ProductSubModel VALUES (33, 1, 'DC-5', 'DC-5-C', 5, 0, '');

INSERT INTO Motor VALUES ('ELLATRO', 'M17-40', 'M17', '17', 0, 0.4, 1.7, 0.4, 4, 0.054, 2, 0, 0, 25, 120, 100);
INSERT INTO Motor VALUES ('ELLATRO', 'M23-120', 'M23', '23', 0, 1.2, 4, 1.2, 4, 0.26, 2, 0, 0, 25, 120, 100);
INSERT INTO Motor VALUES ('ELLATRO', 'M23T-90', 'M23T', '23', 1, 0.9, 3, 0.9, 4, 0.26, 2, 0, 0, 25, 120, 100);
INSERT INTO Motor VALUES ('ELLATRO', 'IM23-100', 'IM23', '23', 0, 0, 5, 1, 4, 0.26, 2, 0, 0, 25, 120, 100);

INSERT INTO DataRegister VALUES ('R1', 'Digital inputs', 'Binary', 1);
INSERT INTO DataRegister VALUES ('R2', 'Digital outputs', 'Binary', 0);
INSERT INTO DataRegister VALUES ('R3', 'Encoder position', 'Integer', 1);
INSERT INTO DataRegister VALUES ('R4', 'Commanded position', 'Integer', 1);
INSERT INTO DataRegister VALUES ('R5', 'Bus voltage', 'Float', 1);
INSERT INTO DataRegister VALUES ('R6', 'Drive temperature', 'Float', 0);
