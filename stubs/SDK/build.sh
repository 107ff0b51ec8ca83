#!/bin/sh
# Builds the SDK stand-in (libMGWServicios.so) and libKERNEL32.so into the folder given: build.sh OUTDIR
d=$(dirname "$0"); cc -shared -fPIC -O2 -o "$1/libMGWServicios.so" "$d/sdk.c" && cc -shared -fPIC -O2 -o "$1/libKERNEL32.so" "$d/kernel32.c"
