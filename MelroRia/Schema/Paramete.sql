-- Paramete.mdb: used by DalleTor
CREATE TABLE Parameter (
    dwRecpMinDispWt DOUBLE
);
