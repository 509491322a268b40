-- User.mdb: used by 003, 004, 005, 007, 009, 010, 016
CREATE TABLE User (
    nMachineNo SMALLINT,
    nWksNo SMALLINT,
    strDataDrive TEXT,
    strPassWord TEXT
);
