-- Paramete.mdb: used by 005
CREATE TABLE Parameter (
    dwRecpMinDispWt DOUBLE
);
