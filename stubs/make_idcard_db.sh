#!/bin/sh
# Stand-in for the ID-card issuing system's database, which can't be had here.
# Creates FOLDER/fdb/IDCARD.FDB with the one table that TimeCard reads, m01_personal_base, and no rows.
# Usage: stubs/make_idcard_db.sh FOLDER   (FOLDER is then entered as IdCardFolder in the settings screen)
set -e
mkdir -p "${1:?usage: make_idcard_db.sh FOLDER}/fdb"
fdb="$(cd "$1/fdb" && pwd)/IDCARD.FDB"
isql-fb -q -ch UTF8 -bail <<SQL
CREATE DATABASE '$fdb' USER 'SYSDBA' PASSWORD 'masterkey' DEFAULT CHARACTER SET UTF8;
CREATE TABLE m01_personal_base
(
  personal_id       VARCHAR(20) NOT NULL PRIMARY KEY
  ,login_id         VARCHAR(50) NOT NULL
  ,person_name      VARCHAR(100)
  ,person_name_kana VARCHAR(100)
  ,member_class     VARCHAR(1)
);
COMMIT;
SQL
echo "$fdb"
