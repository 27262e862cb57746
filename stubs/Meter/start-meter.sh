#!/bin/bash
# Meter stand-in: starts a virtual serial line (socat pty pair) with a plain M-Bus meter at its far end,
# standing in for a device. The program opens the near end as its COM port.
#   stubs/Meter/start-meter.sh [water|heat|caloric|module|module-water] [meter options, e.g. --trace]
# Environment: METER_PORT (near end, default /dev/ttyS90), METER_LINE (far end, default /tmp/meter).
# Runs in the foreground until stopped (Ctrl-C or kill of this script's pid); socat and the meter stop with it.
# Prints "meter ready" once the line is up and the meter listens.
set -e
here=$(cd "$(dirname "$0")" && pwd)
root=$(cd "$here/../.." && pwd)
family=${1:-water}
shift || true
port=${METER_PORT:-/dev/ttyS90}
line=${METER_LINE:-/tmp/meter}
exe="$root/bin/Taldetec.MeterStandIn.exe"
shim="$root/bin/ptyshim.so"

mkdir -p "$root/bin"
[ -f "$shim" ] || gcc -shared -fPIC -O2 -o "$shim" "$here/ptyshim.c" -ldl
[ -f "$exe" ] || dotnet build "$here/Meter.csproj" -nologo -v q >&2
for link in "$port" "$line"; do
    if [ -e "$link" ]; then echo "start-meter: $link is in use (another line is running)" >&2; exit 1; fi
    [ -L "$link" ] && rm -f "$link"    # dangling link of a line that was killed
done

pids=()
stop() { trap - EXIT INT TERM; [ ${#pids[@]} -gt 0 ] && kill "${pids[@]}" 2>/dev/null; wait 2>/dev/null; }
trap stop EXIT INT TERM

socat -d "pty,raw,echo=0,link=$port" "pty,raw,echo=0,link=$line" &
pids+=($!)
for i in $(seq 50); do [ -e "$port" ] && [ -e "$line" ] && break; sleep 0.1; done
[ -e "$line" ] || { echo "start-meter: socat did not make $port / $line" >&2; exit 1; }

mono "$exe" --family "$family" --data "$here/$family.meter" "$@" "$line" &
pids+=($!)
sleep 1
kill -0 "${pids[1]}" 2>/dev/null || { echo "start-meter: the meter did not start" >&2; exit 1; }

cat <<EOF
meter ready: $family meter on $line, COM port $port
Point the program at it: start it with LD_PRELOAD=$shim (Mono's SerialPort needs the shim
on a pty), then Options > COM port: choose $port (saved as PortName in Communication.data).
Stop with: kill $$
EOF
wait "${pids[1]}"
