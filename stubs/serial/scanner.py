#!/usr/bin/env python3
"""Stands in for an RFID scanner on a serial port (passive: it only sends).

    python3 scanner.py COM5      then one tag text per line on stdin, e.g. 1A2F00112233
    python3 scanner.py COM5 --raw      then one line of hex bytes, e.g. 0D0A021A2F03 (noise, unfinished frames)

Each line is sent as STX + text + ETX on the port (with --raw, as the bytes it spells), in one write;
the peer ends at the end of its input.
"""
import os, sys
from ptyport import open_port

master = open_port(sys.argv[1])
for line in sys.stdin:
    if sys.argv[2:] == ["--raw"]:
        os.write(master, bytes.fromhex(line))
    else:
        os.write(master, b"\x02" + line.strip().encode("ascii") + b"\x03")
