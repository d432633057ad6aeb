#!/usr/bin/env bash
# Runs a command with the backend replacement (stubs/backend) started and the program pointed at it by settings.
set -euo pipefail
here="$(cd "$(dirname "$0")" && pwd)"
[ -d "$here/backend/node_modules" ] || npm ci --prefix "$here/backend" --silent
out="$(mktemp)"
node "$here/backend/server.js" > "$out" &
server=$!
trap 'kill $server 2>/dev/null' EXIT
for _ in $(seq 100); do grep -q '^PROXY' "$out" && break; sleep 0.1; done
read -r _ proxy _ ca < <(grep '^PROXY' "$out")
HTTPS_PROXY="$proxy" SSL_CERT_FILE="$ca" "$@"
