#!/usr/bin/env python3
"""Stands in for the ISO 15693 (HF) RFID reader/writer on a serial port, with one tag in its field.

    python3 reader.py COM9 [BLOCKS]      the tag has BLOCKS blocks of 4 bytes (default 28), all 0 at start

Request: AE LH LL CAT CMD payload CHK, LH:LL = 2 + payload length, CHK = XOR of all bytes after AE.
Answer:  AE 00 LL CAT CMD STATUS data CHK, LL = 3 + data length; STATUS 01 is success, 00 a failure
(bad checksum, a block the tag does not have, an unknown command).
Commands: 00 02 auto polling [on/off, type], 00 0C auto execute [on/off], 00 14 buzzer [times],
03 01 read block [block] (answers the 4 bytes), 03 02 write block [block d0 d1 d2 d3].
Each command is logged as "CAT CMD payload STATUS".
"""
import os, sys
from functools import reduce
from ptyport import open_port, log

blocks = [bytes(4)] * int(sys.argv[2] if len(sys.argv) > 2 else 28)

def xor(data):
    return reduce(lambda a, b: a ^ b, data, 0)


def answer(cat, cmd, payload, ok):
    if not ok:
        return 0, b""
    if (cat, cmd) in ((0, 2), (0, 0x0C), (0, 0x14)):
        return 1, b""
    if cat == 3 and cmd in (1, 2) and payload and payload[0] < len(blocks):
        if cmd == 1:
            return 1, blocks[payload[0]]
        if len(payload) == 5:
            blocks[payload[0]] = payload[1:]
            return 1, b""
    return 0, b""


master = open_port(sys.argv[1])
buf = b""
while True:
    buf += os.read(master, 1024)
    while True:
        start = buf.find(b"\xAE")
        buf = buf[start:] if start >= 0 else b""
        if len(buf) < 3 or len(buf) < 4 + (buf[1] << 8 | buf[2]):
            break
        n = 4 + (buf[1] << 8 | buf[2])
        frame, buf = buf[:n], buf[n:]
        cat, cmd, payload = frame[3], frame[4], frame[5:-1]
        status, data = answer(cat, cmd, payload, xor(frame[1:-1]) == frame[-1])
        log("%02X %02X %s %02X" % (cat, cmd, payload.hex().upper(), status))
        reply = bytes([0, 3 + len(data), cat, cmd, status]) + data
        os.write(master, b"\xAE" + reply + bytes([xor(reply)]))
