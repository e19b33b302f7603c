#!/usr/bin/env bash
# Starts the local PostgreSQL if needed, creates the role and the database and loads the schema.
# Safe to run twice: the schema is dropped and loaded again.
set -euo pipefail
cd "$(dirname "$0")"
if ! pg_lsclusters -h | grep -q online; then
  # A cluster that is down holds no socket: a lock left by a machine restored from a snapshot is stale.
  rm -f /var/run/postgresql/.s.PGSQL.5432.lock
  pg_ctlcluster 15 main start
fi
psql_pg() { su postgres -c "psql -v ON_ERROR_STOP=1 -qAt $*"; }
psql_pg "-c \"select 1 from pg_roles where rolname = 'mayoreo'\"" | grep -q 1 \
  || psql_pg "-c \"create role mayoreo login superuser password 'mayoreo'\""
psql_pg "-c \"select 1 from pg_database where datname = 'mayoreo'\"" | grep -q 1 \
  || psql_pg "-c \"create database mayoreo owner mayoreo\""
PGPASSWORD=mayoreo psql -v ON_ERROR_STOP=1 -q -h 127.0.0.1 -U mayoreo -d mayoreo -f schema.sql
