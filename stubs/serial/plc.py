#!/usr/bin/env python3
"""Stands in for the PLC (Delta DVP) on a serial port: a Modbus slave, RTU by default, ASCII with --ascii.

    python3 plc.py [--ascii] COM7 [REGISTER=VALUE ...]     e.g. 4318=2 presets the scale accuracy register

It answers every slave address from 1 to 255 (0, broadcast, is ignored), each with its own registers and coils,
all 0 at start: functions 1 (read coils), 3 (read holding registers), 5 (write coil), 6 (write register),
15 (write coils), 16 (write registers); others get exception 1. Frames with a bad CRC/LRC get no answer.
Each request is logged as "slave function address value..." before the answer goes out.
The scale re-zero, as CamsCtrlPLC drives it: writing 7 to D230 (4326) sets the busy bit 0 of D225 (4321) and puts
7 in D226 (4322); a push on M89 (coil 2137) while D226 holds 7 makes it 0x8007 (done); writing 0 to D230
clears both. D222 (4318) holds the accuracy in its low two bits.
"""
import os, sys
from collections import defaultdict
from ptyport import open_port, log

REQUEST, BUSY, STATUS, PUSH = 4326, 4321, 4322, 2137
args = sys.argv[1:]
ascii_mode = args[0] == "--ascii"
if ascii_mode:
    args = args[1:]
presets = dict((int(a), int(v, 0)) for a, v in (p.split("=") for p in args[1:]))
units = defaultdict(lambda: (defaultdict(int, presets), defaultdict(bool)))


def crc16(data):
    crc = 0xFFFF
    for b in data:
        crc ^= b
        for _ in range(8):
            crc = (crc >> 1) ^ 0xA001 if crc & 1 else crc >> 1
    return bytes([crc & 0xFF, crc >> 8])


def lrc(data):
    return (-sum(data)) & 0xFF


def word(b, i):
    return b[i] << 8 | b[i + 1]


def answer(pdu, unit):
    """pdu = function + data of a request; returns function + data of the answer."""
    regs, coils = units[unit]
    fc, addr = pdu[0], word(pdu, 1)
    if fc in (1, 3):
        n = word(pdu, 3)
        log(unit, fc, addr, n)
        if fc == 3:
            return bytes([3, 2 * n]) + b"".join(regs[addr + i].to_bytes(2, "big") for i in range(n))
        bits = bytearray((n + 7) // 8)
        for i in range(n):
            bits[i // 8] |= coils[addr + i] << (i % 8)
        return bytes([1, len(bits)]) + bits
    if fc == 5:
        value = word(pdu, 3)
        if value not in (0, 0xFF00):
            return bytes([0x85, 3])
        log(unit, fc, addr, int(value != 0))
        coils[addr] = value != 0
        if addr == PUSH and coils[addr] and regs[STATUS] == 7:
            regs[STATUS] = 0x8007
        return pdu[:5]
    if fc == 6:
        value = word(pdu, 3)
        log(unit, fc, addr, value)
        regs[addr] = value
        if addr == REQUEST and value == 7:
            regs[BUSY] |= 1
            regs[STATUS] = 7
        elif addr == REQUEST and value == 0:
            regs[BUSY] &= ~1
            regs[STATUS] = 0
        return pdu[:5]
    if fc in (15, 16):
        n, data = word(pdu, 3), pdu[6:]
        if fc == 15:
            values = [data[i // 8] >> (i % 8) & 1 for i in range(n)]
            for i, v in enumerate(values):
                coils[addr + i] = bool(v)
        else:
            values = [word(data, 2 * i) for i in range(n)]
            for i, v in enumerate(values):
                regs[addr + i] = v
        log(unit, fc, addr, *values)
        return pdu[:5]
    return bytes([fc | 0x80, 1])


def rtu_length(buf):
    """Length of the RTU request at the head of buf, or 0 while it is incomplete."""
    if len(buf) < 2:
        return 0
    if buf[1] in (15, 16):
        return 9 + buf[6] if len(buf) >= 7 else 0
    return 8


master = open_port(args[0])
buf = b""
while True:
    buf += os.read(master, 1024)
    while True:
        if ascii_mode:
            end = buf.find(b"\n")
            if end < 0:
                break
            line, buf = buf[:end].strip(), buf[end + 1:]
            try:
                frame = bytes.fromhex(line[1:].decode("ascii"))
            except ValueError:
                continue
            if not line.startswith(b":") or len(frame) < 3 or lrc(frame[:-1]) != frame[-1]:
                continue
            if frame[0]:
                reply = frame[:1] + answer(frame[1:-1], frame[0])
                os.write(master, b":" + (reply + bytes([lrc(reply)])).hex().upper().encode() + b"\r\n")
        else:
            n = rtu_length(buf)
            if not n or len(buf) < n:
                break
            frame, buf = buf[:n], buf[n:]
            if crc16(frame[:-2]) != frame[-2:]:
                buf = b""
                continue
            if frame[0]:
                reply = frame[:1] + answer(frame[1:-2], frame[0])
                os.write(master, reply + crc16(reply))
