#!/usr/bin/env python3
"""Stands in for an RFID scanner on a serial port (passive: it only sends).

    python3 scanner.py COM5      then one tag text per line on stdin, e.g. 1A2F00112233

Each line is sent as STX + text + ETX on the port; the peer ends at the end of its input.
"""
import os, sys
from ptyport import open_port

master = open_port(sys.argv[1])
for line in sys.stdin:
    os.write(master, b"\x02" + line.strip().encode("ascii") + b"\x03")
