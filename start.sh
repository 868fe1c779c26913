#!/usr/bin/env bash
# Builds the library, lays the site's bin/ with PrilaVia.dll and the AjaxControlToolkit stand-in, and
# serves the site with fastcgi-mono-server4 behind nginx until it is stopped.
# PORT (default 8080) and FASTCGI_PORT (default 9000) set the ports, SITE_DIR the site (default example/).
set -eu
root=$(cd "$(dirname "$0")" && pwd)
PORT=${PORT:-8080}
FASTCGI_PORT=${FASTCGI_PORT:-9000}
site=$(cd "${SITE_DIR:-$root/example}" && pwd)
dotnet build "$root/src/PrilaVia.csproj" -nologo -v q
run="$root/.run"
mkdir -p "$site/bin" "$run"
cp "$root"/src/bin/Debug/net48/PrilaVia.dll "$root"/src/bin/Debug/net48/AjaxControlToolkit.dll "$site/bin/"
cat > "$run/nginx.conf" <<EOF
daemon off;
pid $run/nginx.pid;
error_log $run/nginx-error.log;
events {}
http {
  access_log off;
  client_body_temp_path $run;
  fastcgi_temp_path $run;
  server {
    listen 127.0.0.1:$PORT;
    root $site;
    location / {
      index Default.aspx;
      fastcgi_pass 127.0.0.1:$FASTCGI_PORT;
      include /etc/nginx/fastcgi_params;
      fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
      fastcgi_param PATH_INFO "";
    }
  }
}
EOF
fastcgi-mono-server4 /socket=tcp:127.0.0.1:$FASTCGI_PORT /applications=/:$site/ & fastcgi=$!
nginx -c "$run/nginx.conf" -p "$run" & web=$!
trap 'kill $fastcgi $web 2>/dev/null' EXIT
trap exit INT TERM
echo "Serving http://127.0.0.1:$PORT/Default.aspx (stop with Ctrl+C)"
wait
