#!/bin/bash
# bash site.sh start | test | stop: serves src/ at http://127.0.0.1:8080/ (Mono FastCGI behind nginx, PostgreSQL).
set -e
cd "$(dirname "$0")"
ROOT=$PWD RUN=$PWD/.run
DB="env PGOPTIONS=--client-min-messages=warning psql -q -v ON_ERROR_STOP=1 postgresql://ulbempworkplan:ulbempworkplan@localhost/ulbempworkplan"

start() {
    need=""
    command -v mcs >/dev/null || need="$need mono-devel"
    command -v fastcgi-mono-server4 >/dev/null || need="$need mono-fastcgi-server4"
    command -v nginx >/dev/null || need="$need nginx-light"
    command -v curl >/dev/null || need="$need curl"
    command -v pg_ctlcluster >/dev/null && ls /usr/lib/postgresql/*/bin/postgres >/dev/null 2>&1 || need="$need postgresql"
    if [ -n "$need" ]; then
        apt-get update -qq && DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $need >/dev/null
    fi
    mkdir -p "$RUN"
    if ! pg_lsclusters -h | grep -q online; then
        pg_ctlcluster "$(pg_lsclusters -h | awk 'NR==1{print $1}')" main start && touch "$RUN/pg-started"
    fi
    su postgres -c "psql -tAc \"select 1 from pg_roles where rolname='ulbempworkplan'\"" | grep -q 1 ||
        su postgres -c "psql -q -c \"create role ulbempworkplan login password 'ulbempworkplan'\" -c 'create database ulbempworkplan owner ulbempworkplan'"
    $DB -f src/App_Data/schema.sql
    dotnet build src -v q -nologo
    dotnet build stubs -v q -nologo
    stop_site
    nohup fastcgi-mono-server4 /applications=/:"$ROOT/src/" /socket=tcp:127.0.0.1:9123 >"$RUN/fastcgi.log" 2>&1 &
    echo $! >"$RUN/fastcgi.pid"
    nginx -p "$ROOT/" -c "$ROOT/nginx.conf"
    for i in $(seq 120); do
        curl -sf -o /dev/null -m 60 http://127.0.0.1:8080/CodeBehind/login.aspx && break
        sleep 1
    done
    echo "Site: http://127.0.0.1:8080/CodeBehind/reportworkcompliance.aspx (sign in at /CodeBehind/login.aspx)"
}

stop_site() {
    [ -f "$RUN/nginx.pid" ] && nginx -p "$ROOT/" -c "$ROOT/nginx.conf" -s stop || true
    [ -f "$RUN/fastcgi.pid" ] && kill "$(cat "$RUN/fastcgi.pid")" 2>/dev/null || true
    rm -f "$RUN/fastcgi.pid"
}

stop() {
    stop_site
    if [ -f "$RUN/pg-started" ]; then
        pg_ctlcluster "$(pg_lsclusters -h | awk 'NR==1{print $1}')" main stop && rm "$RUN/pg-started"
    fi
}

case "$1" in
    start) start ;;
    stop) stop ;;
    test) start; trap stop EXIT; dotnet test tests ;;
    *) echo "usage: bash site.sh start|test|stop"; exit 2 ;;
esac
