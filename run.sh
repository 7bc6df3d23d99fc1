#!/usr/bin/env bash
# 启动牧场后台：fastcgi-mono-server4 在后台运行，nginx 在前台；停止本脚本即同时停止两者。
# 环境变量：PORT（网站端口，默认 8080）、FASTCGI_PORT（默认 9000）、SITE（网站目录，默认 src/Web）。
set -eu
here=$(cd "$(dirname "$0")" && pwd)
PORT=${PORT:-8080}
FASTCGI_PORT=${FASTCGI_PORT:-9000}
SITE=$(cd "${SITE:-$here/src/Web}" && pwd)
run=$(mktemp -d)
chmod 755 "$run"
cat > "$run/nginx.conf" <<CONF
worker_processes 1;
pid $run/nginx.pid;
error_log $run/error.log;
events { worker_connections 256; }
http {
    access_log off;
    client_body_temp_path $run/body;
    fastcgi_temp_path $run/fastcgi;
    proxy_temp_path $run/proxy;
    uwsgi_temp_path $run/uwsgi;
    scgi_temp_path $run/scgi;
    server {
        listen 127.0.0.1:$PORT;
        root $SITE;
        location / {
            include /etc/nginx/fastcgi_params;
            fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
            fastcgi_param PATH_INFO "";
            fastcgi_pass 127.0.0.1:$FASTCGI_PORT;
        }
    }
}
CONF
pids=""
trap 'kill $pids 2>/dev/null; rm -rf "$run"' EXIT
trap 'exit 0' INT TERM
fastcgi-mono-server4 --applications=/:"$SITE" --socket=tcp:127.0.0.1:"$FASTCGI_PORT" &
pids="$!"
nginx -c "$run/nginx.conf" -g 'daemon off;' &
pids="$pids $!"
echo "牧场后台：http://127.0.0.1:$PORT/manage/Bull/Default.aspx"
wait -n
