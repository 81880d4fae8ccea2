#!/usr/bin/env python3
"""Stand-in for the calibrators of the calibration bench: a Fluke 525A and a Martel 3001. Not project code.

Each calibrator answers on its own pseudo-terminal, linked under a name that Mono's
SerialPort.GetPortNames() lists (defaults /dev/ttyACM0 and /dev/ttyACM1). Its port is written into the
registry values the forms read (Mono keeps HKEY_CURRENT_USER in $HOME/.mono/registry; HKEY_LOCAL_MACHINE,
which these forms do not read, in $MONO_REGISTRY_PATH):
  Fluke 525A   HKCU\\Software\\Symeza\\520_CalibrationParameters  RtdSimulatorPort  (FormFluke525A)
  Martel 3001  HKCU\\Software\\Symeza\\CalibParameter              ComPort           (FormMartel3001)
Lines end with LF (SerialPort.WriteLine); a line sent at a baud rate or stop-bit count the calibrator is
not set to arrives garbled and is dropped.
  Fluke 525A, 19200 8N1 (9600 when the program runs it in Martel emulation), SCPI commands split at ";":
    *CLS, OUT <v> OHM | OUT <v>OHM | OUT <v> V, OPER, STBY, RTD_TYPE <t>, *IDN?, OUT? (answers
    "<value>,<unit>"); MeaTest dialect: F<n> selects the function (0 resistance, 1 voltage), A<v> sets the
    value, a bare F answers the function "F<n>".
  Martel 3001, 9600 8N2: REMOTE (it takes output commands only after it), LOCAL, *CLS, RTD_TYPE
    PT385_100 | OHMS_LOW | OHMS_HIGH, TSENS_TYPE RTD, OUT <v>OHM | <v>V | <v>CEL, OPER, STBY,
    ISO_MEAS DCI, LOOP_POWER_ON | LOOP_POWER_OFF, *IDN?, VAL? (the measured loop current in A as
    "<7 digits, point after the first>E-0<n>,A", CR-terminated).
The bench: a directory ($STANDIN_BENCH, default /tmp/standin-bench) shared with the transmitter
stand-in. The calibrator in operation writes the resistance it sources to <bench>/input_ohm (a number of
ohm; 1e9, an open input, in standby or while it sources a voltage) and the voltage to <bench>/input_volt;
run the 201 stand-in with DEV201_INPUT_OHM=<bench>/input_ohm. The transmitter's loop current is read from
<bench>/loop_mA: a number of mA, or the 201 stand-in's state file (DEV201_STATE=<bench>/loop_mA, its
"current_ma"). The Martel measures it while its loop power is on (0 with the loop power off or no
transmitter).

  python3 stubs/instruments/instruments.py [--fluke /dev/ttyACM0] [--martel /dev/ttyACM1]
Prints "ready <fluke port> <martel port>"; stops on SIGTERM/SIGINT and removes the links.
"""
import argparse, json, os, re, select, signal, sys, termios, tty
from xml.sax.saxutils import escape, unescape

BENCH = os.environ.get("STANDIN_BENCH") or "/tmp/standin-bench"


def bench_write(name, text):
    os.makedirs(BENCH, exist_ok=True)
    with open(os.path.join(BENCH, name + ".new"), "w") as f:
        f.write(text + "\n")
    os.replace(os.path.join(BENCH, name + ".new"), os.path.join(BENCH, name))


def loop_mA():
    try:
        with open(os.path.join(BENCH, "loop_mA")) as f:
            text = f.read().strip()
        return float(json.loads(text)["current_ma"] if text.startswith("{") else text)
    except (OSError, ValueError, KeyError):
        return 0.0  # no transmitter in the loop


def pt385(celsius):  # Callendar-Van Dusen, Pt100, alpha 0.00385
    a, b, c = 3.9083e-3, -5.775e-7, -4.183e-12 if celsius < 0 else 0.0
    return 100.0 * (1 + a * celsius + b * celsius ** 2 + c * (celsius - 100) * celsius ** 3)


def number(text):
    m = re.match(r"\s*([-+]?\d*\.?\d+(?:[eE][-+]?\d+)?)", text)
    return float(m.group(1)) if m else None


class Calibrator:
    name, bauds, stop_bits = "", (), 1

    def __init__(self, master):
        self.master = master
        self.buffer = bytearray()
        self.value, self.unit, self.operate = 0.0, "OHM", False

    def line_ok(self):
        attrs = termios.tcgetattr(self.master)
        speed = next((int(n[1:]) for n in dir(termios) if n[:1] == "B" and n[1:].isdigit()
                      and getattr(termios, n) == attrs[4]), 0)
        return speed in self.bauds and (2 if attrs[2] & termios.CSTOPB else 1) == self.stop_bits

    def received(self, data):
        if not self.line_ok():
            self.buffer.clear()
            return
        self.buffer += data
        while b"\n" in self.buffer:
            line, _, rest = bytes(self.buffer).partition(b"\n")
            self.buffer = bytearray(rest)
            for cmd in line.decode("latin-1").replace("\r", ";").split(";"):
                if cmd.strip():
                    answer = self.command(cmd.strip())
                    if answer is not None:
                        os.write(self.master, (answer + "\r").encode("latin-1"))

    def output(self, text, celsius_type=False):
        m = re.match(r"([-+]?\d*\.?\d+)\s*(OHM|V|CEL)$", text.upper())
        if not m:
            return False
        v, unit = float(m.group(1)), m.group(2)
        if unit == "CEL":
            v, unit = pt385(v), "OHM"
        self.value, self.unit = v, unit
        self.publish()
        return True

    def publish(self):
        source = self.operate and self.unit == "OHM"
        bench_write("input_ohm", "%.6g" % self.value if source else "1e9")
        bench_write("input_volt", "%.6g" % self.value if self.operate and self.unit == "V" else "0")


class Fluke525A(Calibrator):
    name, bauds, stop_bits = "fluke", (19200, 9600), 1

    def __init__(self, master):
        super().__init__(master)
        self.function = 0

    def command(self, cmd):
        up = cmd.upper()
        if up == "*CLS" or up.startswith("RTD_TYPE"):
            return None
        if up == "*IDN?":
            return "FLUKE,525A,0,1.0 stand-in"
        if up == "OUT?":
            return "%.6E,%s" % (self.value, self.unit)
        if up.startswith("OUT "):
            self.output(cmd[4:].strip())
        elif up in ("OPER", "STBY"):
            self.operate = up == "OPER"
            self.publish()
        elif up == "F":
            return "F%d" % self.function
        elif re.match(r"F\d$", up):
            self.function = int(up[1:])
        elif up.startswith("A") and number(up[1:]) is not None:
            self.value, self.unit, self.operate = number(up[1:]), ("OHM", "V")[self.function == 1], True
            self.publish()
        return None


class Martel3001(Calibrator):
    name, bauds, stop_bits = "martel", (9600,), 2

    def __init__(self, master):
        super().__init__(master)
        self.remote, self.loop_power, self.rtd_type, self.measure = False, False, "PT385_100", "DCI"

    def command(self, cmd):
        up = cmd.upper()
        if up == "REMOTE":
            self.remote = True
        elif up == "LOCAL":
            self.remote = False
        elif up == "*IDN?":
            return "MARTEL,3001,0,1.0 stand-in"
        elif up == "VAL?":
            return self.reading()
        elif not self.remote or up == "*CLS" or up.startswith("TSENS_TYPE"):
            return None
        elif up.startswith("RTD_TYPE "):
            self.rtd_type = up[9:].strip()
        elif up.startswith("ISO_MEAS "):
            self.measure = up[9:].strip()
        elif up in ("LOOP_POWER_ON", "LOOP_POWER_OFF"):
            self.loop_power = up == "LOOP_POWER_ON"
        elif up in ("OPER", "STBY"):
            self.operate = up == "OPER"
            self.publish()
        elif up.startswith("OUT "):
            self.output(cmd[4:].strip())
        return None

    def reading(self):
        amps = loop_mA() / 1000.0 if self.loop_power else 0.0
        exponent = 2
        while exponent < 7 and abs(amps) < 10.0 ** -exponent:
            exponent += 1
        return "%07d" % round(abs(amps) * 10.0 ** (exponent + 6)) + "E-%02d,A" % exponent


def write_registry(key, name, value):
    base = os.path.join(os.path.expanduser("~"), ".mono", "registry", "CurrentUser", *key.lower().split("\\"))
    os.makedirs(base, exist_ok=True)
    path = os.path.join(base, "values.xml")
    values = {}
    if os.path.exists(path):
        with open(path) as f:
            for m in re.finditer(r'<value name="([^"]*)"\s+type="string">([^<]*)</value>', f.read()):
                values[unescape(m.group(1))] = unescape(m.group(2))
    values[name] = value
    with open(path, "w") as f:
        f.write("<values>\n" + "".join('<value name="%s"\ntype="string">%s</value>\n' % (escape(k), escape(v))
                                       for k, v in values.items()) + "</values>\n")


def main():
    ap = argparse.ArgumentParser(description="Fluke 525A and Martel 3001 stand-in")
    ap.add_argument("--fluke", default="/dev/ttyACM0")
    ap.add_argument("--martel", default="/dev/ttyACM1")
    a = ap.parse_args()
    devices, links = {}, []
    for cls, port, key, value in ((Fluke525A, a.fluke, "Software\\Symeza\\520_CalibrationParameters", "RtdSimulatorPort"),
                                  (Martel3001, a.martel, "Software\\Symeza\\CalibParameter", "ComPort")):
        master, slave = os.openpty()
        tty.setraw(slave)
        os.set_blocking(master, False)
        if os.path.islink(port):
            os.unlink(port)
        os.symlink(os.ttyname(slave), port)
        links.append((port, os.ttyname(slave)))
        write_registry(key, value, port)
        devices[master] = cls(master)

    def stop(*_):
        for port, target in links:
            if os.path.islink(port) and os.readlink(port) == target:
                os.unlink(port)
        sys.exit(0)
    signal.signal(signal.SIGTERM, stop)
    signal.signal(signal.SIGINT, stop)
    print("ready", a.fluke, a.martel, flush=True)
    while True:
        for master in select.select(list(devices), [], [], 0.5)[0]:
            try:
                devices[master].received(os.read(master, 4096))
            except (BlockingIOError, OSError):
                pass


if __name__ == "__main__":
    main()
