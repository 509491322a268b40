-- MemData.mdb: used by CydeRen
CREATE TABLE MemData (
    strMemKey TEXT,
    strMemData TEXT
);
