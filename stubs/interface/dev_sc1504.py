# Stand-in of the SC1504-protocol transmitters behind the USB interface. Not project code.
# Runs inside interface.py (see there). One --play name per transmitter:
#   --device NEW_TRA_01 --play C230     IPAQ C/R230         read-ID type 70C2300011
#   --device NEW_TRA_01 --play C310     IPAQ C/R310         read-ID type 70C3100011
#   --device NEW_TRA_01 --play C330     IPAQ C/R330         read-ID type 70C3300010
#   --device NEW_TRA_01 --play C330G2   IPAQ C/R330, 2nd generation   70C3300012
#   --device NEW_TRA_01 --play TT33     TT 33 C/R           read-ID type 4005266501
#   --device NEW_TRA_01 --play TT33G2   TT 33 C/R, 2nd generation     4005266503
#   --device NEW_TRA_01 --play C450     IPAQ C/R450         read-ID type 70C4500042
#   --device NEW_TRA_01 --play C530     IPAQ C/R530         read-ID type 70C5300010
#   --device NEW_TRA_01 --play TT53     TT 53 C/R           read-ID type 4006067201
#   --device NEW_TRA_01 --play G2NEW    a 2nd-generation IPAQ whose read-ID type is not listed
#                                       (0000000000): the program asks the manufacturer id (FF),
#                                       which answers device type SC1801, manufacturer 005B
#   --device PT1003W_01 --play 1601     OEM 1601 on the RS-485 channel (manufacturer id 005B)
#
# Frames (written from the program's builders and parsers):
#   program -> transmitter  STX <command>,<packet id>[,<field>...] ETX <checksum> HT
#       (on the 9600 channel as written; the 1601's RS-485 channel wraps it as "\rC220X...\n";
#        the second-generation builders separate the fields with RS, 0x1E, instead of commas)
#   transmitter -> program  STX <response code>,<packet id>,<device status>,<command>[,<field>...]
#                           ETX <checksum> EOT
#   checksum: the byte sum of the body (between STX and ETX), low 8 bits, two upper-case hex digits.
#   Response codes: 00 success, 01 checksum error, 02 unsupported command, 09 password protected
#   (the transmitter is locked), 0A invalid password.
# What the transmitter keeps: identity (product id, hardware, serial/batch, PO number, firmware,
# API version, HART serial), the identity fields of 05 (tag, message, descriptor, user sign, date),
# the user configuration as 40 wrote it, its configuration counter (+1 on each 40), the custom
# table (43 / 44) and the HART table (50-54), the password (default SC1504_PASSWORD or 0000), the
# lock (locked after start and again at ESC, which ends each interface session; 08 with the
# password unlocks; 40/43/05/51/53/54 on a locked transmitter answer 09), the runtime hour counter
# and a simulation of the loop current (42).
# Its input is a temperature, SC1504_INPUT_C (degC, default 25); the loop current follows the span.
# SC1504_TRACE names a file to which each command received is appended (for debugging).
# Commands:
#   06 read ID          fields: product id, hardware version, serial/batch, PO number, firmware,
#                       type code ([9] of the answer), HART serial number
#   FF manufacturer id  fields: protocol revision, device type (SC1504/SC1801/SC1506), firmware
#                       revision, manufacturer id ([6] of the answer)
#   41 read             first generation (330, TT 33, 1601): counter, tag, message, descriptor, user
#                       sign, date, the 45 fields of 40, identity, runtime, ambient max/min, max loop
#                       voltage (the 1601 adds sensor lock, span limits, spare, private label code);
#                       second generation (230, 310, G2, 450, 530, TT 53): identity, HART serial,
#                       runtime, ambient min/max, max loop voltage, counter, tag, message,
#                       descriptor, user sign, then the fields of 40 (date first)
#   01 status           loop voltage (mV), device temperature (mK), runtime hours, lock (0 open,
#                       1 locked), configuration counter
#   08 unlock <password>        07 new password <old>,<new> (a wrong old one answers 0A)
#   40 user configuration       05 identity <tag>,<message>,<descriptor>,<user sign>,<date>
#   43 custom table 00,<count>,<block>,<res:temp>...   44 read it 00,<block> (25 pairs a block)
#   42 simulation <on 01/off 00>,<current uA, 4 hex>
#   02 / 0A log <samples>       temperature (unit 20, mK; a float for the 2nd generation), then
#                       triples <code>,<number>,<value>: 00 loop current (uA), 08 cold junction,
#                       09 uncorrected temperature
#   50 HART table info: active, raw class/code, output class/code, rows, most rows (50), valid
#                       (1: two rows or more, inputs rising)
#                       51 activate (<active>,<rows>; answers the active flag and the rows)  52 read (<start>,<rows>)  53 write
#                       (<start>,<count>,<total>,<raw class>,<raw code>,<out class>,<out code>,
#                       <in>,<out>...)  54 clear
import os as _os
import time as _time
import struct as _struct

_STX, _ETX, _EOT, _HT = 0x02, 0x03, 0x04, 0x09
# the user configuration of a transmitter as shipped (40's fields as the program formats them):
# a Pt100 (R0 100 ohm), 0..100 degC, 4..20 mA
_CONFIG_V1 = ("20,0D,0005B19E,00042AFE,4E20,0FA0,00,0005B19E,0005B19E,01,55F0,01,55F0,01,55F0,00,"
              "55F0,04,01,07D0,00000000,01,00042AFE,0000,00042AFE,00042AFE,000186A0,0,3211803B,"
              "7F051BB5,9E3193AC,0000C842,48507C3B,6879DE3D,B9FCBF3F,00,00,00,00,0000,0000,00,"
              "00000000,00000000,1234567890123456").split(",")
_CONFIG_V2 = ("20,00,0D,FB,00000000,01,00042AFE,20,3393BA43,33938843,4E20,0FA0,00,01,55F0,01,55F0,"
              "01,55F0,00,0000,0000,04,01,07D0,00,00,3393BA43,3393BA43,33938843,33938843,00,00,"
              "000186A0,00,3211803B,7F051BB5,9E3193AC,0000C842,00000000,Long Tag,19000101,20,01,"
              "0000").split(",")
_LOCKED_WRITES = ("40", "43", "05", "51", "53", "54")


def _float_hex(value):  # the program's byte order: BitConverter's bytes, each as two hex digits
    return "".join("%02X" % b for b in _struct.pack("<f", value))


def _hex_float(text):
    return _struct.unpack("<f", bytes(int(text[i:i + 2], 16) for i in range(0, 8, 2)))[0]


class SC1504Device(Device):
    TYPE_CODE = "0000000000"
    DEVICE_TYPE = "SC1504"
    MANUFACTURER = "005B"
    PRODUCT = "IPAQ"
    API = "01.02.00"
    GENERATION = 2          # 1: the 41 layout of the 330 / 1601, 2: that of the 530 family
    EXTRA_1601 = False

    def __init__(self, identity, interface):
        super().__init__(identity, interface)
        self.buffer = bytearray()
        self.ident = {"ProductID": self.PRODUCT, "HWVersion": "01", "SNBatch": "12345678",
                      "PONumber": "PO000001", "Firmware": "1.00", "APIVersion": self.API,
                      "HartSerialNumber": "00A1B2C3"}
        self.counter = 0
        self.identity_fields = ["Tag", "Message", "Descriptor", "uSGN", "YYYYMMDD"]
        self.config = list(_CONFIG_V1 if self.GENERATION == 1 else _CONFIG_V2)
        self.password = _os.environ.get("SC1504_PASSWORD", "0000")
        self.locked = True
        self.started = _time.time()
        self.runtime = 1234
        self.simulated = None
        self.table = {"count": "00", "pairs": []}               # 43 / 44
        self.hart = {"active": 0, "units": ["00", "3A", "00", "20"], "pairs": []}  # 50 - 54

    # ---- framing
    @staticmethod
    def checksum(body):
        return "%02X" % (sum(body.encode("latin-1")) & 0xFF)

    def frame(self, code, command, fields=(), packet="00", status="00"):
        body = ",".join([code, packet, status, command] + [str(f) for f in fields])
        return (chr(_STX) + body + chr(_ETX) + self.checksum(body) + chr(_EOT)).encode("latin-1")

    def feed(self, data):
        self.buffer += data
        out = b""
        while True:
            start = self.buffer.find(bytes([_STX]))
            if start < 0:
                self.buffer.clear()
                return out
            end = self.buffer.find(bytes([_ETX]), start)
            if end < 0 or len(self.buffer) < end + 3:
                del self.buffer[:start]
                return out
            body = self.buffer[start + 1:end].decode("latin-1")
            given = self.buffer[end + 1:end + 3].decode("latin-1")
            stop = end + 3
            if len(self.buffer) > stop and self.buffer[stop] == _HT:
                stop += 1
            del self.buffer[:stop]
            fields = body.replace("\x1e", ",").split(",")
            if given != self.checksum(body):
                out += self.frame("01", fields[0])
                continue
            out += self.answer(fields[0], fields[1] if len(fields) > 1 else "00", fields[2:])

    def line(self, text):  # the RS-485 channel hands the frame on as a line
        return self.feed(text.encode("latin-1"))

    def escape(self):  # the session ends: locked again, as after start
        self.locked = True

    # ---- commands
    def answer(self, command, packet, fields):
        if _os.environ.get("SC1504_TRACE"):  # a file that lists the commands received
            with open(_os.environ["SC1504_TRACE"], "a") as f:
                f.write(",".join([command, packet] + fields) + "\n")
        handler = getattr(self, "cmd_" + command, None)
        if handler is None:
            return self.frame("02", command, packet=packet)
        if self.locked and command in _LOCKED_WRITES:
            return self.frame("09", command, packet=packet)
        return handler(packet, fields)

    def cmd_06(self, packet, fields):
        i = self.ident
        return self.frame("00", "06", [i["ProductID"], i["HWVersion"], i["SNBatch"], i["PONumber"],
                                       i["Firmware"], self.TYPE_CODE, i["HartSerialNumber"]],
                          packet=packet)

    def cmd_FF(self, packet, fields):
        return self.frame("00", "FF", [self.DEVICE_TYPE, "01", self.MANUFACTURER], packet=packet)

    def hours(self):
        return self.runtime + int((_time.time() - self.started) / 3600)

    def cmd_41(self, packet, fields):
        i = self.ident
        ident = [i["ProductID"], i["HWVersion"], i["SNBatch"], i["PONumber"], i["Firmware"],
                 i["APIVersion"]]
        head = ["%08X" % self.counter] + self.identity_fields[:4]
        if self.GENERATION == 1:
            body = head + [self.identity_fields[4]] + self.config + ident + [
                "%08X" % self.hours(), "00055C48", "00040D38", "24"]
            if self.EXTRA_1601:
                body += ["00", "000D6D38", "00033450", "00", self.MANUFACTURER]
        else:
            body = ident + [i["HartSerialNumber"], "%08X" % self.hours(), "00040D38", "00055C48",
                            "24"] + head + [self.identity_fields[4]] + self.config
        return self.frame("00", "41", body, packet=packet)

    def cmd_01(self, packet, fields):
        return self.frame("00", "01", ["%08X" % 24000, "%08X" % 298150, "%08X" % self.hours(),
                                       "01" if self.locked else "00", "%08X" % self.counter],
                          packet=packet)

    def cmd_08(self, packet, fields):
        if (fields[0] if fields else "") != self.password:
            return self.frame("0A", "08", packet=packet)
        self.locked = False
        return self.frame("00", "08", packet=packet)

    def cmd_07(self, packet, fields):
        if len(fields) < 2 or fields[0] != self.password:
            return self.frame("0A", "07", packet=packet)
        self.password = fields[1]
        return self.frame("00", "07", packet=packet)

    def cmd_40(self, packet, fields):
        if self.GENERATION == 1:
            if len(fields) != len(self.config):
                return self.frame("0D", "40", packet=packet)
            self.config = list(fields)
        else:
            if len(fields) != len(self.config) + 1:
                return self.frame("0D", "40", packet=packet)
            self.identity_fields[4] = fields[0]
            self.config = list(fields[1:])
        self.counter += 1
        return self.frame("00", "40", packet=packet)

    def cmd_05(self, packet, fields):
        if len(fields) != 5:
            return self.frame("0D", "05", packet=packet)
        self.identity_fields = list(fields)
        return self.frame("00", "05", packet=packet)

    def cmd_43(self, packet, fields):  # 00,<count>,<block>,<res:temp>...
        block = int(fields[2], 16)
        pairs = self.table["pairs"][:25 * block] if block else []
        self.table = {"count": fields[1], "pairs": pairs + list(fields[3:])}
        return self.frame("00", "43", packet=packet)

    def cmd_44(self, packet, fields):  # 00,<block>
        block = int(fields[-1], 16)
        pairs = self.table["pairs"][25 * block:25 * block + 25]
        return self.frame("00", "44", ["00", self.table["count"], "%02d" % block] + pairs,
                          packet=packet)

    def cmd_42(self, packet, fields):
        self.simulated = int(fields[1], 16) if fields[0] != "00" else None
        return self.frame("00", "42", packet=packet)

    # ---- what it measures
    def kelvin(self):
        return float(_os.environ.get("SC1504_INPUT_C", "25")) + 273.15

    def span(self):
        if self.GENERATION == 1:
            return int(self.config[3], 16) / 1000.0, int(self.config[2], 16) / 1000.0
        return _hex_float(self.config[9]), _hex_float(self.config[8])

    def current_ua(self):
        if self.simulated is not None:
            return self.simulated
        lo, hi = self.span()
        return int(round(4000 + 16000 * (self.kelvin() - lo) / (hi - lo)))

    def log(self, command, packet, fields):
        k = self.kelvin()
        value = (lambda x: _float_hex(x)) if self.GENERATION == 2 else (lambda x: "%08X" % int(round(x * 1000)))
        samples = fields[0] if fields else "01"
        return self.frame("00", command, [samples, "01", "00", "20", value(k),
                                          "00", "01", "%08X" % self.current_ua(),
                                          "08", "02", value(298.15),
                                          "09", "03", value(k)], packet=packet)

    def cmd_02(self, packet, fields):
        return self.log("02", packet, fields)

    def cmd_0A(self, packet, fields):
        return self.log("0A", packet, fields)

    # ---- HART table
    def cmd_50(self, packet, fields):
        h = self.hart
        rows = len(h["pairs"]) // 2
        valid = rows >= 2 and all(_hex_float(h["pairs"][2 * r]) < _hex_float(h["pairs"][2 * r + 2])
                                  for r in range(rows - 1))
        return self.frame("00", "50", ["00", "00", "%d" % h["active"]] + h["units"] +
                          ["%02X" % rows, "%02X" % 50, "1" if valid else "0"], packet=packet)

    def cmd_51(self, packet, fields):  # 00,00,<active>,<rows>
        self.hart["active"] = int(fields[2], 16)
        return self.frame("00", "51", ["00", "00", "%d" % self.hart["active"],
                                       "%02X" % (len(self.hart["pairs"]) // 2)], packet=packet)

    def cmd_52(self, packet, fields):  # 00,00,<start>,<rows>
        start, rows = int(fields[2], 16), int(fields[3], 16)
        h = self.hart
        pairs = h["pairs"][2 * start:2 * (start + rows)]
        return self.frame("00", "52", ["00", "00", "%02X" % (len(h["pairs"]) // 2),
                                       "%02X" % (len(pairs) // 2)] + h["units"] + pairs,
                          packet=packet)

    def cmd_53(self, packet, fields):  # 00,00,<start>,<count>,<total>,<units x4>,<pairs>
        start = int(fields[2], 16)
        self.hart["units"] = [f.upper() for f in fields[5:9]]
        self.hart["pairs"] = self.hart["pairs"][:2 * start] + list(fields[9:])
        return self.frame("00", "53", packet=packet)

    def cmd_54(self, packet, fields):
        self.hart = {"active": 0, "units": self.hart["units"], "pairs": []}
        return self.frame("00", "54", packet=packet)


def _play(name, base, **attrs):
    PLAYS[name] = type("SC1504_" + name, (base,), attrs)


_play("C230", SC1504Device, TYPE_CODE="70C2300011", DEVICE_TYPE="SC1801", PRODUCT="IPAQ C230")
_play("C310", SC1504Device, TYPE_CODE="70C3100011", DEVICE_TYPE="SC1801", PRODUCT="IPAQ C310")
_play("C330", SC1504Device, TYPE_CODE="70C3300010", PRODUCT="IPAQ C330", GENERATION=1, API="1.0.0")
_play("C330G2", SC1504Device, TYPE_CODE="70C3300012", DEVICE_TYPE="SC1801", PRODUCT="IPAQ C330")
_play("TT33", SC1504Device, TYPE_CODE="4005266501", MANUFACTURER="0045", PRODUCT="TT 33 C",
      GENERATION=1, API="1.0.0")
_play("TT33G2", SC1504Device, TYPE_CODE="4005266503", DEVICE_TYPE="SC1801", MANUFACTURER="0045",
      PRODUCT="TT 33 C")
_play("C450", SC1504Device, TYPE_CODE="70C4500042", DEVICE_TYPE="SC1801", PRODUCT="IPAQ C450")
_play("C530", SC1504Device, TYPE_CODE="70C5300010", DEVICE_TYPE="SC1506", PRODUCT="IPAQ C530", API="01.01.00")
_play("TT53", SC1504Device, TYPE_CODE="4006067201", DEVICE_TYPE="SC1506", MANUFACTURER="0045",
      PRODUCT="TT 53 C", API="01.01.00")
_play("G2NEW", SC1504Device, DEVICE_TYPE="SC1801", PRODUCT="IPAQ C330")
_play("1601", SC1504Device, PRODUCT="OEM 1601", GENERATION=1, API="1.0.0", EXTRA_1601=True)
