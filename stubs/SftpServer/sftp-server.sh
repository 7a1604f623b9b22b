#!/bin/bash
# Stands in for the AI service's SFTP upload server (the host the AI program, Gist.AI.exe / 005's
# FileSftpOperations, uploads a business's sales data to, over SFTP with a password, into
# /home/<user>/data/). Here: Debian's OpenSSH server, an internal-sftp-only user, 127.0.0.1 and a
# non-default port. Needs root (it adds the user and reads its password as sshd does).
#
#   sftp-server.sh start   installs openssh-server if missing, adds the user, starts sshd
#   sftp-server.sh stop    stops the sshd this script started
#
# Settings (environment, with defaults) must match Gist.AI.exe.config (AIHost, AISftpPort,
# AIUserId, AIUserPassword): SFTP_PORT=2222, SFTP_USER=gistai, SFTP_PASSWORD=gistai-sftp,
# SFTP_STATE=/tmp/gist-sftp-server (host key, config, pid file, log).
set -e
PORT="${SFTP_PORT:-2222}"
SFTP_USER="${SFTP_USER:-gistai}"
SFTP_PASSWORD="${SFTP_PASSWORD:-gistai-sftp}"
STATE="${SFTP_STATE:-/tmp/gist-sftp-server}"

stop_server()
{
    if [ -f "$STATE/sshd.pid" ]; then
        kill "$(cat "$STATE/sshd.pid")" 2>/dev/null || true
        rm -f "$STATE/sshd.pid"
    fi
}

start_server()
{
    if [ ! -x /usr/sbin/sshd ]; then
        apt-get update -qq
        DEBIAN_FRONTEND=noninteractive apt-get install -y -qq --no-install-recommends openssh-server >/dev/null
    fi
    if ! id "$SFTP_USER" >/dev/null 2>&1; then
        useradd --create-home --home-dir "/home/$SFTP_USER" --shell /usr/sbin/nologin "$SFTP_USER"
    fi
    echo "$SFTP_USER:$SFTP_PASSWORD" | chpasswd
    mkdir -p "$STATE" /run/sshd
    chmod 700 "$STATE"
    [ -f "$STATE/host_ed25519" ] || ssh-keygen -q -t ed25519 -N "" -f "$STATE/host_ed25519"
    cat > "$STATE/sshd_config" <<CONFIG
ListenAddress 127.0.0.1
Port $PORT
HostKey $STATE/host_ed25519
PidFile $STATE/sshd.pid
UsePAM no
PasswordAuthentication yes
KbdInteractiveAuthentication no
PubkeyAuthentication no
PermitRootLogin no
AllowUsers $SFTP_USER
AllowTcpForwarding no
X11Forwarding no
Subsystem sftp internal-sftp
ForceCommand internal-sftp
CONFIG
    stop_server
    /usr/sbin/sshd -f "$STATE/sshd_config" -E "$STATE/sshd.log"
    for i in $(seq 1 50); do
        if [ -f "$STATE/sshd.pid" ] && (exec 3<>"/dev/tcp/127.0.0.1/$PORT") 2>/dev/null; then
            echo "SFTP server on 127.0.0.1:$PORT, user $SFTP_USER, uploads land in /home/$SFTP_USER/data/"
            return 0
        fi
        sleep 0.1
    done
    echo "SFTP server did not start; see $STATE/sshd.log" >&2
    return 1
}

case "${1:-start}" in
    start) start_server ;;
    stop) stop_server ;;
    *) echo "usage: $0 start|stop" >&2; exit 2 ;;
esac
