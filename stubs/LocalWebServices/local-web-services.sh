#!/bin/bash
# Stands in for the program's remote message, sync, QuickPay and GST API services (App.config's MessageAPIURL,
# SyncServiceEndPoint, QuickPayAPIURL and GSTAPIURL) and the AI server's recommendations: runs LocalWebServices.exe (this folder, built with the
# solution) under Mono in the background, listening on the three addresses the config names.
#
#   local-web-services.sh start   builds the server if missing, starts it, waits until it answers
#   local-web-services.sh stop    stops the server this script started
#
# Settings (environment, with defaults): WEB_SERVICES_CONFIG=RenneLia/App.config (the addresses),
# AI_CONFIG=RenneLia.AI/App.config (AIHost and AIUserId of the recommendations, on port 80: needs root),
# WEB_SERVICES_STATE=${TMPDIR:-/tmp}/local-web-services (pid file, log, and the posts in data/),
# MAIL_SERVER_PORT=2525 (the alert e-mails' SMTP receiver on 127.0.0.1; its mails in data/mail/).
set -e
HERE="$(cd "$(dirname "$0")" && pwd)"
CONFIG="${WEB_SERVICES_CONFIG:-$HERE/../../RenneLia/App.config}"
export AI_CONFIG="${AI_CONFIG:-$HERE/../../RenneLia.AI/App.config}"
STATE="${WEB_SERVICES_STATE:-${TMPDIR:-/tmp}/local-web-services}"
EXE="$HERE/bin/Debug/net48/LocalWebServices.exe"

stop_server()
{
    if [ -f "$STATE/server.pid" ]; then
        kill "$(cat "$STATE/server.pid")" 2>/dev/null || true
        rm -f "$STATE/server.pid"
    fi
}

start_server()
{
    [ -f "$EXE" ] || dotnet build "$HERE/LocalWebServices.csproj" -nologo -v q -clp:ErrorsOnly
    mkdir -p "$STATE/data"
    [ -f "$STATE/data/Orders.json" ] || cp "$HERE/Orders.sample.json" "$STATE/data/Orders.json"
    stop_server
    mono "$EXE" "$CONFIG" "$STATE/data" >"$STATE/server.log" 2>&1 &
    echo $! > "$STATE/server.pid"
    port=$(sed -n 's/.*key="QuickPayAPIURL" value="[a-z]*:\/\/[^:\/]*:\([0-9]*\).*/\1/p' "$CONFIG")
    for i in $(seq 1 100); do
        if (exec 3<>"/dev/tcp/127.0.0.1/$port") 2>/dev/null; then
            echo "Local web services up (see $STATE/server.log); posts land in $STATE/data/, mails sent to 127.0.0.1:${MAIL_SERVER_PORT:-2525} in $STATE/data/mail/"
            return 0
        fi
        sleep 0.1
    done
    echo "Local web services did not start; see $STATE/server.log" >&2
    return 1
}

case "${1:-start}" in
    start) start_server ;;
    stop) stop_server ;;
    *) echo "usage: $0 start|stop" >&2; exit 2 ;;
esac
