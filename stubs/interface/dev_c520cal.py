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


class _C520Bench:
    DAC_4MA, DAC_20MA = 2740, 13732

    def __init__(self, identity, interface):
        super().__init__(identity, interface)
        self.params.update({"P0416": "35A0", "P0417": "AB0", "P0418": "FFFFFFFF"})
        self.dump()

    def loop_ma(self):
        dac = int(self.value("P0418"), 16)
        if dac == 0xFFFFFFFF:
            return self.output_ua() / 1000.0
        return 4 + 16.0 * (dac - self.DAC_4MA) / (self.DAC_20MA - self.DAC_4MA)

    def dump(self):
        super().dump()
        bench = os.environ.get("STANDIN_BENCH") or "/tmp/standin-bench"
        os.makedirs(bench, exist_ok=True)
        with open(os.path.join(bench, "loop_mA"), "w") as f:
            f.write("%.5f\n" % self.loop_ma())


for _name in ("C520", "R520"):
    PLAYS[_name + "CAL"] = type(_name + "CAL", (_C520Bench, PLAYS[_name]), {})
