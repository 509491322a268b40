-- Queue{n}.mdb: used by AlroNor, DalleTor
CREATE TABLE Queue (
    lCode INTEGER PRIMARY KEY AUTOINCREMENT,
    strRecpCode TEXT,
    lVersion INT,
    strSides TEXT,
    nFinish INT,
    nOver SMALLINT,
    fWaterSide1 DOUBLE,
    fWaterSide2 DOUBLE,
    fWaterSide3 DOUBLE,
    fWaterSide4 DOUBLE,
    AddWater BIT,
    dwSide INT,
    iType INT,
    cSideSpec TEXT
);
