#!/usr/bin/env bash
# Starts the Oracle stand-in: a local PostgreSQL server (installed from Debian's packages when
# missing) with the role and database the tests use, and loads every stubs/oracle/*.sql file in
# name order, then the SQL files given as arguments. Re-runnable: a server already running is left
# as it is; the SQL files must be re-runnable too.
# Its last line on stdout is the Npgsql connection string (progress goes to stderr).
# Settings (environment): ORACLE_STANDIN_DIR (data directory, default /tmp/oracle-standin),
# ORACLE_STANDIN_PORT (default 55432), ORACLE_STANDIN_USER / ORACLE_STANDIN_PASSWORD /
# ORACLE_STANDIN_DB (default braretec each).
set -euo pipefail

SCRIPT_DIR="$(cd "$(dirname "${BASH_SOURCE[0]}")" && pwd)"
DATA="${ORACLE_STANDIN_DIR:-/tmp/oracle-standin}"
PORT="${ORACLE_STANDIN_PORT:-55432}"
DB_USER="${ORACLE_STANDIN_USER:-braretec}"
DB_PASSWORD="${ORACLE_STANDIN_PASSWORD:-braretec}"
DB_NAME="${ORACLE_STANDIN_DB:-braretec}"

log() { echo "oracle-standin: $*" >&2; }

# Extra SQL files, made absolute before leaving the caller's directory.
EXTRA=()
for f in "$@"; do
  [ -f "$f" ] || { log "no such SQL file: $f"; exit 1; }
  EXTRA+=("$(cd "$(dirname "$f")" && pwd)/$(basename "$f")")
done
case "$DATA" in /*) ;; *) DATA="$(pwd)/$DATA" ;; esac
cd /   # the postgres user must be able to stand in the current directory

# PostgreSQL's own binaries (not the odd ones in /usr/local/bin).
find_pg_bin() {
  local d
  d="$(ls -d /usr/lib/postgresql/*/bin 2>/dev/null | sort -V | tail -n 1 || true)"
  if [ -n "$d" ] && [ -x "$d/pg_ctl" ]; then echo "$d"; fi
}
PG_BIN="$(find_pg_bin)"
if [ -z "$PG_BIN" ]; then
  log "installing PostgreSQL"
  export DEBIAN_FRONTEND=noninteractive
  apt-get update >&2
  apt-get install -y postgresql >&2
  PG_BIN="$(find_pg_bin)"
  [ -n "$PG_BIN" ] || { log "PostgreSQL's pg_ctl not found after the install"; exit 1; }
fi
id postgres >/dev/null 2>&1 || useradd --system --home-dir /var/lib/postgresql --shell /bin/bash postgres

as_pg() {
  if [ "$(id -u)" = 0 ]; then runuser -u postgres -- "$@"; else "$@"; fi
}

# Data directory.
if [ ! -f "$DATA/PG_VERSION" ]; then
  log "creating $DATA"
  mkdir -p "$DATA"
  if [ "$(id -u)" = 0 ]; then chown postgres:postgres "$DATA"; fi
  chmod 700 "$DATA"
  as_pg "$PG_BIN/initdb" -D "$DATA" -U postgres --encoding=UTF8 --locale=C \
    --auth-local=trust --auth-host=scram-sha-256 >&2
  cat > "$DATA/pg_hba.conf" <<'HBA'
# Oracle stand-in: the superuser through the socket in the data directory, everyone else with a
# password over TCP from this machine only.
local   all   all                  trust
host    all   all   127.0.0.1/32   scram-sha-256
HBA
  cat >> "$DATA/postgresql.conf" <<CONF

# Oracle stand-in
listen_addresses = '127.0.0.1'
unix_socket_directories = '$DATA'
password_encryption = 'scram-sha-256'
fsync = off
synchronous_commit = off
full_page_writes = off
CONF
  if [ "$(id -u)" = 0 ]; then chown postgres:postgres "$DATA/pg_hba.conf" "$DATA/postgresql.conf"; fi
fi

# Server.
# A server counts as running only if it answers; a postmaster.pid left by a server that was
# killed (its PID gone or reused) is removed before starting.
if as_pg "$PG_BIN/pg_ctl" -D "$DATA" status >/dev/null 2>&1 \
   && "$PG_BIN/pg_isready" -q -h 127.0.0.1 -p "$(sed -n 4p "$DATA/postmaster.pid" 2>/dev/null || echo "$PORT")"; then
  RUNNING_PORT="$(sed -n 4p "$DATA/postmaster.pid" 2>/dev/null || true)"
  if [ -n "$RUNNING_PORT" ] && [ "$RUNNING_PORT" != "$PORT" ]; then
    log "server already running on port $RUNNING_PORT (not $PORT): using it"
    PORT="$RUNNING_PORT"
  else
    log "server already running on port $PORT"
  fi
else
  rm -f "$DATA/postmaster.pid"
  log "starting the server on 127.0.0.1:$PORT"
  as_pg "$PG_BIN/pg_ctl" -D "$DATA" -l "$DATA/server.log" -w -t 60 \
    -o "-p $PORT -c listen_addresses=127.0.0.1 -c unix_socket_directories=$DATA" start >&2 \
    || { cat "$DATA/server.log" >&2 || true; exit 1; }
fi

for _ in $(seq 1 60); do
  if "$PG_BIN/pg_isready" -q -h 127.0.0.1 -p "$PORT"; then break; fi
  sleep 1
done
"$PG_BIN/pg_isready" -q -h 127.0.0.1 -p "$PORT" || { log "the server does not accept connections"; exit 1; }

# Role and database.
as_pg "$PG_BIN/psql" -X -q -h "$DATA" -p "$PORT" -U postgres -d postgres -v ON_ERROR_STOP=1 \
  -v u="$DB_USER" -v pw="$DB_PASSWORD" -v d="$DB_NAME" >&2 <<'SQL'
SELECT NOT EXISTS (SELECT 1 FROM pg_roles WHERE rolname = :'u') AS need_role \gset
\if :need_role
CREATE ROLE :"u" LOGIN PASSWORD :'pw';
\else
ALTER ROLE :"u" LOGIN PASSWORD :'pw';
\endif
SELECT NOT EXISTS (SELECT 1 FROM pg_database WHERE datname = :'d') AS need_db \gset
\if :need_db
CREATE DATABASE :"d" OWNER :"u";
\endif
SQL

# The stand-in's SQL, as that role on that database.
export PGPASSWORD="$DB_PASSWORD"
shopt -s nullglob
FILES=()
while IFS= read -r f; do FILES+=("$f"); done < <(printf '%s\n' "$SCRIPT_DIR"/*.sql | LC_ALL=C sort)
FILES+=("${EXTRA[@]+"${EXTRA[@]}"}")
for f in "${FILES[@]}"; do
  [ -n "$f" ] || continue
  log "loading $(basename "$f")"
  PGOPTIONS="-c client_min_messages=warning" "$PG_BIN/psql" -X -q -h 127.0.0.1 -p "$PORT" -U "$DB_USER" -d "$DB_NAME" -v ON_ERROR_STOP=1 -f "$f" >&2
done

echo "Host=127.0.0.1;Port=$PORT;Username=$DB_USER;Password=$DB_PASSWORD;Database=$DB_NAME"
