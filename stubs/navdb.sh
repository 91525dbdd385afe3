#!/usr/bin/env bash
# Stand-in for the NAV database server, which does not run here: the installed PostgreSQL cluster,
# reached through ODBC (driver "PostgreSQL Unicode"), with two sample databases, navprimary and
# navsecondary, each holding a table "Object" with the columns that NAVDatabase reads.
# Login over TCP on 127.0.0.1: user nav, password nav. Run as root; it recreates both databases.
set -e
version=$(ls /usr/lib/postgresql | sort -n | tail -n 1)
pg_lsclusters -h | grep -q "^$version main .* online" || pg_ctlcluster "$version" main start
sql() { su postgres -c "PGOPTIONS=--client-min-messages=warning psql -q -v ON_ERROR_STOP=1 $*"; }
for database in navprimary navsecondary
do
    sql "-c \"DROP DATABASE IF EXISTS $database\""
done
sql "-c \"DROP ROLE IF EXISTS nav\""
sql "-c \"CREATE ROLE nav LOGIN PASSWORD 'nav'\""
for database in navprimary navsecondary
do
    sql "-c \"CREATE DATABASE $database OWNER nav\""
    sql "-d $database" <<'SQL'
SET ROLE nav;
CREATE TABLE "Object" ("Type" integer, "Company Name" varchar(30), "ID" integer, "Name" varchar(30),
    "Modified" smallint, "Compiled" smallint, "BLOB Size" integer, "Date" timestamp, "Time" timestamp,
    "Version List" varchar(80), PRIMARY KEY ("Type", "Company Name", "ID"));
INSERT INTO "Object" VALUES
    (0, 'My Company', 18, 'Customer', 0, 1, 0, '2026-01-05', '1754-01-01 10:00', ''),
    (1, '', 18, 'Customer', 0, 1, 4000, '2026-01-05', '1754-01-01 10:00', 'V1'),
    (1, '', 27, 'Item', 0, 1, 4000, '2026-01-05', '1754-01-01 10:00', 'V1'),
    (2, '', 21, 'Customer Card', 0, 1, 3000, '2026-01-05', '1754-01-01 10:00', 'V1'),
    (2, '', 30, 'Item Card', 0, 1, 3000, '2026-01-05', '1754-01-01 10:00', 'V1'),
    (3, '', 101, 'Customer List', 0, 1, 2000, '2026-01-05', '1754-01-01 10:00', 'V1'),
    (5, '', 80, 'Sales Posting', 0, 1, 5000, '2026-01-05', '1754-01-01 10:00', 'V1'),
    (5, '', 90, 'Purchase Posting', 1, 1, 5000, '2026-01-05', '1754-01-01 10:00', 'V1'),
    (5, '', 12, 'Journal Posting', 0, 0, 5000, '2026-01-05', '1754-01-01 10:00', 'V1'),
    (5, '', 22, 'Item Posting', 0, 1, 5000, '2026-01-05', '1754-01-01 10:00', 'V1'),
    (8, '', 50000, 'Sales Overview', 0, 1, 1000, '2026-01-05', '1754-01-01 10:00', 'V1');
SQL
done
sql "-d navprimary" <<'SQL'
INSERT INTO "Object" VALUES (6, '', 50001, 'Export Items', 0, 1, 800, '2026-01-05', '1754-01-01 10:00', 'V1');
SQL
sql "-d navsecondary" <<'SQL'
INSERT INTO "Object" VALUES (9, '', 50002, 'Top Customers', 0, 1, 600, '2026-02-01', '1754-01-01 09:30', 'V2');
UPDATE "Object" SET "Name" = 'Item Master' WHERE "Type" = 1 AND "ID" = 27;
UPDATE "Object" SET "Time" = '1754-01-01 11:00' WHERE "Type" = 2 AND "ID" = 21;
UPDATE "Object" SET "Date" = '2025-12-01' WHERE "Type" = 2 AND "ID" = 30;
UPDATE "Object" SET "Version List" = 'V2' WHERE "Type" = 3;
UPDATE "Object" SET "Modified" = 1 - "Modified" WHERE "ID" IN (80, 90);
UPDATE "Object" SET "Compiled" = 1 - "Compiled" WHERE "ID" IN (12, 22);
UPDATE "Object" SET "BLOB Size" = 1200 WHERE "Type" = 8;
SQL
