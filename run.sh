#!/usr/bin/env bash
# Starts one of the programs under Mono: ./run.sh ShowDesigner|DeviceManager|ShowPlayer|ShowBuilderClient [args]
# It first puts the data files the programs read from %APPDATA%\LorvoDex in place, as an installer would.
set -e
here="$(cd "$(dirname "$0")" && pwd)"
prog="$1"; shift
export MONO_IOMAP=all
data="${XDG_CONFIG_HOME:-$HOME/.config}/LorvoDex"
mkdir -p "$data"
[ -f "$data/RGBPatternsLibrary.dat" ] || cp "$here/bin/RGBPatternsLibrary.dat" "$data/"
exec mono "$here/bin/$prog.exe" "$@"
