# Stand-in of the TT202 transmitter (the 202 module) behind the USB interface. Not project code.
# Runs inside interface.py (see there); chosen with:  --device PT1003W_01 --play TT202
#
# The program writes "EOT PT100_3W" and a frame on the 9600 channel:
#   STX <2-digit command>[,<field>...] ETX <checksum: byte sum STX..ETX, 2 hex digits> HT
# and the module answers STX <command>,<status>[,<field>...] ETX <checksum> EOT
# (a frame with a wrong checksum gets STX NAK ETX <checksum> EOT).
# Commands: 01 write identity, 02 read identity, 03 write user configuration, 04 read it,
# 05 calibration reading, 06 write factory configuration, 07 read it, 08 start simulation of the
# loop current, 00 stop simulation, 09 one log reading.
# The module stores what is written (01/03/06) and returns it when read (02/04/07); the readings
# (05/09) follow its input: a Pt100 (alpha 0.00385) whose resistance in ohm is taken from the
# environment variable TT202_INPUT_OHM (default 100, i.e. 0 degC) or, when that names a file, from
# the file at each reading (a calibrator whose setting changes). The sensor channel's AD counts
# (20000 per ohm above an offset of 1500) become ohm through the stored calibration (AD low at
# 0 ohm, AD 400 at 400 ohm); the loop current follows the stored span (or the simulated current
# while a simulation runs).
import math


class TT202(Device):
    CVD_A, CVD_B = 3.9083e-3, -5.775e-7
    STX, ETX, EOT, NAK = 0x02, 0x03, 0x04, 0x15  # kept in the class: the plugins share one namespace

    def __init__(self, identity, interface):
        super().__init__(identity, interface)
        self.buffer = bytearray()
        # 01 / 02: id, hardware version, serial number, VO number; firmware is the module's own
        self.ident = ["TT202      ", "01", "0000000000000000", "0000000000"]
        self.firmware = "1.00"
        # 03 / 04 (and the first 11 fields of 06 / 07): units, sensor type, span high, span low,
        # correction "on high low", short circuit "on value", open circuit "on value", filter,
        # tag, user sign, configuration date
        self.user = ["20", "01", "0005B19E", "00042AFE", "0 0000 0000", "1 0DDE", "1 55F0", "07",
                     "Factory 0.00    ", "    ", "YYYYMMDD"]
        # the rest of 06 / 07: factory calibration, station, runtime counter, AD high, AD low,
        # AD 400, DAC offset
        self.factory = ["01", "99", "00000000", "00000000", self.hex8(self.ad(0)), self.hex8(self.ad(400)), "00"]
        self.simulated = None  # loop current in uA while a simulation runs

    # ---- the input and what the module measures from it
    def ohm(self):
        value = os.environ.get("TT202_INPUT_OHM", "100")
        if os.path.isfile(value):
            with open(value) as f:
                value = f.read()
        return float(value)

    def measured(self, r):  # ohm from the AD counts through the stored calibration
        low, high = int(self.factory[4], 16), int(self.factory[5], 16)
        return 400.0 * (self.ad(r) - low) / (high - low) if high != low else r

    def celsius(self, r):
        a, b = self.CVD_A, self.CVD_B
        return (-a + math.sqrt(a * a - 4 * b * (1 - r / 100.0))) / (2 * b)

    @staticmethod
    def ad(r):  # AD counts of the sensor channel
        return int(round(1500 + r * 20000))

    @staticmethod
    def hex8(v):
        return "%08X" % (v & 0xFFFFFFFF)

    def status(self, r):
        if r < 1:
            return "28"      # sensor shorted
        if r > 10000:
            return "29"      # sensor broken
        if r < 18.52:
            return "24"      # under range (-200 degC)
        if r > 390.48:
            return "25"      # over range (850 degC)
        return "00"

    def log(self):
        r = self.measured(self.ohm())
        status = self.status(r)
        milli_kelvin = int(round(self.celsius(min(max(r, 18.52), 390.48)) * 1000)) + 273150
        hi, lo = int(self.user[2], 16), int(self.user[3], 16)
        if self.simulated is not None:
            current = self.simulated
        elif status == "28" and self.user[5].split(" ")[0] != "0":
            current = int(self.user[5].split(" ")[1], 16)
        elif status == "29" and self.user[6].split(" ")[0] != "0":
            current = int(self.user[6].split(" ")[1], 16)
        else:
            current = int(round(4000 + 16000.0 * (milli_kelvin - lo) / (hi - lo))) if hi != lo else 4000
        return ["09", status, self.hex8(current), self.hex8(milli_kelvin), self.hex8(int(round(r * 1000))),
                self.hex8(self.ad(0)), self.hex8(self.ad(self.ohm())), "0", "0", "0"]

    # ---- frames
    @staticmethod
    def checksum(body):
        return ("%02X" % (sum(body) & 0xFF)).encode("latin-1")

    def answer(self, fields):
        body = bytes([self.STX]) + ",".join(fields).encode("latin-1") + bytes([self.ETX])
        return body + self.checksum(body) + bytes([self.EOT])

    def command(self, fields):
        cmd, args = fields[0], fields[1:]
        if cmd == "01" and len(args) >= 4:
            self.ident = args[:4]
            return fields
        if cmd == "02":
            return ["02", "00"] + self.ident + [self.firmware]
        if cmd == "03" and len(args) >= 11:
            self.user = args[:11]
            return fields
        if cmd == "04":
            return ["04", "00"] + self.user + self.factory[:3]
        if cmd == "05":
            return ["05", "00", self.hex8(self.ad(self.ohm())), "00000000"]
        if cmd == "06" and len(args) >= 18:
            self.user, self.factory = args[:11], args[11:18]
            return fields
        if cmd == "07":
            return ["07", "00"] + self.user + self.factory
        if cmd == "08" and args:
            self.simulated = int(args[0], 16)
            return ["08", "00"]
        if cmd == "00":
            self.simulated = None
            return ["00", "00"]
        if cmd == "09":
            return self.log()
        return None

    def feed(self, data):
        self.buffer += data
        out = bytearray()
        while True:
            start = self.buffer.find(bytes([self.STX]))
            if start < 0:
                self.buffer.clear()
                break
            end = self.buffer.find(bytes([self.ETX]), start)
            if end < 0 or len(self.buffer) < end + 3:
                del self.buffer[:start]
                break
            body = bytes(self.buffer[start:end + 1])
            good = bytes(self.buffer[end + 1:end + 3]) == self.checksum(body)
            del self.buffer[:end + 3]
            fields = body[1:-1].decode("latin-1").split(",")
            reply = self.command(fields) if good else None
            if reply is None:
                body = bytes([self.STX, self.NAK, self.ETX])
                out += body + self.checksum(body) + bytes([self.EOT])
            else:
                out += self.answer(reply)
        return bytes(out)

    def escape(self):
        self.buffer.clear()


PLAYS["TT202"] = TT202
