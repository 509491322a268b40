-- MemData.mdb: used by 010
CREATE TABLE MemData (
    strMemKey TEXT,
    strMemData TEXT
);
