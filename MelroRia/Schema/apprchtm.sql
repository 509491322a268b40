-- apprchtm.mdb: used by DalleTor, CydeRen
CREATE TABLE TolernAccur (
    ValveNo SMALLINT,
    Tolerance REAL,
    Accuracy REAL
);
