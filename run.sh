#!/bin/bash
# Builds, creates the database from the schema when it is missing, and serves the site on
# http://127.0.0.1:$PORT/ (8080) with fastcgi-mono-server4 behind nginx until stopped. SITE: the folder (src).
set -e
cd "$(dirname "$0")"
SITE=$(realpath "${SITE:-src}") PORT=${PORT:-8080} T=$(mktemp -d)
dotnet build src -nologo -v q
[ -f "$SITE/App_Data/PelleNex.db" ] || sqlite3 "$SITE/App_Data/PelleNex.db" < src/App_Data/schema.sql
sed "s|PORT|$PORT|; s|FCGI|$((PORT + 1))|; s|SITE|$SITE|" nginx.conf > "$T/nginx.conf"
fastcgi-mono-server4 /applications=/:"$SITE" /socket=tcp:127.0.0.1:$((PORT + 1)) & F=$!
nginx -e stderr -p "$T" -c "$T/nginx.conf" & N=$!
trap 'kill $F $N; exit' INT TERM
wait
