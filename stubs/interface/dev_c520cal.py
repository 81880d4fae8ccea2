# Stand-in (not project code): a C520 / R520 on the calibration bench, for the 520 calibration
# (FormCalibration520, ModuleCalibration). Chosen with --play C520CAL or R520CAL (identity
# "C220X     "); it is the play of dev_c220.py (parameter table, frames, C220_STATE) with the OPM's
# output stage on the current loop:
#   P0418 (DAC output value) drives the loop while it holds a DAC count; FFFFFFFF (the reset the
#   calibration ends with) gives the loop back to the measured temperature. This OPM needs the DAC
#   counts DAC_4MA and DAC_20MA for 4 and 20 mA (linear between), so the program's start trims
#   (P0417 2736, P0416 13728) are a few counts off and the calibration has to step them.
#   After every change the loop current (mA) is written to <bench>/loop_mA, the file the Agilent
#   stand-in (stubs/AgilentStandIn.cs) reads: bench = $STANDIN_BENCH, default /tmp/standin-bench.
# The IPM's input stage: the log request (mode E) is answered in mode E with channel 1's value as
# its sensor word P1002 sets it (bits 16..31: 5 resistance, else voltage) and the raw converter
# counts of the input, from what is connected to it (<bench>/input_volt and input_ohm, written by
# the calibrators' stand-in stubs/instruments/instruments.py, or by hand):
#   "V09"|"R09" value (6 hex, uV | mOhm), "00" voltage count (6 hex), "00" resistance count (6 hex)
#   "@" terminal temperature (4 hex, cK), loop current (4 hex, uA), status (4 hex)
# This IPM's converter counts 2^24 for 2.5 V / GAIN_V and for 8050 ohm / GAIN_R; each answer adds
# a dither of -1, 0 or +1 count, so the calibration finds this unit's references.


class _C520Bench:
    DAC_4MA, DAC_20MA = 2740, 13732
    GAIN_V, GAIN_R = 1.0004, 1.001
    samples = 0

    def __init__(self, identity, interface):
        super().__init__(identity, interface)
        self.params.update({"P0416": "35A0", "P0417": "AB0", "P0418": "FFFFFFFF"})
        self.dump()

    def loop_ma(self):
        dac = int(self.value("P0418"), 16)
        if dac == 0xFFFFFFFF:
            return self.output_ua() / 1000.0
        return 4 + 16.0 * (dac - self.DAC_4MA) / (self.DAC_20MA - self.DAC_4MA)

    def bench(self, name, default):
        try:
            with open(os.path.join(os.environ.get("STANDIN_BENCH") or "/tmp/standin-bench", name)) as f:
                return float(f.read())
        except (OSError, ValueError):
            return default

    def feed(self, data):
        text = bytes(data).decode("latin-1")
        start, end = text.find(STX), text.find(ETX)
        if start < 0 or text[start + 1:start + 2] != "E" or end < 0 or text[end + 1:end + 3].upper() != c220_checksum(text[start:end + 1]):
            return super().feed(data)  # parameters, and the NAK of a bad frame
        self.samples += 1
        volt, ohm = self.bench("input_volt", 0.0), self.bench("input_ohm", 1e9)
        kind, value = ("R", ohm * 1000) if int(self.value("P1002"), 16) >> 16 == 5 else ("V", volt * 1e6)
        return self.answer("E", "00", "%s09%06X,00%06X,00%06X@%04X,%04X,0000" % (
            kind, min(int(round(value)), 0xFFFFFF), self.count(volt / 2.5 * self.GAIN_V),
            self.count(ohm / 8050.0 * self.GAIN_R), self.terminal_ck, int(round(self.loop_ma() * 1000))))

    def count(self, fraction):
        """A converter count (24 bits) of the fraction of full scale, with the dither of this answer."""
        return min(max(int(round(fraction * (1 << 24))) + self.samples % 3 - 1, 0), 0xFFFFFF)

    def dump(self):
        super().dump()
        bench = os.environ.get("STANDIN_BENCH") or "/tmp/standin-bench"
        os.makedirs(bench, exist_ok=True)
        with open(os.path.join(bench, "loop_mA"), "w") as f:
            f.write("%.5f\n" % self.loop_ma())


for _name in ("C520", "R520"):
    PLAYS[_name + "CAL"] = type(_name + "CAL", (_C520Bench, PLAYS[_name]), {})
