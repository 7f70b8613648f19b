// Stand-in for Microsoft SQL Server: what PostgreSQL needs to run translated T-SQL. It is put into template1
// once, so every database that CREATE DATABASE makes has it: the citext type, the schemas dbo, tsql (helper
// functions and operators standing for T-SQL's), sys (SQL Server's catalog views, answered from PostgreSQL's
// catalog) and tds (the stand-in's own records: stored procedures and the case of declared names).
namespace SqlServerStandIn.Postgres
{
    /// <summary>
    /// Several T-SQL types and operators behave differently here than in SQL Server. datetime2 and
    /// smalldatetime are plain timestamps, so they keep microseconds, never round to the minute and
    /// accept any timestamp's range. A bit compared with an integer is true for any nonzero number,
    /// whereas SQL Server converts the bit to int, so bit = 2 is false there. Adding or subtracting
    /// a number from a timestamp adds days even for datetime2, where SQL Server rejects the
    /// operation.
    /// </summary>
    public static class Setup
    {
        public const string Version = "6";

        /// <summary>
        /// In this stub, ISNULL returns the common type of both arguments without cutting the
        /// second to the first one's length. SPACE of a negative number gives an empty string
        /// rather than SQL Server's NULL. STR pads on the left but clips a number wider than the
        /// length, where SQL Server returns asterisks. ISNUMERIC rejects currency signs and commas
        /// that SQL Server accepts. ISDATE accepts dates before 1753, which SQL Server rejects.
        /// DATALENGTH counts two bytes per character for all text and always 8 for numbers.
        /// </summary>
        public const string Sql = @"
CREATE EXTENSION IF NOT EXISTS citext;
CREATE SCHEMA IF NOT EXISTS dbo;
CREATE SCHEMA IF NOT EXISTS tsql;
CREATE SCHEMA IF NOT EXISTS sys;
CREATE SCHEMA IF NOT EXISTS tds;
CREATE TABLE IF NOT EXISTS tds.procedures (object_id serial PRIMARY KEY, name citext UNIQUE NOT NULL, source text NOT NULL,
  create_date timestamp NOT NULL DEFAULT localtimestamp, modify_date timestamp NOT NULL DEFAULT localtimestamp);
CREATE TABLE IF NOT EXISTS tds.names (lower_name text PRIMARY KEY, name text NOT NULL);
-- The database's application roles (CREATE APPLICATION ROLE): PostgreSQL's roles belong to the whole cluster.
CREATE TABLE IF NOT EXISTS tds.application_roles (name citext PRIMARY KEY, default_schema citext);

-- T-SQL types that PostgreSQL lacks, as domains, so that columns keep their declared type.
DO $$ DECLARE d text[]; BEGIN
  FOREACH d SLICE 1 IN ARRAY ARRAY[['tinyint', 'smallint CHECK (VALUE BETWEEN 0 AND 255)'], ['datetime2', 'timestamp'],
    ['smalldatetime', 'timestamp'], ['money', 'numeric(19,4)'], ['smallmoney', 'numeric(10,4)']] LOOP
    IF to_regtype('tsql.' || d[1]) IS NULL THEN EXECUTE 'CREATE DOMAIN tsql.' || d[1] || ' AS ' || d[2]; END IF;
  END LOOP;
END $$;
-- COUNT is int in T-SQL (COUNT_BIG is bigint).
CREATE OR REPLACE AGGREGATE tsql.count(*) (SFUNC = int8inc, STYPE = bigint, INITCOND = '0', FINALFUNC = int4);
CREATE OR REPLACE AGGREGATE tsql.count(""any"") (SFUNC = int8inc_any, STYPE = bigint, INITCOND = '0', FINALFUNC = int4);

-- bit is boolean: 1 and 0 may be stored into it and compared with it.
UPDATE pg_cast SET castcontext = 'a' WHERE castsource = 'integer'::regtype AND casttarget = 'boolean'::regtype;
CREATE OR REPLACE FUNCTION tsql.bool_eq(boolean, integer) RETURNS boolean LANGUAGE sql IMMUTABLE AS 'SELECT $1 = ($2 <> 0)';
CREATE OR REPLACE FUNCTION tsql.bool_ne(boolean, integer) RETURNS boolean LANGUAGE sql IMMUTABLE AS 'SELECT $1 <> ($2 <> 0)';
CREATE OR REPLACE FUNCTION tsql.int_eq(integer, boolean) RETURNS boolean LANGUAGE sql IMMUTABLE AS 'SELECT ($1 <> 0) = $2';
CREATE OR REPLACE FUNCTION tsql.int_ne(integer, boolean) RETURNS boolean LANGUAGE sql IMMUTABLE AS 'SELECT ($1 <> 0) <> $2';
DO $$ BEGIN
  CREATE OPERATOR tsql.= (LEFTARG = boolean, RIGHTARG = integer, FUNCTION = tsql.bool_eq);
  CREATE OPERATOR tsql.<> (LEFTARG = boolean, RIGHTARG = integer, FUNCTION = tsql.bool_ne);
  CREATE OPERATOR tsql.= (LEFTARG = integer, RIGHTARG = boolean, FUNCTION = tsql.int_eq);
  CREATE OPERATOR tsql.<> (LEFTARG = integer, RIGHTARG = boolean, FUNCTION = tsql.int_ne);
  -- + joins strings, and adds days to a datetime.
  CREATE OPERATOR tsql.+ (LEFTARG = text, RIGHTARG = text, FUNCTION = textcat);
EXCEPTION WHEN duplicate_function THEN NULL; END $$;
CREATE OR REPLACE FUNCTION tsql.ts_add_days(timestamp, numeric) RETURNS timestamp LANGUAGE sql IMMUTABLE AS 'SELECT $1 + $2 * interval ''1 day''';
CREATE OR REPLACE FUNCTION tsql.ts_sub_days(timestamp, numeric) RETURNS timestamp LANGUAGE sql IMMUTABLE AS 'SELECT $1 - $2 * interval ''1 day''';
DO $$ BEGIN
  CREATE OPERATOR tsql.+ (LEFTARG = timestamp, RIGHTARG = numeric, FUNCTION = tsql.ts_add_days);
  CREATE OPERATOR tsql.- (LEFTARG = timestamp, RIGHTARG = numeric, FUNCTION = tsql.ts_sub_days);
EXCEPTION WHEN duplicate_function THEN NULL; END $$;

CREATE OR REPLACE FUNCTION tsql.isnull(anycompatible, anycompatible) RETURNS anycompatible LANGUAGE sql IMMUTABLE AS 'SELECT COALESCE($1, $2)';
CREATE OR REPLACE FUNCTION tsql.isnull(boolean, integer) RETURNS boolean LANGUAGE sql IMMUTABLE AS 'SELECT COALESCE($1, $2 <> 0)';
CREATE OR REPLACE FUNCTION tsql.isnull(citext, text) RETURNS citext LANGUAGE sql IMMUTABLE AS 'SELECT COALESCE($1, $2::citext)';
CREATE OR REPLACE FUNCTION tsql.getdate() RETURNS timestamp LANGUAGE sql STABLE AS 'SELECT statement_timestamp()::timestamp';
CREATE OR REPLACE FUNCTION tsql.getutcdate() RETURNS timestamp LANGUAGE sql STABLE AS 'SELECT statement_timestamp() AT TIME ZONE ''UTC''';
CREATE OR REPLACE FUNCTION tsql.len(text) RETURNS integer LANGUAGE sql IMMUTABLE AS 'SELECT length(rtrim($1, '' ''))';
CREATE OR REPLACE FUNCTION tsql.len(numeric) RETURNS integer LANGUAGE sql IMMUTABLE AS 'SELECT length($1::text)';
CREATE OR REPLACE FUNCTION tsql.datalength(text) RETURNS integer LANGUAGE sql IMMUTABLE AS 'SELECT 2 * length($1)';
CREATE OR REPLACE FUNCTION tsql.datalength(bytea) RETURNS integer LANGUAGE sql IMMUTABLE AS 'SELECT octet_length($1)';
CREATE OR REPLACE FUNCTION tsql.datalength(numeric) RETURNS integer LANGUAGE sql IMMUTABLE AS 'SELECT 8';
CREATE OR REPLACE FUNCTION tsql.charindex(text, text) RETURNS integer LANGUAGE sql IMMUTABLE AS 'SELECT strpos(lower($2), lower($1))';
CREATE OR REPLACE FUNCTION tsql.charindex(text, text, integer) RETURNS integer LANGUAGE sql IMMUTABLE AS
  'SELECT CASE WHEN COALESCE($3, 1) <= 1 THEN strpos(lower($2), lower($1)) WHEN strpos(lower(substr($2, $3)), lower($1)) = 0 THEN 0 ELSE strpos(lower(substr($2, $3)), lower($1)) + $3 - 1 END';
CREATE OR REPLACE FUNCTION tsql.space(integer) RETURNS text LANGUAGE sql IMMUTABLE AS 'SELECT repeat('' '', $1)';
CREATE OR REPLACE FUNCTION tsql.str(double precision, integer DEFAULT 10, integer DEFAULT 0) RETURNS text LANGUAGE sql IMMUTABLE AS
  'SELECT lpad(round($1::numeric, $3)::text, $2)';
CREATE OR REPLACE FUNCTION tsql.isnumeric(text) RETURNS integer LANGUAGE sql IMMUTABLE AS
  'SELECT CASE WHEN $1 ~ ''^\s*[-+]?(\d+\.?\d*|\.\d+)([eE][-+]?\d+)?\s*$'' THEN 1 ELSE 0 END';
CREATE OR REPLACE FUNCTION tsql.isdate(text) RETURNS integer LANGUAGE plpgsql IMMUTABLE AS
  'BEGIN PERFORM $1::timestamp; RETURN 1; EXCEPTION WHEN others THEN RETURN 0; END';
CREATE OR REPLACE FUNCTION tsql.year(timestamp) RETURNS integer LANGUAGE sql IMMUTABLE AS 'SELECT extract(year FROM $1)::integer';
CREATE OR REPLACE FUNCTION tsql.month(timestamp) RETURNS integer LANGUAGE sql IMMUTABLE AS 'SELECT extract(month FROM $1)::integer';
CREATE OR REPLACE FUNCTION tsql.day(timestamp) RETURNS integer LANGUAGE sql IMMUTABLE AS 'SELECT extract(day FROM $1)::integer';
CREATE OR REPLACE FUNCTION tsql.square(double precision) RETURNS double precision LANGUAGE sql IMMUTABLE AS 'SELECT $1 * $1';
CREATE OR REPLACE FUNCTION tsql.stuff(text, integer, integer, text) RETURNS text LANGUAGE sql IMMUTABLE AS 'SELECT overlay($1 placing COALESCE($4, '''') from $2 for $3)';
CREATE OR REPLACE FUNCTION tsql.round(numeric, integer, integer DEFAULT 0) RETURNS numeric LANGUAGE sql IMMUTABLE AS
  'SELECT CASE WHEN $3 = 0 THEN round($1, $2) ELSE trunc($1, $2) END';
CREATE OR REPLACE FUNCTION tsql.round(double precision, integer, integer DEFAULT 0) RETURNS double precision LANGUAGE sql IMMUTABLE AS
  'SELECT (CASE WHEN $3 = 0 THEN round($1::numeric, $2) ELSE trunc($1::numeric, $2) END)::double precision';
CREATE OR REPLACE FUNCTION tsql.quotename(text, text DEFAULT '[') RETURNS text LANGUAGE sql IMMUTABLE AS
  'SELECT CASE WHEN $2 = ''['' THEN ''['' || replace($1, '']'', '']]'') || '']'' ELSE $2 || replace($1, $2, $2 || $2) || $2 END';
CREATE OR REPLACE FUNCTION tsql.eomonth(timestamp) RETURNS date LANGUAGE sql IMMUTABLE AS
  'SELECT (date_trunc(''month'', $1) + interval ''1 month - 1 day'')::date';
CREATE OR REPLACE FUNCTION tsql.ltrim(text) RETURNS text LANGUAGE sql IMMUTABLE AS 'SELECT ltrim($1, '' '')';
CREATE OR REPLACE FUNCTION tsql.ltrim(citext) RETURNS citext LANGUAGE sql IMMUTABLE AS 'SELECT ltrim($1::text, '' '')::citext';
CREATE OR REPLACE FUNCTION tsql.rtrim(text) RETURNS text LANGUAGE sql IMMUTABLE AS 'SELECT rtrim($1, '' '')';
CREATE OR REPLACE FUNCTION tsql.rtrim(citext) RETURNS citext LANGUAGE sql IMMUTABLE AS 'SELECT rtrim($1::text, '' '')::citext';
CREATE OR REPLACE FUNCTION tsql.left(text, integer) RETURNS text LANGUAGE sql IMMUTABLE AS 'SELECT left($1, $2)';
CREATE OR REPLACE FUNCTION tsql.left(citext, integer) RETURNS citext LANGUAGE sql IMMUTABLE AS 'SELECT left($1::text, $2)::citext';
CREATE OR REPLACE FUNCTION tsql.right(text, integer) RETURNS text LANGUAGE sql IMMUTABLE AS 'SELECT right($1, $2)';
CREATE OR REPLACE FUNCTION tsql.right(citext, integer) RETURNS citext LANGUAGE sql IMMUTABLE AS 'SELECT right($1::text, $2)::citext';
CREATE OR REPLACE FUNCTION tsql.upper(text) RETURNS text LANGUAGE sql IMMUTABLE AS 'SELECT upper($1)';
CREATE OR REPLACE FUNCTION tsql.upper(citext) RETURNS citext LANGUAGE sql IMMUTABLE AS 'SELECT upper($1::text)::citext';
CREATE OR REPLACE FUNCTION tsql.lower(text) RETURNS text LANGUAGE sql IMMUTABLE AS 'SELECT lower($1)';
CREATE OR REPLACE FUNCTION tsql.lower(citext) RETURNS citext LANGUAGE sql IMMUTABLE AS 'SELECT lower($1::text)::citext';
CREATE OR REPLACE FUNCTION tsql.substring(text, integer, integer) RETURNS text LANGUAGE sql IMMUTABLE AS
  'SELECT CASE WHEN $2 < 1 THEN substr($1, 1, greatest($3 + $2 - 1, 0)) ELSE substr($1, $2, $3) END';
CREATE OR REPLACE FUNCTION tsql.substring(citext, integer, integer) RETURNS citext LANGUAGE sql IMMUTABLE AS
  'SELECT tsql.substring($1::text, $2, $3)::citext';
CREATE OR REPLACE FUNCTION tsql.substring(bytea, integer, integer) RETURNS bytea LANGUAGE sql IMMUTABLE AS 'SELECT substr($1, $2, $3)';
CREATE OR REPLACE FUNCTION tsql.replace(text, text, text) RETURNS text LANGUAGE sql IMMUTABLE AS
  'SELECT regexp_replace($1, regexp_replace($2, ''([\\.^$|()\[\]{}*+?])'', ''\\\1'', ''g''), replace(COALESCE($3, ''''), ''\'', ''\\''), ''gi'')';
CREATE OR REPLACE FUNCTION tsql.replace(citext, text, text) RETURNS citext LANGUAGE sql IMMUTABLE AS 'SELECT tsql.replace($1::text, $2, $3)::citext';

CREATE OR REPLACE FUNCTION tsql.datepart_unit(text) RETURNS text LANGUAGE sql IMMUTABLE AS $f$
  SELECT CASE lower($1) WHEN 'yy' THEN 'year' WHEN 'yyyy' THEN 'year' WHEN 'qq' THEN 'quarter' WHEN 'q' THEN 'quarter'
    WHEN 'mm' THEN 'month' WHEN 'm' THEN 'month' WHEN 'dy' THEN 'dayofyear' WHEN 'y' THEN 'dayofyear' WHEN 'dd' THEN 'day'
    WHEN 'd' THEN 'day' WHEN 'wk' THEN 'week' WHEN 'ww' THEN 'week' WHEN 'dw' THEN 'weekday' WHEN 'w' THEN 'weekday'
    WHEN 'hh' THEN 'hour' WHEN 'mi' THEN 'minute' WHEN 'n' THEN 'minute' WHEN 'ss' THEN 'second' WHEN 's' THEN 'second'
    WHEN 'ms' THEN 'millisecond' WHEN 'mcs' THEN 'microsecond' ELSE lower($1) END $f$;
CREATE OR REPLACE FUNCTION tsql.dateadd(text, numeric, timestamp) RETURNS timestamp LANGUAGE sql IMMUTABLE AS $f$
  SELECT CASE tsql.datepart_unit($1)
    WHEN 'year' THEN $3 + trunc($2) * interval '1 year' WHEN 'quarter' THEN $3 + trunc($2) * interval '3 months'
    WHEN 'month' THEN $3 + trunc($2) * interval '1 month' WHEN 'week' THEN $3 + trunc($2) * interval '1 week'
    WHEN 'hour' THEN $3 + trunc($2) * interval '1 hour' WHEN 'minute' THEN $3 + trunc($2) * interval '1 minute'
    WHEN 'second' THEN $3 + trunc($2) * interval '1 second' WHEN 'millisecond' THEN $3 + trunc($2) * interval '1 millisecond'
    WHEN 'microsecond' THEN $3 + trunc($2) * interval '1 microsecond'
    ELSE $3 + trunc($2) * interval '1 day' END $f$;
CREATE OR REPLACE FUNCTION tsql.datediff(text, timestamp, timestamp) RETURNS integer LANGUAGE sql IMMUTABLE AS $f$
  SELECT (CASE tsql.datepart_unit($1)
    WHEN 'year' THEN extract(year FROM $3) - extract(year FROM $2)
    WHEN 'quarter' THEN (extract(year FROM $3) - extract(year FROM $2)) * 4 + extract(quarter FROM $3) - extract(quarter FROM $2)
    WHEN 'month' THEN (extract(year FROM $3) - extract(year FROM $2)) * 12 + extract(month FROM $3) - extract(month FROM $2)
    WHEN 'week' THEN ((($3::date - extract(dow FROM $3)::integer) - ($2::date - extract(dow FROM $2)::integer)) / 7)
    WHEN 'hour' THEN extract(epoch FROM date_trunc('hour', $3) - date_trunc('hour', $2)) / 3600
    WHEN 'minute' THEN extract(epoch FROM date_trunc('minute', $3) - date_trunc('minute', $2)) / 60
    WHEN 'second' THEN extract(epoch FROM date_trunc('second', $3) - date_trunc('second', $2))
    WHEN 'millisecond' THEN extract(epoch FROM date_trunc('milliseconds', $3) - date_trunc('milliseconds', $2)) * 1000
    ELSE $3::date - $2::date END)::integer $f$;
CREATE OR REPLACE FUNCTION tsql.datepart(text, timestamp) RETURNS integer LANGUAGE sql IMMUTABLE AS $f$
  SELECT (CASE tsql.datepart_unit($1)
    WHEN 'year' THEN extract(year FROM $2) WHEN 'quarter' THEN extract(quarter FROM $2) WHEN 'month' THEN extract(month FROM $2)
    WHEN 'dayofyear' THEN extract(doy FROM $2) WHEN 'week' THEN extract(week FROM $2) WHEN 'weekday' THEN extract(dow FROM $2) + 1
    WHEN 'hour' THEN extract(hour FROM $2) WHEN 'minute' THEN extract(minute FROM $2) WHEN 'second' THEN floor(extract(second FROM $2))
    WHEN 'millisecond' THEN floor(extract(milliseconds FROM $2)) % 1000 ELSE extract(day FROM $2) END)::integer $f$;
CREATE OR REPLACE FUNCTION tsql.datename(text, timestamp) RETURNS text LANGUAGE sql IMMUTABLE AS $f$
  SELECT CASE tsql.datepart_unit($1) WHEN 'month' THEN to_char($2, 'FMMonth') WHEN 'weekday' THEN to_char($2, 'FMDay')
    ELSE tsql.datepart($1, $2)::text END $f$;
CREATE OR REPLACE FUNCTION tsql.convert_text(timestamp, integer) RETURNS citext LANGUAGE sql IMMUTABLE AS $f$
  SELECT (CASE $2
    WHEN 1 THEN to_char($1, 'MM/DD/YY') WHEN 101 THEN to_char($1, 'MM/DD/YYYY') WHEN 2 THEN to_char($1, 'YY.MM.DD')
    WHEN 102 THEN to_char($1, 'YYYY.MM.DD') WHEN 3 THEN to_char($1, 'DD/MM/YY') WHEN 103 THEN to_char($1, 'DD/MM/YYYY')
    WHEN 4 THEN to_char($1, 'DD.MM.YY') WHEN 104 THEN to_char($1, 'DD.MM.YYYY') WHEN 5 THEN to_char($1, 'DD-MM-YY')
    WHEN 105 THEN to_char($1, 'DD-MM-YYYY') WHEN 6 THEN to_char($1, 'DD Mon YY') WHEN 106 THEN to_char($1, 'DD Mon YYYY')
    WHEN 7 THEN to_char($1, 'Mon DD, YY') WHEN 107 THEN to_char($1, 'Mon DD, YYYY') WHEN 8 THEN to_char($1, 'HH24:MI:SS')
    WHEN 108 THEN to_char($1, 'HH24:MI:SS') WHEN 10 THEN to_char($1, 'MM-DD-YY') WHEN 110 THEN to_char($1, 'MM-DD-YYYY')
    WHEN 11 THEN to_char($1, 'YY/MM/DD') WHEN 111 THEN to_char($1, 'YYYY/MM/DD') WHEN 12 THEN to_char($1, 'YYMMDD')
    WHEN 112 THEN to_char($1, 'YYYYMMDD') WHEN 20 THEN to_char($1, 'YYYY-MM-DD HH24:MI:SS') WHEN 120 THEN to_char($1, 'YYYY-MM-DD HH24:MI:SS')
    WHEN 21 THEN to_char($1, 'YYYY-MM-DD HH24:MI:SS.MS') WHEN 121 THEN to_char($1, 'YYYY-MM-DD HH24:MI:SS.MS')
    WHEN 23 THEN to_char($1, 'YYYY-MM-DD') WHEN 126 THEN to_char($1, 'YYYY-MM-DD""T""HH24:MI:SS.MS')
    WHEN 127 THEN to_char($1, 'YYYY-MM-DD""T""HH24:MI:SS.MS') WHEN 114 THEN to_char($1, 'HH24:MI:SS:MS')
    ELSE to_char($1, 'Mon DD YYYY FMHH12:MIAM') END)::citext $f$;
CREATE OR REPLACE FUNCTION tsql.convert_text(text, integer) RETURNS citext LANGUAGE sql IMMUTABLE AS 'SELECT $1::citext';
CREATE OR REPLACE FUNCTION tsql.convert_text(numeric, integer) RETURNS citext LANGUAGE sql IMMUTABLE AS 'SELECT $1::text::citext';
CREATE OR REPLACE FUNCTION tsql.to_datetime(text, integer) RETURNS timestamp LANGUAGE sql IMMUTABLE AS $f$
  SELECT CASE WHEN $2 IN (3, 103, 4, 104, 5, 105) THEN to_timestamp($1, 'DD/MM/YYYY HH24:MI:SS')::timestamp
    WHEN $2 IN (1, 101, 10, 110) THEN to_timestamp($1, 'MM/DD/YYYY HH24:MI:SS')::timestamp
    WHEN $2 IN (12, 112) THEN to_timestamp($1, 'YYYYMMDD')::timestamp ELSE $1::timestamp END $f$;

CREATE SEQUENCE IF NOT EXISTS tsql.rowversion_seq;
CREATE OR REPLACE FUNCTION tsql.rowversion() RETURNS bytea LANGUAGE sql VOLATILE AS 'SELECT int8send(nextval(''tsql.rowversion_seq''))';

-- UPDATE ... SET column .WRITE (data, offset, length).
CREATE OR REPLACE FUNCTION tsql.write(bytea, bytea, bigint, bigint) RETURNS bytea LANGUAGE sql IMMUTABLE AS $f$
  SELECT CASE WHEN $1 IS NULL THEN $2 WHEN $3 IS NULL THEN $1 || $2 WHEN $4 IS NULL THEN substr($1, 1, $3::integer) || $2
    ELSE overlay($1 placing $2 from ($3 + 1)::integer for $4::integer) END $f$;
CREATE OR REPLACE FUNCTION tsql.write(text, text, bigint, bigint) RETURNS text LANGUAGE sql IMMUTABLE AS $f$
  SELECT CASE WHEN $1 IS NULL THEN $2 WHEN $3 IS NULL THEN $1 || $2 WHEN $4 IS NULL THEN substr($1, 1, $3::integer) || $2
    ELSE overlay($1 placing $2 from ($3 + 1)::integer for $4::integer) END $f$;

-- Full-text search: a column's words, or the text of a stored document.
CREATE OR REPLACE FUNCTION tsql.bytea_text(bytea) RETURNS text LANGUAGE plpgsql IMMUTABLE AS $f$
BEGIN
  RETURN convert_from($1, 'UTF8');
EXCEPTION WHEN others THEN
  RETURN regexp_replace(encode($1, 'escape'), '\\[0-7]{3}', ' ', 'g');
END $f$;
CREATE OR REPLACE FUNCTION tsql.fts_doc(text) RETURNS tsvector LANGUAGE sql IMMUTABLE AS 'SELECT to_tsvector(''english'', COALESCE($1, ''''))';
CREATE OR REPLACE FUNCTION tsql.fts_doc(bytea) RETURNS tsvector LANGUAGE sql IMMUTABLE AS 'SELECT to_tsvector(''english'', COALESCE(tsql.bytea_text($1), ''''))';

-- Catalog functions.
CREATE OR REPLACE FUNCTION tsql.db_name() RETURNS citext LANGUAGE sql STABLE AS 'SELECT current_database()::citext';
CREATE OR REPLACE FUNCTION tsql.db_name(integer) RETURNS citext LANGUAGE sql STABLE AS 'SELECT datname::citext FROM pg_database WHERE oid = $1';
CREATE OR REPLACE FUNCTION tsql.db_id() RETURNS integer LANGUAGE sql STABLE AS 'SELECT oid::integer FROM pg_database WHERE datname = current_database()';
CREATE OR REPLACE FUNCTION tsql.db_id(text) RETURNS integer LANGUAGE sql STABLE AS 'SELECT oid::integer FROM pg_database WHERE lower(datname) = lower($1)';
CREATE OR REPLACE FUNCTION tsql.pg_name(text) RETURNS text LANGUAGE sql IMMUTABLE AS $f$
  SELECT string_agg(quote_ident(lower(trim(both '[]""' FROM p))), '.' ORDER BY n)
  FROM unnest(string_to_array(regexp_replace($1, '^(tempdb|master)\.[^.]*\.', ''), '.')) WITH ORDINALITY AS x(p, n) WHERE p <> '' $f$;
CREATE OR REPLACE FUNCTION tsql.proc_name(text) RETURNS text LANGUAGE sql IMMUTABLE AS $f$
  SELECT CASE WHEN strpos(n, '.') = 0 THEN 'dbo.' || n ELSE n END
  FROM (SELECT lower(regexp_replace(regexp_replace($1, '[\[\]""]', '', 'g'), '^[^.]*\.([^.]*\.[^.]*)$', '\1')) AS n) x $f$;
CREATE OR REPLACE FUNCTION tsql.object_id(text, text DEFAULT NULL) RETURNS integer LANGUAGE sql STABLE AS $f$
  SELECT COALESCE(to_regclass(tsql.pg_name($1))::oid::integer,
    (SELECT 2000000000 + object_id FROM tds.procedures WHERE name = tsql.proc_name($1)),
    (SELECT oid::integer FROM pg_constraint WHERE conname = lower(regexp_replace($1, '^.*\.', '')) LIMIT 1)) $f$;
CREATE OR REPLACE FUNCTION tsql.object_name(integer, integer DEFAULT NULL) RETURNS citext LANGUAGE sql STABLE AS $f$
  SELECT COALESCE((SELECT relname::citext FROM pg_class WHERE oid = $1::oid AND $1 > 0),
    (SELECT regexp_replace(name, '^.*\.', '')::citext FROM tds.procedures WHERE object_id = $1 - 2000000000)) $f$;
CREATE OR REPLACE FUNCTION tsql.schema_name() RETURNS citext LANGUAGE sql STABLE AS 'SELECT ''dbo''::citext';
CREATE OR REPLACE FUNCTION tsql.schema_name(integer) RETURNS citext LANGUAGE sql STABLE AS 'SELECT nspname::citext FROM pg_namespace WHERE oid = $1::oid';
CREATE OR REPLACE FUNCTION tsql.objectproperty(integer, text) RETURNS integer LANGUAGE sql STABLE AS $f$
  SELECT CASE lower($2) WHEN 'isusertable' THEN (SELECT CASE WHEN relkind IN ('r', 'p') THEN 1 ELSE 0 END FROM pg_class WHERE oid = $1::oid)
    WHEN 'isprocedure' THEN CASE WHEN $1 > 2000000000 THEN 1 ELSE 0 END
    WHEN 'isview' THEN (SELECT CASE WHEN relkind = 'v' THEN 1 ELSE 0 END FROM pg_class WHERE oid = $1::oid)
    WHEN 'tablehasidentity' THEN (SELECT count(*)::integer FROM pg_attribute WHERE attrelid = $1::oid AND attidentity <> '')
    ELSE NULL END $f$;
CREATE OR REPLACE FUNCTION tsql.columnproperty(integer, text, text) RETURNS integer LANGUAGE sql STABLE AS $f$
  SELECT CASE lower($3) WHEN 'isidentity' THEN CASE WHEN attidentity <> '' THEN 1 ELSE 0 END
    WHEN 'allowsnull' THEN CASE WHEN attnotnull THEN 0 ELSE 1 END ELSE NULL END
  FROM pg_attribute WHERE attrelid = $1::oid AND attname = lower($2) $f$;
CREATE OR REPLACE FUNCTION tsql.col_length(text, text) RETURNS integer LANGUAGE sql STABLE AS $f$
  SELECT CASE WHEN atttypmod > 4 THEN atttypmod - 4 WHEN attlen > 0 THEN attlen ELSE -1 END::integer
  FROM pg_attribute WHERE attrelid = to_regclass(tsql.pg_name($1)) AND attname = lower($2) AND NOT attisdropped $f$;
CREATE OR REPLACE FUNCTION tsql.ident_current(text) RETURNS numeric LANGUAGE sql STABLE AS $f$
  SELECT pg_sequence_last_value(pg_get_serial_sequence(tsql.pg_name($1), attname)::regclass)::numeric
  FROM pg_attribute WHERE attrelid = to_regclass(tsql.pg_name($1)) AND attidentity <> '' $f$;
CREATE OR REPLACE FUNCTION tsql.serverproperty(text) RETURNS citext LANGUAGE sql STABLE AS $f$
  SELECT (CASE lower($1) WHEN 'productversion' THEN '11.0.2100.60' WHEN 'productlevel' THEN 'RTM'
    WHEN 'edition' THEN 'PostgreSQL ' || current_setting('server_version') || ' (SQL Server stand-in)' WHEN 'engineedition' THEN '3'
    WHEN 'servername' THEN '127.0.0.1' WHEN 'machinename' THEN '127.0.0.1' WHEN 'instancename' THEN NULL
    WHEN 'collation' THEN 'SQL_Latin1_General_CP1_CI_AS' WHEN 'isfulltextinstalled' THEN '1' WHEN 'isintegratedsecurityonly' THEN '0'
    WHEN 'isclustered' THEN '0' WHEN 'filestreamconfiguredlevel' THEN '0' WHEN 'filestreameffectivelevel' THEN '0'
    WHEN 'filestreamsharename' THEN NULL WHEN 'processid' THEN pg_backend_pid()::text WHEN 'issingleuser' THEN '0'
    WHEN 'ishadrenabled' THEN '0' ELSE NULL END)::citext $f$;
CREATE OR REPLACE FUNCTION tsql.databasepropertyex(text, text) RETURNS citext LANGUAGE sql STABLE AS $f$
  SELECT (CASE WHEN NOT EXISTS (SELECT 1 FROM pg_database WHERE lower(datname) = lower($1)) THEN NULL
    ELSE CASE lower($2) WHEN 'status' THEN 'ONLINE' WHEN 'collation' THEN 'SQL_Latin1_General_CP1_CI_AS'
    WHEN 'isfulltextenabled' THEN '1' WHEN 'recovery' THEN 'FULL' WHEN 'updateability' THEN 'READ_WRITE'
    WHEN 'useraccess' THEN 'MULTI_USER' WHEN 'version' THEN '706' WHEN 'isautoclose' THEN '0' WHEN 'isautoshrink' THEN '0'
    ELSE NULL END END)::citext $f$;
CREATE OR REPLACE FUNCTION tsql.fulltextserviceproperty(text) RETURNS integer LANGUAGE sql STABLE AS
  'SELECT CASE lower($1) WHEN ''isfulltextinstalled'' THEN 1 ELSE 0 END';
CREATE OR REPLACE FUNCTION tsql.fulltextcatalogproperty(text, text) RETURNS integer LANGUAGE sql STABLE AS 'SELECT 0';
CREATE OR REPLACE FUNCTION tsql.is_srvrolemember(text, text DEFAULT NULL) RETURNS integer LANGUAGE sql STABLE AS
  'SELECT CASE WHEN rolsuper THEN 1 ELSE 0 END FROM pg_roles WHERE rolname = current_user';
CREATE OR REPLACE FUNCTION tsql.is_member(text) RETURNS integer LANGUAGE sql STABLE AS
  'SELECT CASE WHEN rolsuper THEN 1 ELSE 0 END FROM pg_roles WHERE rolname = current_user';
CREATE OR REPLACE FUNCTION tsql.has_dbaccess(text) RETURNS integer LANGUAGE sql STABLE AS
  'SELECT CASE WHEN EXISTS (SELECT 1 FROM pg_database WHERE lower(datname) = lower($1)) THEN 1 ELSE 0 END';

-- SQL Server's catalog views, from PostgreSQL's catalog, with names in the case they were declared in.
CREATE OR REPLACE FUNCTION tsql.declared(name) RETURNS citext LANGUAGE sql STABLE AS
  'SELECT COALESCE((SELECT n.name FROM tds.names n WHERE n.lower_name = $1::text), $1::text)::citext';
CREATE OR REPLACE VIEW sys.databases AS
  SELECT datname::citext AS name, oid::integer AS database_id, (pg_stat_file('base/' || oid || '/PG_VERSION', true)).modification::timestamp AS create_date,
    110 AS compatibility_level, 'SQL_Latin1_General_CP1_CI_AS'::citext AS collation_name, 0::smallint AS state,
    'ONLINE'::citext AS state_desc, 'MULTI_USER'::citext AS user_access_desc, 'FULL'::citext AS recovery_model_desc,
    true AS is_fulltext_enabled, false AS is_broker_enabled, 0::smallint AS snapshot_isolation_state, false AS is_read_committed_snapshot_on,
    NOT datallowconn AS is_read_only, 0 AS owner_sid, true AS is_master_key_encrypted_by_server, false AS is_auto_close_on
  FROM pg_database WHERE NOT datistemplate AND datname <> 'postgres';
CREATE OR REPLACE VIEW sys.schemas AS
  SELECT tsql.declared(nspname) AS name, oid::integer AS schema_id, 1 AS principal_id FROM pg_namespace
  WHERE nspname NOT LIKE 'pg\_%' AND nspname NOT IN ('information_schema', 'tsql', 'tds', 'public');
CREATE OR REPLACE VIEW sys.objects AS
  SELECT tsql.declared(c.relname) AS name, c.oid::integer AS object_id, c.relnamespace::integer AS schema_id, 0 AS parent_object_id,
    (CASE c.relkind WHEN 'v' THEN 'V' ELSE 'U' END)::citext AS type, (CASE c.relkind WHEN 'v' THEN 'VIEW' ELSE 'USER_TABLE' END)::citext AS type_desc,
    NULL::timestamp AS create_date, NULL::timestamp AS modify_date, false AS is_ms_shipped
  FROM pg_class c JOIN sys.schemas s ON s.schema_id = c.relnamespace::integer WHERE c.relkind IN ('r', 'v', 'p')
  UNION ALL
  SELECT regexp_replace(p.name, '^.*\.', '')::citext, 2000000000 + p.object_id, s.oid::integer, 0, 'P'::citext, 'SQL_STORED_PROCEDURE'::citext,
    p.create_date, p.modify_date, false
  FROM tds.procedures p JOIN pg_namespace s ON s.nspname = split_part(p.name, '.', 1)
  UNION ALL
  SELECT k.conname::citext, k.oid::integer, k.connamespace::integer, k.conrelid::integer,
    (CASE k.contype WHEN 'p' THEN 'PK' WHEN 'f' THEN 'F' WHEN 'u' THEN 'UQ' ELSE 'C' END)::citext,
    (CASE k.contype WHEN 'p' THEN 'PRIMARY_KEY_CONSTRAINT' WHEN 'f' THEN 'FOREIGN_KEY_CONSTRAINT' WHEN 'u' THEN 'UNIQUE_CONSTRAINT' ELSE 'CHECK_CONSTRAINT' END)::citext,
    NULL::timestamp, NULL::timestamp, false
  FROM pg_constraint k JOIN sys.schemas s ON s.schema_id = k.connamespace::integer WHERE k.contype IN ('p', 'f', 'u', 'c');
CREATE OR REPLACE VIEW sys.tables AS SELECT * FROM sys.objects WHERE type = 'U';
CREATE OR REPLACE VIEW sys.views AS SELECT * FROM sys.objects WHERE type = 'V';
CREATE OR REPLACE VIEW sys.procedures AS SELECT * FROM sys.objects WHERE type = 'P';
CREATE OR REPLACE VIEW sys.columns AS
  SELECT a.attrelid::integer AS object_id, tsql.declared(a.attname) AS name, a.attnum::integer AS column_id, a.atttypid::integer AS system_type_id,
    a.atttypid::integer AS user_type_id, (CASE WHEN a.atttypmod > 4 THEN a.atttypmod - 4 WHEN a.attlen > 0 THEN a.attlen ELSE -1 END)::smallint AS max_length,
    NOT a.attnotnull AS is_nullable, a.attidentity <> '' AS is_identity, a.attgenerated <> '' AS is_computed
  FROM pg_attribute a JOIN sys.objects o ON o.object_id = a.attrelid::integer WHERE a.attnum > 0 AND NOT a.attisdropped;
CREATE OR REPLACE VIEW sys.indexes AS
  SELECT i.indrelid::integer AS object_id, c.relname::citext AS name, row_number() OVER (PARTITION BY i.indrelid ORDER BY i.indexrelid)::integer AS index_id,
    i.indisprimary AS is_primary_key, i.indisunique AS is_unique, (CASE WHEN i.indisclustered THEN 1 ELSE 2 END)::smallint AS type
  FROM pg_index i JOIN pg_class c ON c.oid = i.indexrelid JOIN sys.objects o ON o.object_id = i.indrelid::integer;
CREATE OR REPLACE VIEW sys.types AS
  SELECT typname::citext AS name, oid::integer AS system_type_id, oid::integer AS user_type_id FROM pg_type WHERE typtype = 'b';
CREATE OR REPLACE VIEW sys.server_principals AS
  SELECT rolname::citext AS name, oid::integer AS principal_id, (CASE WHEN rolcanlogin THEN 'S' ELSE 'R' END)::citext AS type, 0 AS sid,
    'us_english'::citext AS default_language_name FROM pg_roles;
DROP VIEW IF EXISTS sys.database_principals;
CREATE VIEW sys.database_principals AS
  SELECT name, principal_id, type, sid, default_language_name, NULL::citext AS default_schema_name FROM sys.server_principals
  UNION ALL
  SELECT name, 1000000000 + row_number() OVER (ORDER BY name)::integer, 'A'::citext, NULL, NULL, default_schema FROM tds.application_roles;
-- SQL Server's full-text catalogs, Service Broker queues and FILESTREAM files have no counterpart in PostgreSQL: none exist.
CREATE OR REPLACE VIEW sys.fulltext_catalogs AS SELECT NULL::citext AS name, NULL::integer AS fulltext_catalog_id, NULL::boolean AS is_default WHERE false;
CREATE OR REPLACE VIEW sys.fulltext_indexes AS SELECT NULL::integer AS object_id, NULL::integer AS fulltext_catalog_id, NULL::boolean AS is_enabled WHERE false;
CREATE OR REPLACE VIEW sys.symmetric_keys AS SELECT NULL::citext AS name WHERE false;
CREATE OR REPLACE VIEW sys.service_queues AS SELECT NULL::citext AS name, NULL::integer AS object_id WHERE false;
CREATE OR REPLACE VIEW sys.database_files AS
  SELECT 1 AS file_id, 0::smallint AS type, 'ROWS'::citext AS type_desc, current_database()::citext AS name,
    (current_setting('data_directory') || '/base')::citext AS physical_name, (pg_database_size(current_database()) / 8192)::integer AS size;
CREATE OR REPLACE VIEW sys.filegroups AS SELECT 'PRIMARY'::citext AS name, 1 AS data_space_id, 'FG'::citext AS type, true AS is_default;
CREATE OR REPLACE VIEW sys.sysdatabases AS SELECT name, database_id AS dbid FROM sys.databases;
CREATE OR REPLACE VIEW sys.sysobjects AS SELECT name, object_id AS id, type AS xtype, schema_id AS uid FROM sys.objects;
";
    }
}
