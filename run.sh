#!/usr/bin/env bash
# The README's commands: ./run.sh test | start | example | server [PORT]
# Each installs what is missing (Debian packages, NuGet restore) and builds everything first.
set -euo pipefail
cd "$(dirname "$0")"
root=$(pwd)

build() {
  local missing="" p
  for p in mono-devel libgdiplus xvfb xauth trayer gcc; do
    dpkg -s "$p" >/dev/null 2>&1 || missing="$missing $p"
  done
  if [ -n "$missing" ]; then
    apt-get update -qq
    DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $missing
  fi
  dotnet build Ticker.slnx -nologo -v q
  # the Windows shell stand-in, found by Mono as user32.dll and shell32.dll
  mkdir -p stubs/shell/lib
  gcc -shared -fPIC -o stubs/shell/lib/libuser32.so stubs/shell/shell.c
  cp stubs/shell/lib/libuser32.so stubs/shell/lib/libshell32.so
  # the current user's Run key, which every Windows has
  mkdir -p ~/.mono/registry/CurrentUser/software/microsoft/windows/currentversion/run
}

export MONO_IOMAP=all
export LD_LIBRARY_PATH="$root/stubs/shell/lib${LD_LIBRARY_PATH:+:$LD_LIBRARY_PATH}"
server=stubs/server/bin/Debug/net48/TickerServer.exe

case "${1:-}" in
  test)
    build
    cd tests/bin/Debug/net48
    xvfb-run -a -s "-screen 0 1280x800x24" mono --debug xunit.console.exe Tests.dll
    ;;
  start)
    build
    cd Ticker/bin/Debug/net48
    port=$(sed -n 's/.*"IPandPort" value="[^"]*:\([0-9]*\)".*/\1/p' Ticker.exe.config)
    mono "$root/$server" "$port" &
    trap 'kill $(jobs -p) 2>/dev/null' EXIT
    if [ -z "${DISPLAY:-}" ]; then
      display=99
      while [ -e /tmp/.X$display-lock ]; do display=$((display + 1)); done
      Xvfb :$display -screen 0 1280x800x24 &
      export DISPLAY=:$display
      sleep 1
      echo "The ticker runs on DISPLAY=:$display"
    fi
    trayer --edge bottom --align right --widthtype pixel --width 100 --height 24 &
    mono Ticker.exe
    ;;
  example)
    build
    if [ -z "${DISPLAY:-}" ]; then
      exec xvfb-run -a mono examples/ColorButtonExample/bin/Debug/net48/ColorButtonExample.exe
    fi
    exec mono examples/ColorButtonExample/bin/Debug/net48/ColorButtonExample.exe
    ;;
  server)
    build
    exec mono "$server" "${2:-8090}"
    ;;
  *)
    echo "usage: $0 test | start | example | server [PORT]" >&2
    exit 2
    ;;
esac
