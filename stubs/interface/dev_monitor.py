# Stand-in (not project code): the monitors ("IMON") that take a firmware download, played behind
# the interface stand-in (interface.py exec's this file):
#   tag 93  the interface's own monitor ("USB-CK"), set as interface.py's KIT_MONITOR: it gets every
#           monitor frame for tag 93 (on the C220 channel or as a plain line), and while it runs (the
#           interface's application stopped) every other command too: a verified image then starts
#           (its version becomes the interface's version), else nothing answers.
#   tag 91  the C220's input module (IPM, "C220-IPM") and tag 92 its output module (OPM, "C220-OPM"):
#           every C220 family play of dev_c220.py gets them (C220Modules). While a module's monitor
#           runs, parameter frames are answered by its prompt; its started image sets P9655 / P9755.
#           Plain lines (not C220X frames) get no answer from a C220.
# Identity "NONE      " (nothing connected) gets NoDevice: nothing answers behind the interface.
# Each monitor keeps its flash in memory (address -> byte), filled by the download and answered from.
# Frames (written from the program's builders and parsers):
#   request  STX "F" "<" tag ">" payload ETX cs       (cs: byte sum STX..ETX, low 8 bits, 2 hex digits;
#                                                     a wrong cs is answered NAK)
#     ""            start the monitor                 -> the prompt, or "UPDATE <type>" while streaming
#     "V"           verify the flash                  -> VERIFY_OK, FLASH_BLANK, CHECKSUM_ERR (not a whole
#                                                        download since the erase), START_VEC_ERR (no reset
#                                                        vector at FFFE)
#     "E"           erase the flash                   -> FLASH_BLANK
#     "U @aaaa[]"   program address, stream starts    -> "UPDATE <type>", ADDRESS_INVALID
#     "hh hh ..[]"  up to 4 records of 16 data bytes  -> "UPDATE <type>", DATA_INVALID, ADDRESS_INVALID
#                                                        (outside flash or in the monitor), NOT_BLANK
#     "q[]" / "q"   end of the stream                 -> the prompt
#     "G"           start the application             (no answer; stays in the monitor unless verified)
#   answer   STX "F" "Z00<" tag ">" text ETX cs CR     prompt text: "<monitor version> <type>"
# The image's name and version are the 16-byte records at F790 and F7A0 (what LoadFirmwareFile reads).
# If the environment names IMON_STATE (a folder), each monitor writes its flash there as <tag>.hex (the
# same text layout as the .hex files: "@aaaa", lines of 16 bytes, "q") after every change.

IMON_FLASH = range(0x1100, 0x10000)
IMON_AREA = range(0xFA00, 0xFE00)  # the monitor itself
IMON_NAME, IMON_VERSION, IMON_VECTOR = 0xF790, 0xF7A0, 0xFFFE


def imon_frame(text):
    """(tag, payload, checksum ok) of a monitor frame in text, else None."""
    start = text.find("\x02")
    end = text.find("\x03", start + 1)
    if start < 0 or end < 0 or text[start + 1:start + 3] != "F<" or text[start + 5:start + 6] != ">":
        return None
    frame = text[start:end + 1]
    ok = text[end + 1:end + 3].upper() == "%02X" % (sum(ord(c) for c in frame) & 0xFF)
    return text[start + 3:start + 5], text[start + 6:end], ok


class Imon:
    def __init__(self, tag, monitor, kind, name, version, started=None):
        self.tag, self.monitor, self.kind = tag, monitor, kind
        self.started = started or (lambda image: None)  # told when the application starts
        self.running = self.streaming = self.refused = False
        self.address = None
        # the image the unit left the factory with: name, version and reset vector
        self.flash = {}
        for base, text in ((IMON_NAME, name), (IMON_VERSION, version)):
            for i, c in enumerate(text.ljust(16, "\0")[:16]):
                self.flash[base + i] = ord(c)
        self.flash[IMON_VECTOR], self.flash[IMON_VECTOR + 1] = 0x00, 0x11
        self.whole = True  # the flash holds a whole download (after an erase: once a stream ends unrefused)
        self.dump()

    def text(self, base):
        return "".join(chr(self.flash.get(base + i, 0)) for i in range(16)).rstrip("\0")

    def answer(self, text):
        frame = "\x02FZ00<" + self.tag + ">" + text + "\x03"
        return (frame + "%02X" % (sum(ord(c) for c in frame) & 0xFF) + "\r").encode("latin-1")

    def prompt(self):
        return self.answer(self.monitor + " " + self.kind)

    def verify(self):
        if not self.flash:
            return "FLASH_BLANK"
        if not self.whole:
            return "CHECKSUM_ERR"
        if IMON_VECTOR not in self.flash or IMON_VECTOR + 1 not in self.flash:
            return "START_VEC_ERR"
        return "VERIFY_OK"

    def refuse(self, why):
        self.whole, self.refused = False, True
        return self.answer(why + " " + self.kind)

    def program(self, payload):
        """Writes the data records at the address pointer; nothing is written if one is refused."""
        data = []
        for record in (r.strip() for r in payload.split("[]")):
            for byte in record.split():
                if len(byte) != 2 or any(c not in "0123456789ABCDEFabcdef" for c in byte):
                    return self.refuse("DATA_INVALID")
                data.append(int(byte, 16))
        if self.address is None:
            return self.refuse("ADDRESS_INVALID")
        where = range(self.address, self.address + len(data))
        if any(a not in IMON_FLASH or a in IMON_AREA for a in where):
            return self.refuse("ADDRESS_INVALID")
        if any(a in self.flash for a in where):
            return self.refuse("NOT_BLANK")
        self.flash.update(zip(where, data))
        self.address += len(data)
        return self.answer("UPDATE " + self.kind)

    def command(self, payload):
        """The answer (bytes) to one monitor frame."""
        if payload == "":
            self.running = True
            return self.answer("UPDATE " + self.kind) if self.streaming else self.prompt()
        if not self.running:
            return b""  # the application runs: only a start reaches the monitor
        try:
            if payload == "V":
                return self.answer(self.verify())
            if payload == "E":
                self.flash, self.address = {}, None
                self.whole = self.streaming = self.refused = False
                return self.answer("FLASH_BLANK")
            if payload == "G":
                if self.verify() == "VERIFY_OK":
                    self.running = False
                    self.started(self)
                return b""
            if payload in ("q", "q[]"):
                if self.streaming:
                    self.whole = not self.refused
                self.streaming = False
                return self.prompt()
            if payload.startswith("U "):
                address = payload[2:].split("[]")[0].strip().lstrip("@")
                try:
                    self.address = int(address, 16)
                except ValueError:
                    self.address = None
                if self.address not in IMON_FLASH or self.address in IMON_AREA:
                    self.address = None
                    return self.refuse("ADDRESS_INVALID")
                self.streaming = True
                return self.answer("UPDATE " + self.kind)
            return self.program(payload)
        finally:
            self.dump()

    def dump(self):
        folder = os.environ.get("IMON_STATE")
        if not folder:
            return
        lines, last, start = [], None, 0
        for a in sorted(self.flash):
            if a != last:
                start = a
                lines.append("@%04X" % a)
            if a != last or (a - start) % 16 == 0:
                lines.append("%02X" % self.flash[a])
            else:
                lines[-1] += " %02X" % self.flash[a]
            last = a + 1
        with open(os.path.join(folder, self.tag + ".hex"), "w") as f:
            f.write("\n".join(lines + ["q", ""]))


class KitMonitor(Imon):
    """The interface's own monitor (tag 93); interface.py asks it first with take(text)."""

    def __init__(self, interface):
        self.interface = interface
        Imon.__init__(self, "93", "IMON_1.01.00", "USB-CK", "USB-CK", interface.version,
                      lambda image: setattr(interface, "version", image.text(IMON_VERSION)))

    def take(self, text):
        """The answer (bytes) when the monitor takes the command, None when the application does."""
        frame = imon_frame(text)
        if frame and frame[0] == self.tag:
            return self.command(frame[1]) if frame[2] else b"\x15\r"
        if self.running:
            if self.verify() != "VERIFY_OK":
                return b""  # no application to answer
            self.running = False
            self.started(self)
        return None


KIT_MONITOR = KitMonitor


class NoDevice(Device):
    """Nothing connected behind the interface (identity NONE, as for the interface's own update)."""

    def feed(self, data):
        return b""

    def line(self, text):
        return b""


DEVICES["NONE      "] = NoDevice

if "C220" in globals():
    class C220Modules:
        """The IPM and OPM monitors of a C220 family transmitter."""

        def __init__(self, identity, interface):
            super().__init__(identity, interface)
            self.modules = {tag: Imon(tag, "IMON_02.01.03", "C220-" + kind, name, self.value(param).strip(),
                                      (lambda p: lambda image: self.started(p, image))(param))
                            for tag, kind, name, param in (("91", "IPM", "IPM", "P9655"),
                                                           ("92", "OPM", "OPM HART", "P9755"))}

        def started(self, param, image):
            """A module's application starts: its version parameter is the image's version."""
            self.params[param] = image.text(IMON_VERSION)
            self.dump()

        def feed(self, data):
            frame = imon_frame(bytes(data).decode("latin-1"))
            if frame:
                module = self.modules.get(frame[0])
                if not frame[2]:
                    return b"\x15\r"
                return module.command(frame[1]) if module else b""
            for module in self.modules.values():
                if module.running:
                    return module.prompt()
            return super().feed(data)

        def line(self, text):  # on its bus the transmitter takes only C220X frames
            return b""

    for _name, _cls in list(PLAYS.items()):
        if issubclass(_cls, C220) and not issubclass(_cls, C220Modules):
            PLAYS[_name] = type(_name, (C220Modules, _cls), {})
    for _identity, _cls in list(DEVICES.items()):
        if issubclass(_cls, C220) and not issubclass(_cls, C220Modules):
            DEVICES[_identity] = next(p for p in PLAYS.values() if p.__bases__ == (C220Modules, _cls))
