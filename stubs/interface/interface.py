#!/usr/bin/env python3
"""Stand-in for the USB interface ("config kit") and the device behind it. Not project code.

It opens a pseudo-terminal, links it under a name that Mono's SerialPort.GetPortNames() lists
(default /dev/ttyUSB9), writes the FTDI registry values that point at it into Mono's registry files
($MONO_REGISTRY_PATH, else /etc/mono/registry) and answers as the interface does:
  idle (after start and after "OFF USB")  sends the keep-alive line INORICON every 100 ms,
                          pausing for 1 s after each input (3 s after "OFF USB": the program's
                          connect polls, one a second, come first)
  "\\r<command>\\n" frames:
    Symeza USB On          the interface goes on (keep-alive stops), no answer
    Device connected[ ?]   answers the identity of the connected device (10 characters)
    Version                answers the version line twice (the program waits for two equal lines)
    VER.CONF               answers the version line once
    OFF USB                ends the session, the interface goes idle
    C220X<text>            <text> goes to the device
    anything else          goes to the device as a line
  ESC                      ends the device's own mode (it stays connected)
  other bytes              go to the device
The device is chosen by --device (the identity); DEVICES maps an identity to its class, and Device
(the default) stores what is written and returns it when read: an echo. A later stand-in of a
transmitter subclasses Device and registers itself in DEVICES. KIT_MONITOR, if a plugin sets it,
is the interface's own monitor: it is asked first about every command (take(text) gives the answer,
or None to leave it to the interface), and while it runs (.running) there is no keep-alive.

  python3 stubs/interface/interface.py [--port /dev/ttyUSB9] [--device PT1003W_01]
        [--version "V  1.2.07E"] [--pid 6001|BE10] [--play NAME]
Prints "ready <port> <pts>" when it answers; stops on SIGTERM/SIGINT and removes the link
(the registry values stay, as they do on Windows when the interface is unplugged).
"""
import argparse, fcntl, os, select, signal, struct, sys, termios, time, tty
from xml.sax.saxutils import escape

IDENTITIES = ["PT1003W_01", "NEW_TRA_01", "201     01", "C220X     ", "MICROPAQ  ", "MINIPAQ   ",
              "PROFIPAQ  ", "IPAQ      ", "USB       ", "NONE      "]
FTDI_KEYS = {"6001": ("VID_0403+PID_6001+USBIX001A", "USB Serial Port"),
             "BE10": ("VID_0403+PID_BE10+FTDIIN00A", "Symeza USB Serial Port")}
KEEPALIVE = b"INORICON\n"
ESC = 0x1B


class Device:
    """The device behind the interface: stores what is written and returns it when read."""

    def __init__(self, identity, interface):
        self.identity = identity
        self.interface = interface  # interface.baud() gives the rate the program has set

    def feed(self, data):  # bytes written to the device -> bytes it answers
        return bytes(data)

    def line(self, text):  # a "\r...\n" framed line the interface passes on
        return (text + "\n").encode("latin-1")

    def escape(self):  # ESC: the device leaves its mode
        pass


DEVICES = {}  # identity (10 characters, space-padded) -> Device subclass; others get Device
PLAYS = {}  # name -> Device subclass, chosen by --play (the transmitter behind the identity)
KIT_MONITOR = None  # the interface's own monitor: a class(interface), see above
# Each dev_*.py beside this file plays a family of transmitters: it runs in this module's namespace,
# subclasses Device and registers its classes in PLAYS (and DEVICES).
for _f in sorted(os.listdir(os.path.dirname(os.path.abspath(__file__)))):
    if _f.startswith("dev_") and _f.endswith(".py"):
        exec(compile(open(os.path.join(os.path.dirname(os.path.abspath(__file__)), _f)).read(), _f, "exec"))


class Interface:
    def __init__(self, master, slave, identity, version, play=None):
        self.master, self.slave, self.version = master, slave, version
        self.device = (PLAYS[play] if play else DEVICES.get(identity, Device))(identity, self)
        self.monitor = KIT_MONITOR(self) if KIT_MONITOR else None
        self.on = False
        self.quiet = 0.9
        self.frame = None
        self.last_keepalive = self.last_input = 0.0

    def baud(self):
        speed = termios.tcgetattr(self.master)[4]
        return next((int(n[1:]) for n in dir(termios) if n[:1] == "B" and n[1:].isdigit()
                     and getattr(termios, n) == speed), 0)

    def send(self, data):
        try:
            os.write(self.master, data)
        except (BlockingIOError, OSError):
            pass  # nobody reads the port: the answer is lost, as on a real line

    def command(self, text):
        cmd = text.strip("\r\n\t ")
        answer = self.monitor.take(text) if self.monitor else None
        if answer is not None:
            self.send(answer)
        elif cmd == "Symeza USB On":
            self.on = True
        elif cmd.startswith("Device connected"):
            self.on = True
            self.send((self.device.identity + "\n").encode("latin-1"))
        elif cmd == "Version":
            self.send((self.version + "\n").encode("latin-1") * 2)
        elif cmd == "VER.CONF":
            self.send((self.version + "\n").encode("latin-1"))
        elif cmd == "OFF USB":
            self.on, self.quiet = False, 3.0
        elif cmd.startswith("C220X"):
            self.send(self.device.feed(text[text.index("C220X") + 5:].encode("latin-1")))
        elif cmd:
            self.send(self.device.line(text))

    def received(self, data):
        self.last_input = time.time()
        raw = bytearray()
        for b in data:
            if self.frame is not None:
                if b == 0x0A:
                    self.command(self.frame.decode("latin-1"))
                    self.frame = None
                elif b != 0x0D:
                    self.frame.append(b)
            elif b == 0x0D:
                if raw:
                    self.send(self.device.feed(raw))
                    raw = bytearray()
                self.frame = bytearray()
            elif b == ESC:
                self.device.escape()
            elif b != 0x0A:
                raw.append(b)
        if raw:
            self.send(self.device.feed(raw))

    def idle(self):
        if self.on or (self.monitor and self.monitor.running) or \
                time.time() - max(self.last_keepalive, self.last_input + self.quiet) < 0.1:
            return
        self.last_keepalive = time.time()
        queued = struct.unpack("i", fcntl.ioctl(self.slave, termios.FIONREAD, b"\0" * 4))[0]
        if queued <= 4 * len(KEEPALIVE):  # a port nobody reads keeps no more than a few
            self.send(KEEPALIVE)


def write_registry(pid, port):
    key, friendly = FTDI_KEYS[pid]
    root = os.environ.get("MONO_REGISTRY_PATH") or "/etc/mono/registry"
    base = os.path.join(root, "LocalMachine", "system", "currentcontrolset", "enum", "ftdibus",
                        key.lower(), "0000")
    for path, name, value in ((base, "FriendlyName", "%s (%s)" % (friendly, port)),
                              (os.path.join(base, "device parameters"), "PortName", port)):
        os.makedirs(path, exist_ok=True)
        with open(os.path.join(path, "values.xml"), "w") as f:
            f.write('<values>\n<value name="%s"\ntype="string">%s</value>\n</values>\n' % (name, escape(value)))


def main():
    ap = argparse.ArgumentParser(description="USB interface stand-in")
    ap.add_argument("--port", default="/dev/ttyUSB9")
    ap.add_argument("--device", default="PT1003W_01", help="identity: " + ", ".join(repr(i) for i in IDENTITIES))
    ap.add_argument("--version", default="V  1.2.07E")
    ap.add_argument("--pid", default="6001", choices=sorted(FTDI_KEYS))
    ap.add_argument("--play", choices=sorted(PLAYS), help="the transmitter played behind the identity")
    a = ap.parse_args()
    master, slave = os.openpty()
    tty.setraw(slave)
    os.set_blocking(master, False)
    if os.path.islink(a.port):
        os.unlink(a.port)
    os.symlink(os.ttyname(slave), a.port)
    write_registry(a.pid, a.port)
    itf = Interface(master, slave, a.device.ljust(10), a.version, a.play)

    def stop(*_):
        if os.path.islink(a.port) and os.readlink(a.port) == os.ttyname(slave):
            os.unlink(a.port)
        sys.exit(0)
    signal.signal(signal.SIGTERM, stop)
    signal.signal(signal.SIGINT, stop)
    print("ready", a.port, os.ttyname(slave), flush=True)
    while True:
        if select.select([master], [], [], 0.05)[0]:
            try:
                itf.received(os.read(master, 4096))
            except BlockingIOError:
                pass
        itf.idle()


if __name__ == "__main__":
    main()
