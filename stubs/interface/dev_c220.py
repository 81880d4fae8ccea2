# Stand-in (not project code): plays a C220X transmitter and the C520 / R520 / TT 51 C/R family
# behind the interface stand-in (interface.py exec's this file). Chosen with --play C220X, C520,
# R520, TT51C or TT51R (identity "C220X     ").
#
# It keeps a table of the transmitter's user and factory parameters by name (self.params, hex text
# for numbers, plain text for strings), answers reads from it and stores writes. If the environment
# names C220_STATE, the table is written there as JSON after every change (easy to read for a
# calibration run). Frames (written from the program's builders and parsers):
#   request  STX mode "<" type ">" data ETX cs      (cs: byte sum STX..ETX, low 8 bits, 2 hex digits;
#                                                   a wrong cs gets NAK, bytes that hold no frame nothing)
#   answer   STX mode "Z" status "<" type ">" data ETX cs CR   (status "00": no error)
# Mode "2" parameters: type 21/22/25 read ("Pxxxx" -> "Pxxxx value", answer type 20), 11/12/15 write
# ("Pxxxx value", answer type 10), 41/42/48 save/save factory/restore (answer type 40), 44 restart
# (no answer). Mode "E" type 00 (the user log request): one log line of the values measured from
# the state, answered in mode "2" with the channel layout DoLogCommand decodes. What the sensor
# measures is C220_INPUT_C: degC, or the name of a file holding it, read at each use (default 25).
import json

STX, ETX = "\x02", "\x03"

# Parameters that hold text (the rest hold numbers, as hex text), answered padded to their width;
# but the SIL password P0108 as it was written: MainView compares the answer, untrimmed, with the
# password typed in Form220.
C220_STRINGS = {"P0002": 16, "P0003": 12, "P0004": 12, "P0005": 12, "P0103": 16, "P0104": 32, "P0105": 32,
                "P0107": 12, "P0108": 8, "P0203": 16, "P0204": 12, "P0205": 12, "P0206": 6, "P0248": 16,
                "P0249": 12, "P0304": 6, "P0403": 6, "P0404": 16, "P0405": 12, "P0406": 12, "P0420": 12,
                "P0504": 6, "P8107": 32, "P9655": 12, "P9755": 12}


def c220_checksum(text):
    return "%02X" % (sum(ord(c) for c in text) & 0xFF)


class C220(Device):
    """A C220X: the parameter table, saved areas and the user log."""
    TEXT = "C220X"

    def __init__(self, identity, interface):
        Device.__init__(self, identity, interface)
        self.params = {
            "P0002": self.TEXT, "P0003": "01.02", "P0004": "2026000042", "P0005": "VO4711",
            "P0101": "7", "P0102": "0", "P0103": "TAG 1", "P0104": "Descriptor", "P0105": "Message",
            "P0106": "0", "P0107": "", "P0108": "0000", "P0203": "IPM-ART", "P0204": "1.0", "P0205": "IPM0001",
            "P0301": "7", "P0303": "7F", "P0305": "32", "P0306": "1388", "P0307": "1", "P0308": "1",
            "P0404": "OPM-ART", "P0405": "1.0", "P0406": "OPM0001", "P0501": "1B", "P0503": "7F",
            "P0505": "0", "P0506": "20", "P0507": "0",
            "P0508": "4E20", "P0509": "FA0", "P0510": "91C3", "P0511": "6AB3", "P0512": "91C3", "P0513": "6AB3",
            "P0514": "5654", "P0515": "E10", "P0516": "5398", "P0517": "F3C", "P0518": "2", "P0519": "0",
            "P0520": "5654", "P0521": "5654", "P0522": "5654", "P0523": "5654", "P0524": "3E8", "P0525": "5654",
            "P0526": "0", "P0527": "1",
            "P1001": "8", "P1002": "2030032", "P1003": "0", "P1004": "0", "P1005": "0", "P1006": "0",
            "P1007": "0", "P1008": "186A0", "P1101": "A", "P1102": "20", "P1103": "91C3", "P1104": "6AB3",
            "P1105": "91C3", "P1106": "6AB3", "P1107": "91C3", "P1108": "6AB3", "P1109": "0", "P1110": "0",
            "P1901": "3", "P2001": "8", "P2002": "0", "P2101": "A", "P2102": "20", "P2901": "3",
            "P9655": "IPM 1.00", "P9755": "OPM 1.00"}
        self.saved = dict(self.params)  # the areas saved in the modules (41/42), given back by 48
        self.terminal_ck = 29615  # the terminal (cold junction) temperature
        self.dump()

    def temperature_ck(self):
        """What the sensor measures (C220_INPUT_C, see above), in cK."""
        value = os.environ.get("C220_INPUT_C", "25")
        if os.path.isfile(value):
            with open(value) as f:
                value = f.read()
        return int(round((float(value) + 273.15) * 100))

    def dump(self):
        path = os.environ.get("C220_STATE")
        if path:
            with open(path, "w") as f:
                json.dump({"params": self.params, "saved": self.saved, "temperature_ck": self.temperature_ck(),
                           "terminal_ck": self.terminal_ck},
                          f, indent=1, sort_keys=True)

    def value(self, name):
        if name in C220_STRINGS and name != "P0108":
            return self.params.get(name, "").ljust(C220_STRINGS[name])[:C220_STRINGS[name]]
        return self.params.get(name, "0")

    def answer(self, mode, kind, data, status="00"):
        frame = STX + mode + "Z" + status + "<" + kind + ">" + data + ETX
        return (frame + c220_checksum(frame) + "\r").encode("latin-1")

    def output_ua(self):
        """The loop current for the measured temperature on the span P0511..P0510 -> P0509..P0508."""
        lo, hi = int(self.value("P0511"), 16), int(self.value("P0510"), 16)
        ilo, ihi = int(self.value("P0509"), 16), int(self.value("P0508"), 16)
        if hi == lo:
            return ilo
        current = ilo + (self.temperature_ck() - lo) * (ihi - ilo) / (hi - lo)
        if int(self.value("P0507"), 16) == 1:
            current = ihi + ilo - current
        return int(round(current))

    def log(self):
        # The log line DoLogCommand decodes (fields after ">", comma separated): 0 the value of the
        # channel (type letter, "0", channel 9 = AI1 / A = AI2, 6 hex digits) with "@" and the
        # terminal temperature (4 hex, cK); 1 sensor 1, 2 sensor 2 (6 hex, cK; 0 when off);
        # 3 the loop current (4 hex, uA); 4 the output value (hex, cK); 5 the status word (4 hex).
        t = self.temperature_ck()
        ch2 = t if int(self.value("P2002"), 16) else 0
        return "T09%06X@%04X,%06X,%06X,%04X,%X,0000" % (t, self.terminal_ck, t, ch2, self.output_ua(), t)

    def feed(self, data):
        text = bytes(data).decode("latin-1").strip("\r\n")
        start, end = text.find(STX), text.find(ETX)
        if start < 0 or end < 0:
            return b""  # not a frame (a wake-up string of another device): no answer
        if text[end + 1:end + 3].upper() != c220_checksum(text[start:end + 1]):
            return b"\x15\r"  # NAK
        frame = text[start + 1:end]
        mode = frame[0]
        kind = frame[frame.index("<") + 1:frame.index(">")]
        data = frame[frame.index(">") + 1:]
        if mode == "E":
            return self.answer("2", "00", self.log())
        name, value = data[:5], data[6:]
        if kind in ("21", "22", "24", "25", "28"):
            return self.answer(mode, "20", name + " " + self.value(name))
        if kind in ("11", "12", "15"):
            self.params[name] = value.rstrip() if name in C220_STRINGS else value
            self.dump()
            return self.answer(mode, "10", name)
        if kind in ("41", "42"):
            self.saved = dict(self.params)
            self.dump()
            return self.answer(mode, "40", data)
        if kind == "48":
            self.params = dict(self.saved)
            self.dump()
            return self.answer(mode, "40", data)
        if kind == "44":
            return b""  # the module restarts and does not answer
        return self.answer(mode, kind, data, status="81")


def _c220_family(name, text):
    PLAYS[name] = type(name, (C220,), {"TEXT": text})


_c220_family("C220X", "C220X")
_c220_family("C520", "70C520")
_c220_family("R520", "70R520")
_c220_family("TT51C", "VGD141U")
_c220_family("TT51R", "VGD142U")
DEVICES["C220X     "] = PLAYS["C220X"]
