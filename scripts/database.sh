#!/usr/bin/env bash
# Sets up the program's database: Debian's Firebird 3.0 server on 127.0.0.1:3050 and a database
# made from 003_ZalvoVio/database/schema.sql.
#   bash scripts/database.sh                 the program's database, created when missing
#   bash scripts/database.sh --fresh FILE    a new database in FILE (the tests')
set -euo pipefail
top=$(cd "$(dirname "$0")/.." && pwd)
password=masterkey
db=/var/lib/firebird/3.0/data/cat17.fdb
fresh=
if [ "${1:-}" = --fresh ]; then fresh=1; db=$2; fi

if [ ! -x /usr/sbin/fbguard ] || ! command -v isql-fb >/dev/null; then
  apt-get update -q
  DEBIAN_FRONTEND=noninteractive apt-get install -y -q firebird3.0-server
fi

listening() { (exec 3<>/dev/tcp/127.0.0.1/3050) 2>/dev/null; }
# A server started by the package's own install has another SYSDBA password: restart it with ours.
if listening && ! fbsvcmgr localhost/3050:service_mgr -user SYSDBA -password "$password" -info_server_version >/dev/null 2>&1; then
  /etc/init.d/firebird3.0 stop
  for _ in $(seq 30); do listening || break; sleep 1; done
fi
if ! listening; then
  printf "create or alter user SYSDBA password '%s';\ncommit;\n" "$password" |
    isql-fb -q -user SYSDBA /var/lib/firebird/3.0/system/security3.fdb
  sed -i "s/^ISC_PASSWORD=.*/ISC_PASSWORD=\"$password\"/" /etc/firebird/3.0/SYSDBA.password
  /etc/init.d/firebird3.0 start
  for _ in $(seq 30); do listening && break; sleep 1; done
  listening || { echo "database.sh: Firebird does not listen on port 3050" >&2; exit 1; }
fi

if [ -n "$fresh" ]; then rm -f "$db"; fi
if [ ! -f "$db" ]; then
  { echo "CREATE DATABASE 'localhost/3050:$db' USER 'SYSDBA' PASSWORD '$password' PAGE_SIZE 8192 DEFAULT CHARACTER SET UTF8;"
    cat "$top/003_ZalvoVio/database/schema.sql"; } | isql-fb -q -b
  echo "database.sh: created $db"
fi
