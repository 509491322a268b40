-- Logs.mdb: used by 010
CREATE TABLE WorkingLog (
    lCode INT,
    lVersion INT,
    dtDateTime DATETIME,
    strRecpCode TEXT,
    strDescription TEXT,
    strLogType TEXT
);
