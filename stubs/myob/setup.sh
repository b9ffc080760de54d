#!/usr/bin/env bash
# Stand-in for a MYOB AccountRight company file and its ODBC driver: builds the SQLite database
# (myob.sql) and the transaction extension (notxn.c) into the folder given, and writes there an
# odbc.ini with the DSN "MYOB" on Debian's SQLite3 ODBC driver. Point ODBCINI at that file.
# A database already in the folder is kept; delete it to start again from the sample data.
set -euo pipefail
here=$(cd "$(dirname "$0")" && pwd)
out=$(mkdir -p "${1:?usage: setup.sh FOLDER}" && cd "$1" && pwd)
gcc -shared -fPIC -o "$out/notxn.so" "$here/notxn.c"
[ -f "$out/myob.db" ] || sqlite3 "$out/myob.db" < "$here/myob.sql"
cat > "$out/odbc.ini" <<INI
[MYOB]
Description = MYOB company file (SQLite stand-in)
Driver = SQLite3
Database = $out/myob.db
NoTXN = 1
LoadExt = $out/notxn.so
INI
echo "$out/odbc.ini"
