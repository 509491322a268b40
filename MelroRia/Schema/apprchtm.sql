-- apprchtm.mdb: used by 005, 010
CREATE TABLE TolernAccur (
    ValveNo SMALLINT,
    Tolerance REAL,
    Accuracy REAL
);
