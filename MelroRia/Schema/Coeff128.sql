-- Coeff128.mdb: used by BralaTia
CREATE TABLE COEFFCALTIME (
    nValveNo SMALLINT,
    CalTime1 INT,
    CalTime2 INT,
    CalTime3 INT,
    CalTime4 INT,
    CalTime5 INT,
    CalTime6 INT,
    CalTime7 INT,
    CalTime8 INT
);
