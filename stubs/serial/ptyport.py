"""Stands in for a serial port of the PC: the part of every peer that makes its port.

open_port("COM5") makes a pseudo-terminal, links it as ./COM5 in the working folder (Mono's SerialPort
opens "COM5" as that file), registers COM5 under HKLM\\HARDWARE\\DEVICEMAP\\SERIALCOMM in Mono's file
registry (MONO_REGISTRY_PATH, else <MONO_CFG_DIR or /etc/mono>/registry), prints "COM5 /dev/pts/N" when
ready, and returns the master descriptor. Link and registry value are removed when the peer ends.
"""
import atexit, fcntl, os, pty, signal, sys, tty
from xml.sax.saxutils import escape, quoteattr
import xml.etree.ElementTree as ET


def _values_file():
    root = os.environ.get("MONO_REGISTRY_PATH") or os.path.join(os.environ.get("MONO_CFG_DIR", "/etc/mono"), "registry")
    key = os.path.join(root, "LocalMachine", "hardware", "devicemap", "serialcomm")
    os.makedirs(key, exist_ok=True)
    return os.path.join(key, "values.xml")


def _register(name, port):
    path = _values_file()
    lock = os.open(os.path.dirname(path), os.O_RDONLY)
    try:
        fcntl.flock(lock, fcntl.LOCK_EX)
        values = {}
        if os.path.exists(path):
            for v in ET.parse(path).getroot():
                values[v.get("name")] = (v.get("type"), v.text or "")
        if port:
            values[name] = ("string", port)
        else:
            values.pop(name, None)
        with open(path, "w") as f:
            f.write("<values>\n")
            for n, (t, text) in values.items():
                f.write("<value name=%s type=%s>%s</value>\n" % (quoteattr(n), quoteattr(t), escape(text)))
            f.write("</values>\n")
    finally:
        os.close(lock)


def open_port(port):
    master, slave = pty.openpty()
    tty.setraw(slave)
    dev = os.ttyname(slave)
    link = os.path.join(os.getcwd(), port)
    if os.path.lexists(link):
        os.remove(link)
    os.symlink(dev, link)
    name = "\\Device\\" + dev.replace("/dev/", "").replace("/", "")
    _register(name, port)

    def close():
        if os.path.islink(link):
            os.remove(link)
        _register(name, None)
    atexit.register(close)
    signal.signal(signal.SIGTERM, lambda *a: sys.exit(0))
    print(port, dev, flush=True)
    return master  # the slave stays open here, so the master never reads EIO between users


def log(*words):
    print(*words, flush=True)
