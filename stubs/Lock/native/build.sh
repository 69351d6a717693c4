#!/bin/sh
# Builds the lock library stand-in (lock.c) into $1 under both names the program imports.
set -e
out="$1"
mkdir -p "$out"
gcc -c -fPIC -o "$out/lock.o" "$(dirname "$0")/lock.c"
syms=""
for i in $(seq 1 38); do syms="$syms --add-symbol #$i=.text:0,global,function"; done
objcopy $syms "$out/lock.o" "$out/lock-ordinals.o"
gcc -shared -o "$out/Jj16Lock64.dll" "$out/lock-ordinals.o"
cp "$out/Jj16Lock64.dll" "$out/Jj16Lock.dll"
