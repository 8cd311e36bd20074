#!/usr/bin/env bash
# Builds the site and serves it at http://127.0.0.1:PORT/ (8080 if none) in the foreground:
# nginx in front, mono-fastcgi-server4 behind it on a socket of its own. Both stop when this ends.
set -e
cd "$(dirname "$0")"
port=${1:-8080}
dotnet build src -nologo -v q
run=$(mktemp -d)
trap 'kill $(jobs -p) 2>/dev/null; rm -rf "$run"' EXIT
trap exit INT TERM
sed "s|@PORT@|$port|; s|@ROOT@|$PWD|g; s|@RUN@|$run|g" nginx.conf > "$run/nginx.conf"
fastcgi-mono-server4 --applications=/:"$PWD/src" --socket=unix:"$run/fastcgi.socket" &
nginx -e stderr -c "$run/nginx.conf" &
wait -n
