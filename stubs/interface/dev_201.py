# Stand-in of the 201 transmitter behind the USB interface. Not project code.
# Runs inside interface.py (see there); it plays
#   --play 201SPI     the C/R201 and the MicroPAQ, programmed over SPI (identity "201     01" or
#                     "MICROPAQ  "): text lines "MICROPAQSOFT<TAB>READ|WRITE<TAB>..."
#   --play 201RS485   the OEM 201 over RS-485 (identity "201 OEM 01"): frames sent as
#                     "C220X" STX <command> ETX <byte sum STX..ETX, 2 hex digits> TAB
#
# ---- State (all in memory; with DEV201_STATE=<file> it is also written to that JSON file after
#      every command and whenever its loop current changes, so another stand-in or a test can read it)
#   ee         the EE memory as the program reads it: 1024 characters. Numbers are kept as hex
#              text (two characters a byte), texts (tag, ranges, name) as the characters written.
#              Character offsets:
#                0x000  SHARP area: XTR108 register image, registers 0..15, two hex digits each
#                0x020  second register image / correction: "01" <I correction> <P correction>
#                0x040  factory calibration table: for range 1..5, gain 1..6, span 1..2 and then
#                       [6,1,1] the loop currents LowCurrent, HighCurrent, HighCurrent_2 in uA as 4
#                       hex digits each, a zero word, then the 8-digit byte sum of the currents
#                0x340  customer area. RS-485: the whole customer string (tag 16, upper range 4,
#                       lower range 4, connection 2, R compensation 4, RTD type 2, error
#                       corrections 5 + 5, sensor break 1). SPI: only its last 11 characters
#                       (error corrections and sensor break)
#                0x380  SPI: first 32 characters of the customer string (tag .. RTD type).
#                       RS-485: factory record (see below) and at +31 the 12-character program
#                       version
#                0x3A0  SPI: factory record: factory id 2, product id 2, software 2, date yyMMdd,
#                       serial number 6, PC number 2, product name 10
#   registers  the 16 live XTR108 registers (ints); written by WRITE REGISTER ALL / XW (registers
#              4..15), loaded from the SHARP area at power-up
#   input_ohm  the RTD at the input: DEV201_INPUT_OHM, a number of ohm or the name of a file holding
#              one (read at each use); default 100 (0 degC)
#
# ---- Output current (current_ma(); in the state file as "current_ma", which is rewritten whenever
#      the input or the registers change, so a meter reading the file follows the calibrator at once)
#   The XTR108 in its 2-wire loop, with the board's resistors Rset 12.1 kohm, Rvi 6.34 kohm and
#   Rlin 22.1 kohm (s() = signed byte, R = input_ohm):
#   Iset  = 1.193 V / Rset
#   Iref  = Iset * (5 + s(reg11) / 64 + s(reg10) / 1024)            excitation (coarse, fine DAC)
#   Izero = 5.965 V / (8 * Rvi) * (35 + s(reg13) / 4 + s(reg12) / 64)  zero (coarse, fine DAC)
#   A     = 6.25 * 2 ** (reg6 & 7)                                  PGA gain
#   RZ    = the board's zero resistor chosen by reg8 & 7 (ZERO_OHM; codes 0, 6, 7: none, 0 ohm)
#   G     = reg14 / (16 * Rlin)                                     linearisation feedback
#   I     = Izero + 50 * A * Iref * (R - RZ) / (Rvi * (1 - G * (R - RZ)))
#   limited to 3.6 .. 23.0 mA; an open (> 10 kohm) or shorted (< 1 ohm) input gives 23.0 mA when
#   register 7 is not 0 (up scale), else 3.6 mA. The default image (LoadDefault: 01 14 04 FF 03 03
#   73 11 14 FC 88 57) with a Pt100 gives about 4 mA at 0 degC and 20 mA at 100 degC.
#
# ---- Answers
#   SPI:    STX <data> <16-bit byte sum of STX and data, 4 hex digits> CR
#   RS-485: STX <data> ETX <8-bit byte sum STX..ETX, 2 hex digits> CR
#   A read answers its data, a write answers ACK; a malformed command (unknown, wrong checksum, data
#   not hex where hex is stored, empty write) answers NAK and changes nothing.
import json, threading

ACK, NAK = 0x06, 0x15
EE_SIZE = 1024
REG_DEFAULT = "00000000011404FF0303731114FC8857"


def _hex(text):
    return len(text) > 0 and all(c in "0123456789ABCDEF" for c in text)


def _s8(v):
    return v - 256 if v > 127 else v


class T201(Device):
    LINK = "SPI"
    ZERO_OHM = (0, 80.31, 90.19, 100, 109.73, 119.4, 0, 0)  # static-zero board: -50 .. 50 degC
    FACTORY = "860406" + "240315" + "000123" + "00"   # factory 86, product 04, software 06, date, serial, PC
    NAME = "201     01"
    CUSTOM = "     Factory Tag 373 273 3   0 1 0.00 0.001"

    def __init__(self, identity, interface):
        super().__init__(identity, interface)
        self.buffer = bytearray()
        self.ee = bytearray(b"F" * EE_SIZE)
        self.put(0x000, REG_DEFAULT)
        self.put(0x020, "0132FF" + REG_DEFAULT[6:])
        self.put(0x040, self.table(4000, 20000, 20000))
        self.put_custom(self.CUSTOM)
        self.registers = [int(REG_DEFAULT[i:i + 2], 16) for i in range(0, 32, 2)]
        self.lock, self.saved_ma = threading.Lock(), None
        if os.environ.get("DEV201_STATE"):
            threading.Thread(target=self.follow, daemon=True).start()

    # ---- the EE memory
    def put(self, at, text):
        data = text.encode("latin-1")[:EE_SIZE - at]
        self.ee[at:at + len(data)] = data

    def get(self, at, n):
        return self.ee[at:at + n].decode("latin-1")

    @staticmethod
    def table(low, high, high2):
        words, total = [], 0
        for _ in range(5 * 6 * 2 + 1):
            for v in (low, high, high2):
                words.append("%04X" % v)
                total += (v & 0xFF) + (v >> 8)
        return "".join(words) + "0000" + "%08X" % total

    def put_custom(self, text):
        self.put(0x380, text[:32])
        self.put(0x340, text[32:])
        self.put(0x3A0, self.FACTORY + self.NAME)

    # ---- the input and the output current
    def input_ohm(self):
        v = os.environ.get("DEV201_INPUT_OHM", "100")
        try:
            return float(open(v).read().strip()) if os.path.isfile(v) else float(v)
        except (OSError, ValueError):
            return 100.0

    def current_ma(self):
        r, reg = self.input_ohm(), self.registers
        if r > 10000 or r < 1:
            return 23.0 if reg[7] else 3.6
        iref = 1.193 / 12100 * (5 + _s8(reg[11]) / 64.0 + _s8(reg[10]) / 1024.0)
        izero = 5.965 / (8 * 6340) * (35 + _s8(reg[13]) / 4.0 + _s8(reg[12]) / 64.0)
        a = 6.25 * 2 ** (reg[6] & 7)
        rz = self.ZERO_OHM[reg[8] & 7]
        g = reg[14] / (16.0 * 22100)
        i = 1000 * (izero + 50 * a * iref * (r - rz) / (6340 * (1 - g * (r - rz))))
        return min(max(i, 3.6), 23.0)

    def follow(self):  # the state file follows the input and the registers
        while True:
            time.sleep(0.02)
            if round(self.current_ma(), 4) != self.saved_ma:
                self.save_state()

    def save_state(self):
        path = os.environ.get("DEV201_STATE")
        if path:
            with self.lock:
                self.saved_ma = round(self.current_ma(), 4)
                with open(path + ".new", "w") as f:
                    json.dump({"link": self.LINK, "ee": self.get(0, EE_SIZE),
                               "registers": ["%02X" % v for v in self.registers],
                               "input_ohm": self.input_ohm(), "current_ma": self.saved_ma}, f, indent=1)
                os.replace(path + ".new", path)

    def set_registers(self, text):  # registers 4..15
        if len(text) != 24 or not _hex(text):
            return False
        self.registers[4:16] = [int(text[i:i + 2], 16) for i in range(0, 24, 2)]
        return True


class T201Spi(T201):
    """SPI: the MicroPAQSOFT text commands."""
    SECTORS = {"0": 0x008}  # sector 0: registers 4..15 of the SHARP area

    @staticmethod
    def answer(data):
        body = bytes([STX_]) + data
        return body + ("%04X" % (sum(body) & 0xFFFF)).encode("latin-1") + b"\r"

    def command(self, f):
        if len(f) >= 4 and f[:3] == ["MICROPAQSOFT", "READ", "EE_MEMORY"]:
            if f[3] == "ALL":
                return self.ee[:]
            if f[3:] == ["SECTOR", "0"]:
                return self.get(0, 32).encode("latin-1")
            if f[3:] == ["SECTOR", "1"]:
                return self.get(0x3A0, 32).encode("latin-1")
            if f[3:] == ["SECTOR", "2"]:
                return (self.get(0x380, 32) + self.get(0x340, 32)).encode("latin-1")
            return None
        if len(f) >= 4 and f[:2] == ["MICROPAQSOFT", "WRITE"]:
            area, args = f[2:4], f[4:]
            if area == ["EE_MEMORY", "C"]:
                self.ee[:] = b"F" * EE_SIZE
                return bytes([ACK])
            if area == ["REGISTER", "ALL"] and args and self.set_registers(args[0]):
                return bytes([ACK])
            if area == ["EE_MEMORY", "FACTORY"] and args and _hex(args[0]):
                self.put(0, args[0])
                return bytes([ACK])
            if area == ["EE_MEMORY", "SECTOR"] and len(args) >= 2 and args[1]:
                if args[0] == "0" and len(args[1]) == 24 and _hex(args[1]):
                    self.put(0x008, args[1])
                    return bytes([ACK])
                if args[0] == "1":
                    self.put(0x3A0, args[1][:32])
                    return bytes([ACK])
                if args[0] == "2":
                    self.put(0x380, args[1][:32])
                    self.put(0x340, args[1][32:])
                    return bytes([ACK])
        return None

    def line(self, text):
        reply = self.command(text.strip("\r\n").rstrip("\t").split("\t"))
        self.save_state()
        return self.answer(bytes([NAK]) if reply is None else bytes(reply))


class T201Rs485(T201):
    """RS-485: STX frames with the byte-sum checksum."""
    LINK = "RS485"
    ZERO_OHM = (0, 84.27, 92.16, 100, 107.79, 115.54, 0, 0)  # floating-zero board: -40 .. 40 degC
    NAME = "201 OEM 01"
    VERSION = "201OEM V1.07"
    SECTORS = {0x1A: 0x340, 0x1E: 0x380}  # SW/SR sectors: customer (64 chars), factory record

    def put_custom(self, text):
        self.put(0x340, text)
        self.put(0x380, self.FACTORY + self.NAME + "F" + self.VERSION)

    @staticmethod
    def checksum(body):
        return ("%02X" % (sum(body) & 0xFF)).encode("latin-1")

    def answer(self, data):
        body = bytes([STX_]) + data + bytes([ETX_])
        return body + self.checksum(body) + b"\r"

    def command(self, cmd):
        op, arg = cmd[:2], cmd[2:]
        if op == "EA":
            return self.ee[:]
        if op == "EC" and not arg:
            self.ee[:] = b"F" * EE_SIZE
            return bytes([ACK])
        if op == "XW" and self.set_registers(arg):
            return bytes([ACK])
        if op in ("EW", "SW", "SR") and len(arg) >= 2 and _hex(arg[:2]):
            at = int(arg[:2], 16) * 32 if op == "EW" else self.SECTORS.get(int(arg[:2], 16))
            if at is None:
                return None
            if op == "SR":
                return self.get(at, 64).encode("latin-1") if len(arg) == 2 else None
            if len(arg) > 2 and (op == "SW" or _hex(arg[2:])):
                self.put(at, arg[2:])
                return bytes([ACK])
        return None

    def feed(self, data):
        self.buffer += data
        out = bytearray()
        while True:
            start = self.buffer.find(bytes([STX_]))
            end = self.buffer.find(bytes([ETX_]), start + 1) if start >= 0 else -1
            if start < 0 or end < 0 or len(self.buffer) < end + 3:
                if start < 0:
                    self.buffer.clear()
                break
            body = bytes(self.buffer[start:end + 1])
            good = bytes(self.buffer[end + 1:end + 3]) == self.checksum(body)
            del self.buffer[:end + 3]
            reply = self.command(body[1:-1].decode("latin-1")) if good else None
            out += self.answer(bytes([NAK]) if reply is None else bytes(reply))
            self.save_state()
        return bytes(out)

    def escape(self):
        self.buffer.clear()


STX_, ETX_ = 0x02, 0x03
PLAYS["201SPI"] = T201Spi
PLAYS["201RS485"] = T201Rs485
DEVICES["201     01"] = T201Spi
DEVICES["MICROPAQ  "] = T201Spi
DEVICES["201 OEM 01"] = T201Rs485
