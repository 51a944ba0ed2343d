#!/bin/bash
# Starts the private MariaDB server that stands in for SQL Server, and loads the project's databases.
#   scripts/db.sh                      start if not running; create WorkM and K3 where missing
#   scripts/db.sh --fresh [WORKM K3]   drop and reload the named databases (default WorkM K3)
#   scripts/db.sh stop                 stop the server that this checkout started
# WorkM gets every sql/*.sql, K3 every stubs/K3/*.sql, each sorted by name.
# The server: 127.0.0.1 port 3317, data in .db/ (gitignored), user workm/workm (see src/App.config).
# WORKM_DB_PORT and WORKM_DB_DIR choose another port and data folder (the tests' server uses them).
set -euo pipefail
export LC_ALL=C
ROOT="$(cd "$(dirname "$0")/.." && pwd)"
DATA="${WORKM_DB_DIR:-$ROOT/.db}"
PORT="${WORKM_DB_PORT:-3317}"
SOCK="$DATA/mariadb.sock"
CLIENT=(mariadb --no-defaults --default-character-set=utf8mb4 -h127.0.0.1 -P"$PORT" -uworkm -pworkm)

if [ "${1:-}" = stop ]; then
    [ -f "$DATA/mariadb.pid" ] && kill "$(cat "$DATA/mariadb.pid")" 2>/dev/null || true
    exit 0
fi
FRESH=0
if [ "${1:-}" = --fresh ]; then FRESH=1; shift; fi
WORKM_DB="${1:-WorkM}"
K3_DB="${2:-K3}"

# A server that answers on the port (this checkout's or another worktree's) is used as it is.
if ! "${CLIENT[@]}" -e "select 1" >/dev/null 2>&1; then
    USER_OPT=(); [ "$(id -u)" = 0 ] && USER_OPT=(--user=root)
    if [ ! -d "$DATA/data/mysql" ]; then
        mkdir -p "$DATA/data"
        mariadb-install-db --no-defaults "${USER_OPT[@]}" --datadir="$DATA/data" \
            --auth-root-authentication-method=normal --skip-test-db >"$DATA/install.log" 2>&1
    fi
    setsid mariadbd --no-defaults "${USER_OPT[@]}" --datadir="$DATA/data" --socket="$SOCK" \
        --pid-file="$DATA/mariadb.pid" --log-error="$DATA/mariadb.err" \
        --bind-address=127.0.0.1 --port="$PORT" --skip-name-resolve \
        --lower-case-table-names=1 --character-set-server=utf8mb4 --collation-server=utf8mb4_general_ci \
        --sql-mode=NO_BACKSLASH_ESCAPES,NO_ENGINE_SUBSTITUTION </dev/null >/dev/null 2>&1 &
    for i in $(seq 60); do
        mariadb-admin --no-defaults -h127.0.0.1 -P"$PORT" -uroot ping >/dev/null 2>&1 && break
        sleep 0.5
    done
    mariadb --no-defaults --socket="$SOCK" -uroot -e "
        create user if not exists 'workm'@'%' identified by 'workm';
        grant all privileges on *.* to 'workm'@'%';"
fi

load() { # database, folder
    local exists
    exists=$("${CLIENT[@]}" -N -e "select count(*) from information_schema.schemata where schema_name='$1'")
    [ "$FRESH" = 0 ] && [ "$exists" != 0 ] && return 0
    "${CLIENT[@]}" -e "drop database if exists \`$1\`; create database \`$1\`;"
    for f in "$2"/*.sql; do
        [ -e "$f" ] || continue
        "${CLIENT[@]}" "$1" <"$f" || { echo "db.sh: loading $f into $1 failed" >&2; exit 1; }
    done
}
# K3 first: the project's views read its tables (K3.<table>).
load "$K3_DB" "$ROOT/stubs/K3"
load "$WORKM_DB" "$ROOT/sql"
