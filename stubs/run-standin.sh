#!/usr/bin/env bash
# Stand-in for the coordinator board, for running and testing TelvaNixKit on a machine without the
# board: builds the LD_PRELOAD library (pty modem lines) and the coordinator stand-in, links a pty
# pair (/dev/ttyUSB9 for the program, /tmp/telvanix-device for the stand-in) and starts the
# stand-in in the background. Commands go in through the FIFO, e.g. `echo reset > /tmp/telvanix-cmd`.
#
#   eval "$(stubs/run-standin.sh)"   # start (again), and export LD_PRELOAD for the program
#   stubs/run-standin.sh stop        # stop what it started
#
# Only the export line goes to standard output; progress goes to standard error.
# Needs: gcc, socat, mono, dotnet SDK. Build output: stubs/bin/ (ignored by git).
set -euo pipefail

here="$(cd "$(dirname "${BASH_SOURCE[0]}")" && pwd)"
out="$here/bin"
port=/dev/ttyUSB9
device=/tmp/telvanix-device
fifo=/tmp/telvanix-cmd
log=/tmp/telvanix-coordinator.log
pids=/tmp/telvanix-standin.pids
lib="$out/libptyserial.so"
exe="$out/coordinator/Coordinator.exe"

stop() {
    if [[ -f $pids ]]; then
        while read -r pid; do
            # Only our own socat and mono, should the id have been reused since.
            if [[ $(ps -o comm= -p "$pid" 2>/dev/null) =~ ^(socat|mono) ]]; then
                kill "$pid" 2>/dev/null || true
            fi
        done < "$pids"
        rm -f "$pids"
    fi
}

stop
[[ ${1:-} == stop ]] && exit 0

mkdir -p "$out"
if [[ ! -f $lib || $here/ptyserial.c -nt $lib ]]; then
    echo "building $lib" >&2
    gcc -shared -fPIC -o "$lib" "$here/ptyserial.c" -ldl
fi
if [[ ! -f $exe || -n $(find "$here/Coordinator" \( -name bin -o -name obj \) -prune -o -name '*.cs*' -newer "$exe" -print) ]]; then
    echo "building $exe" >&2
    dotnet build "$here/Coordinator/Coordinator.csproj" -c Release -o "$out/coordinator" >&2
fi

rm -f "$port" "$device"
socat pty,raw,echo=0,link="$port" pty,raw,echo=0,link="$device" </dev/null >/dev/null 2>&1 &
echo $! >> "$pids"
for _ in $(seq 50); do
    [[ -e $port && -e $device ]] && break
    sleep 0.1
done
[[ -e $port && -e $device ]] || { echo "socat did not make $port and $device" >&2; exit 1; }

[[ -p $fifo ]] || { rm -f "$fifo"; mkfifo "$fifo"; }
# Opening the FIFO read-write keeps a writer on it, so the stand-in never sees end of input.
mono "$exe" "$device" <> "$fifo" > "$log" 2>&1 &
echo $! >> "$pids"

echo "coordinator stand-in running: program port $port, commands > $fifo, log $log" >&2
echo "export LD_PRELOAD=$lib"
