#!/usr/bin/env bash
# ./run.sh       installs what is missing, starts PostgreSQL, loads a fresh database, builds and serves the site
#                at http://127.0.0.1:8080/ until stopped (Ctrl+C).
# ./run.sh test  does the same, runs the tests against the site, stops it and exits non-zero when a test fails.
set -euo pipefail
cd "$(dirname "$0")"
ROOT=$(pwd)
WEB=$ROOT/src
RUN=$ROOT/.run
export MONO_IOMAP=all

need=()
command -v mono >/dev/null || need+=(mono-complete)
command -v fastcgi-mono-server4 >/dev/null || need+=(mono-fastcgi-server4)
command -v nginx >/dev/null || need+=(nginx-light)
command -v pg_ctlcluster >/dev/null || need+=(postgresql)
command -v curl >/dev/null || need+=(curl)
if [ ${#need[@]} -gt 0 ]; then
    apt-get update -qq
    DEBIAN_FRONTEND=noninteractive apt-get install -y -qq "${need[@]}" >/dev/null
fi

# PostgreSQL, and a fresh database with the schema and the seed data.
cluster=$(pg_lsclusters -h | awk 'NR==1 {print $1" "$2}')
pg_ctlcluster $cluster start 2>/dev/null || true
for i in $(seq 30); do su postgres -c "psql -qAtc 'select 1'" >/dev/null 2>&1 && break; sleep 1; done
su postgres -c "psql -q" <<'SQL'
drop database if exists webapp;
do $$ begin if not exists (select from pg_roles where rolname = 'webapp') then create role webapp login password 'webapp'; end if; end $$;
create database webapp owner webapp;
SQL
for f in db/schema.sql db/seed.sql; do
    PGPASSWORD=webapp psql -q -v ON_ERROR_STOP=1 -h 127.0.0.1 -U webapp webapp -f "$f"
done

dotnet build "$WEB/WebApp.csproj" -nologo -v q

# The site: fastcgi-mono-server4 behind nginx, both on 127.0.0.1.
mkdir -p "$RUN" "$WEB/App_Data"
cat > "$RUN/nginx.conf" <<CONF
daemon off;
pid $RUN/nginx.pid;
error_log $RUN/nginx-error.log;
events {}
http {
    access_log $RUN/nginx-access.log;
    client_body_temp_path $RUN;
    fastcgi_temp_path $RUN;
    include /etc/nginx/mime.types;
    server {
        listen 127.0.0.1:8080;
        location / {
            root $WEB;
            fastcgi_pass 127.0.0.1:9000;
            include /etc/nginx/fastcgi_params;
            fastcgi_param PATH_INFO "";
            fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
        }
    }
}
CONF
fastcgi-mono-server4 /applications=/:"$WEB" /socket=tcp:127.0.0.1:9000 /loglevels=Standard > "$RUN/fastcgi.log" 2>&1 &
FCGI=$!
nginx -c "$RUN/nginx.conf" &
NGINX=$!
trap 'kill $NGINX $FCGI 2>/dev/null || true; wait 2>/dev/null || true' EXIT
for i in $(seq 120); do curl -sf -o /dev/null http://127.0.0.1:8080/SignIn.aspx && break; sleep 1; done
echo "The site is at http://127.0.0.1:8080/SignIn.aspx"

if [ "${1:-}" = test ]; then
    dotnet test "$ROOT/tests/WebApp.Tests" -nologo 2>&1 | tee "$RUN/test.log"
    status=${PIPESTATUS[0]}
    summary=$(grep -E 'Passed!|Failed!' "$RUN/test.log" | tail -n 1)
    passed=$(echo "$summary" | sed -nE 's/.*Passed: *([0-9]+).*/\1/p')
    failed=$(echo "$summary" | sed -nE 's/.*Failed: *([0-9]+).*/\1/p')
    echo "${passed:-0} passed, ${failed:-0} failed"
    [ "$status" -eq 0 ] && [ -n "$summary" ]
else
    wait $NGINX
fi
