#!/usr/bin/env bash
# Stand-in for Winamp, which does not run here. While this script runs it is the "Winamp v1.x"
# window that stubs/user32.c finds: it holds the named pipe $WINAMP_STANDIN (by default
# /tmp/winamp-standin) open and prints one line for each command that SendMessageA hands it.
pipe=${WINAMP_STANDIN:-/tmp/winamp-standin}
rm -f "$pipe"
mkfifo "$pipe"
trap 'rm -f "$pipe"' EXIT
trap 'exit 0' INT TERM
# Opened for reading and writing, so the pipe never reaches its end between two senders.
exec 3<>"$pipe"
while read -r message id <&3; do
    case $id in
        135) echo "open" ;;
        40045) echo "play" ;;
        40047) echo "stop" ;;
        40058) echo "volume up" ;;
        1063) echo "add playlist" ;;
        *) echo "$id" ;;
    esac
done
