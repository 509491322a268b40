#!/bin/sh
# Builds the ioctl shim; a program that opens a peer's port runs with LD_PRELOAD=<this folder>/ptyshim.so.
cd "$(dirname "$0")" && gcc -shared -fPIC -O2 -o ptyshim.so ptyshim.c -ldl
