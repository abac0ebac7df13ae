#!/usr/bin/env bash
# Stand-in for the fiscal printer on a serial port, which is not here.
# Builds the pty shim and the printer stand-in when needed, links a socat pty pair for the cable
# (PRINTER_PORT, default /dev/ttyS9, is the viewer's end) and starts the stand-in on a medium,
# which it reads once at start. Prints the lines to eval before starting the viewer.
#   eval "$(stubs/printer-up.sh MEDIUM [VIEWER_EXE])"   VIEWER_EXE gives the old-format day key
#   stubs/printer-up.sh stop
# Environment: PRINTER_PORT, PRINTER_RUN (pids and logs, default /tmp/ej-printer-run), BUILD_ROOT.
set -u
SELF=$(readlink -f "$0")
MEDIUM=${1:+$(readlink -f "$1")}
VIEWER=${2:+$(readlink -f "$2")}
cd "$(dirname "$SELF")/.."
PORT=${PRINTER_PORT:-/dev/ttyS9}
RUN=${PRINTER_RUN:-/tmp/ej-printer-run}
BUILD=${BUILD_ROOT:-/tmp/build-printer}
SHIM=$BUILD/bin/ptyshim/libptyshim.so
EXE=$BUILD/bin/PrinterStandIn/Debug/net48/PrinterStandIn.exe
mkdir -p "$RUN" "$(dirname "$SHIM")"

if [ -f "$RUN/pids" ]; then
    kill $(cat "$RUN/pids") 2>/dev/null
    rm -f "$RUN/pids"
    sleep 0.3
fi
[ "${1:-stop}" = stop ] && exit 0

[ "$SHIM" -nt stubs/ptyshim/ptyshim.c ] || gcc -shared -fPIC -o "$SHIM" stubs/ptyshim/ptyshim.c -ldl >&2 || exit 1
if [ ! "$EXE" -nt stubs/PrinterStandIn/CPrinterStandIn.cs ]; then
    BUILD_ROOT=$BUILD dotnet build stubs/PrinterStandIn/PrinterStandIn.csproj -nologo >"$RUN/build.log" 2>&1 \
        || { cat "$RUN/build.log" >&2; exit 1; }
fi

env -u LD_PRELOAD socat pty,raw,echo=0,link="$PORT" pty,raw,echo=0,link="$RUN/printer-pty" \
    </dev/null >"$RUN/socat.log" 2>&1 &
echo $! >"$RUN/pids"
for i in $(seq 50); do [ -e "$PORT" ] && [ -e "$RUN/printer-pty" ] && break; sleep 0.1; done
env -u LD_PRELOAD mono "$EXE" "$RUN/printer-pty" "$MEDIUM" ${VIEWER:+"$VIEWER"} </dev/null >"$RUN/printer.log" 2>&1 &
echo $! >>"$RUN/pids"
for i in $(seq 150); do grep -q '^ready' "$RUN/printer.log" && break; sleep 0.1; done
grep -q '^ready' "$RUN/printer.log" || { cat "$RUN/printer.log" "$RUN/socat.log" >&2; "$SELF" stop; exit 1; }

echo "export LD_PRELOAD=$SHIM"
echo "export EJ_PRINTER_PORT=$PORT"
echo "# stop: $SELF stop"
