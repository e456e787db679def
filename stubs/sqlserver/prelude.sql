-- Stands in for SQL Server: what the T-SQL rewrite (Tsql.cs) cannot express, run into each new
-- database before demo.sql.

-- Dates typed as text are read day first ('14.12.2026'), as on a Polish server.
do $$ begin execute format('alter database %I set datestyle = %L', current_database(), 'ISO, DMY'); end $$;
set datestyle = 'ISO, DMY';

-- text + text concatenates; NULL + text is NULL, as in T-SQL. Only this one string operator exists,
-- so varchar + varchar and 'a' + 'b' (unknown literals) resolve to it.
create function tsql_concat(a text, b text) returns text language sql immutable strict as 'select a || b';
create operator + (leftarg = text, rightarg = text, function = tsql_concat);

-- datetime + n and datetime - n count days.
create function tsql_adddays(a timestamp, n integer) returns timestamp language sql immutable strict as $$select a + n * interval '1 day'$$;
create operator + (leftarg = timestamp, rightarg = integer, function = tsql_adddays);
create function tsql_subdays(a timestamp, n integer) returns timestamp language sql immutable strict as $$select a - n * interval '1 day'$$;
create operator - (leftarg = timestamp, rightarg = integer, function = tsql_subdays);

-- convert(varchar(n), x, style), cut to n characters. Style 0 of a number: two decimals ("123.45");
-- of a date: "Dec 14 2026 10:00AM". Style 120: "2026-12-14 10:00:00".
create function tsql_convert(x numeric, styl integer, n integer) returns varchar language sql immutable as
  $$select left(case when styl = 0 then round(x, 2)::text else x::text end, n)$$;
create function tsql_convert(x timestamp, styl integer, n integer) returns varchar language sql immutable as
  $$select left(case styl
      when 120 then to_char(x, 'YYYY-MM-DD HH24:MI:SS')
      when 0 then to_char(x, 'Mon ') || lpad(to_char(x, 'FMDD'), 2) || to_char(x, ' YYYY ') || lpad(to_char(x, 'FMHH12:MI'), 5) || to_char(x, 'AM')
      else x::text end, n)$$;
create function tsql_convert(x text, styl integer, n integer) returns varchar language sql immutable as
  $$select left(x, n)$$;

-- datediff(unit, a, b): the number of unit boundaries crossed from a to b.
create function tsql_datediff(unit text, a timestamp, b timestamp) returns integer language sql immutable as
  $$select case unit
      when 'day' then b::date - a::date
      when 'dd' then b::date - a::date
      when 'month' then ((extract(year from b) - extract(year from a)) * 12 + extract(month from b) - extract(month from a))::integer
      when 'year' then (extract(year from b) - extract(year from a))::integer
      when 'hour' then (extract(epoch from date_trunc('hour', b) - date_trunc('hour', a)) / 3600)::integer
      when 'minute' then (extract(epoch from date_trunc('minute', b) - date_trunc('minute', a)) / 60)::integer
      when 'second' then (extract(epoch from date_trunc('second', b) - date_trunc('second', a)))::integer
    end$$;

-- sys.objects: one row per table, written when the table is really created (and dropped).
create schema sys;
create table sys.objects (object_id oid, name text, type char(2), type_desc text, create_date timestamp, modify_date timestamp);

create function sys.tsql_objects_ddl() returns event_trigger language plpgsql as $$
declare r record;
begin
  for r in select * from pg_event_trigger_ddl_commands() where object_type = 'table' loop
    if r.command_tag = 'CREATE TABLE' then
      insert into sys.objects select r.objid, relname, 'U', 'user_table', localtimestamp, localtimestamp from pg_class where oid = r.objid;
    else
      update sys.objects set modify_date = localtimestamp where object_id = r.objid;
    end if;
  end loop;
end $$;
create event trigger tsql_objects_ddl on ddl_command_end when tag in ('CREATE TABLE', 'ALTER TABLE') execute function sys.tsql_objects_ddl();

create function sys.tsql_objects_drop() returns event_trigger language plpgsql as $$
begin
  delete from sys.objects where object_id in (select objid from pg_event_trigger_dropped_objects() where object_type = 'table');
end $$;
create event trigger tsql_objects_drop on sql_drop when tag in ('DROP TABLE') execute function sys.tsql_objects_drop();
