#!/bin/bash
# Builds and serves the site on loopback with a fresh database of its own, checks it with curl,
# stops what it started and prints "N passed, N failed".
cd "$(dirname "$0")"
dotnet build src -nologo -v q > /dev/null || exit 1
T=$(mktemp -d) U=http://127.0.0.1:8090 pass=0 fail=0
cp -r src "$T/site" && rm -f "$T/site/App_Data/PelleNex.db"
SITE=$T/site PORT=8090 ./run.sh > "$T/log" 2>&1 & P=$!
for i in $(seq 90); do curl -sfo /dev/null "$U/" && break; sleep 1; done

get() { page=$(curl -sL -b "$T/jar" -c "$T/jar" "$U$@"); }
check() { # check NAME STRING...: the last page holds each string
    local name=$1; shift
    for s; do grep -qF -- "$s" <<< "$page" || { echo "FAIL $name: no '$s'"; fail=$((fail + 1)); return; }; done
    pass=$((pass + 1))
}

get /; check home '<h1>PelleNex</h1>' /Home/about /Home/blog /Home/projects /Home/videos /Home/contact /Home/login

kill $P; wait $P; rm -rf "$T"
echo "$pass passed, $fail failed"
[ $fail = 0 ]
