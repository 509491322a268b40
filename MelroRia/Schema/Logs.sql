-- Logs.mdb: used by CydeRen
CREATE TABLE WorkingLog (
    lCode INT,
    lVersion INT,
    dtDateTime DATETIME,
    strRecpCode TEXT,
    strDescription TEXT,
    strLogType TEXT
);
