#!/usr/bin/env bash
# Builds and serves the example site together with the tests' own pages (tests/site/), then runs the
# browser tests against it with node's test runner. PORT as for start.sh.
set -eu
root=$(cd "$(dirname "$0")" && pwd)
export PORT=${PORT:-8080}
site=$(mktemp -d)
cp -r "$root/example/." "$root/tests/site/." "$site"
[ -d "$root/tests/node_modules" ] || (cd "$root/tests" && npm ci --no-audit --no-fund)
SITE_DIR="$site" "$root/start.sh" > "$root/.run-server.log" 2>&1 &
server=$!
trap 'kill $server 2>/dev/null; wait $server || true; rm -rf "$site"' EXIT
for i in $(seq 120); do
  curl -sf -o /dev/null "http://127.0.0.1:$PORT/Default.aspx" && break
  kill -0 $server 2>/dev/null || { cat "$root/.run-server.log"; exit 1; }
  sleep 1
done
cd "$root/tests" && BASE_URL="http://127.0.0.1:$PORT" node --test
