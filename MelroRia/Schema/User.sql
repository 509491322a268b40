-- User.mdb: used by AlroNor, NormeNia, DalleTor, JalbeZo, AlreRex, CydeRen, UpdateStdDispWt
CREATE TABLE User (
    nMachineNo SMALLINT,
    nWksNo SMALLINT,
    strDataDrive TEXT,
    strPassWord TEXT
);
