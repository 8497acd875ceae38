#!/usr/bin/env python3
# Device stand-in, online files: writes the online files of a PLA44, PLA34 or PLA404
# (<root>/<type>/online/*.dat, the folder the device's FTP server serves) in the layouts of the
# server's templates (PMS/XMLtemplate, read here), and writes them again every interval
# with the values of a three-phase supply that changes with time (the model of the Modbus
# stand-in, stubs/Devices/Device.cs). Each file is replaced whole, so a reader never gets half of
# one. Usage:
#   online_files.py --root DIR --type PLA44|PLA34|PLA404 [--interval 1] [--once]
import argparse
import math
import os
import re
import struct
import time
import xml.etree.ElementTree as ET
from datetime import datetime

TEMPLATES = os.path.join(os.path.dirname(os.path.abspath(__file__)), "..", "..", "..", "PMS", "XMLtemplate")

# Device file -> template name after "<format>_FTP" (PLA44class/PLA34class/PLA404class.FTPfiles).
FILES = [
    ("global.dat", "global"), ("harm_u_ln.dat", "harm_U_LN"), ("group_inter_harm_u_ln.dat", "groupinterharm_U_LN"),
    ("group_harm_u_ln.dat", "groupharm_U_LN"), ("harm_u_ll.dat", "harm_U_LL"), ("group_inter_harm_u_ll.dat", "groupinterharm_U_LL"),
    ("group_harm_u_ll.dat", "groupharm_U_LL"), ("harm_i.dat", "harm_I"), ("group_inter_harm_i.dat", "groupinterharm_I"),
    ("group_harm_i.dat", "groupharm_I"), ("harm_p.dat", "harm_P"), ("harm_q.dat", "harm_Q"),
    ("scope_u_ln.dat", "scope_U_LN"), ("scope_u_ll.dat", "scope_U_LL"), ("scope_i.dat", "scope_I"),
    ("max_values.dat", "max"), ("min_values.dat", "min"), ("avg_values.dat", "avg"), ("energy_values.dat", "energy"),
]
FORMAT = {"PLA44": "PLA44", "PLA404": "PLA44", "PLA34": "PLA34"}
EPOCH = datetime(2000, 1, 1)
SAMPLES = 128


class Supply:
    """Phase voltages and currents, power factor, frequency, distortion and temperature, each a
    slow sine wave around a mean, as in the Modbus stand-in."""

    def __init__(self):
        self.started = time.time()
        self.t = 0.0
        self.energy = {}
        self.maximum = {}
        self.minimum = {}
        self.pulses = 0

    def wave(self, mean, amplitude, period, phase):
        return mean + amplitude * math.sin(2 * math.pi * self.t / period + phase)

    def u(self, p): return self.wave(230, 3, 600, p * 2.1)
    def i(self, p): return self.wave(40, 15, 900, p * 1.3)
    def pf(self): return self.wave(0.82, 0.05, 700, 0)
    def f(self): return self.wave(50, 0.05, 120, 0)
    def dist(self, n): return self.wave(4, 1, 500, 0) if n <= 1 else self.wave(6.0 / n, 0.3 / n, 400, n)
    def temp(self): return self.wave(25, 2, 3600, 0)
    def s(self, p): return self.u(p) * self.i(p)
    def p(self, p): return self.s(p) * self.pf()
    def q(self, p): return self.s(p) * math.sin(math.acos(self.pf()))

    def tick(self, dt):
        self.t = time.time() - self.started
        hours = dt / 3600.0
        for key, power in (("ENERGY_ACTIVE_CONSUMPT", sum(self.p(k) for k in range(1, 4))),
                           ("ENERGY_REACTIVE_CONSUMPT_L", sum(self.q(k) for k in range(1, 4)))):
            self.energy[key] = self.energy.get(key, 10000000.0) + power * hours
        self.pulses += 1

    def value(self, key):
        """The present value of a value name of the device's lists."""
        m = re.fullmatch(r"(GROUP_INTERHARM|GROUP_HARM|HARM)_([UIPQ])(\d+)_L(\d)(?:_L\d)?", key)
        if m:
            kind, what, n, ph = m.group(1), m.group(2), int(m.group(3)), int(m.group(4))
            rel = 100.0 if n == 1 else self.dist(n) * (0.1 if kind == "GROUP_INTERHARM" else 1)
            return {"U": rel, "I": rel * 2 if n > 1 else rel, "P": self.p(ph) * rel / 100, "Q": self.q(ph) * rel / 100}[what]
        m = re.search(r"_L(\d)(?:_L(\d))?$", key)
        ph = int(m.group(1)) if m else 1
        line = bool(m and m.group(2))
        base = key[:m.start()] if m else key
        if base.startswith("TOTAL_"):
            n = 4 if base.startswith("TOTAL_4F") else 3
            return sum(self.value(base[9:] + "_L%d" % k) for k in range(1, n + 1))
        u = self.u(ph) * (math.sqrt(3) if line else 1)
        un = 230 * (math.sqrt(3) if line else 1)
        if "SUPPLY" in base or "_CAP" in base:
            return 0.0  # this supply is consumed, inductively
        table = [
            (r"VOLT", lambda: u), (r"VOLT_THDU", lambda: self.dist(1)), (r"CURR", lambda: self.i(ph)),
            (r"CURR_THDI", lambda: self.dist(1) * 2), (r"(COS|POWER_FACTOR)\w*", self.pf), (r"FREQUENCY", self.f),
            (r"APPARENT_POWER", lambda: self.s(ph)), (r"ACTIVE_POWER(_CONSUMPT)?", lambda: self.p(ph)),
            (r"REACT(IVE)?_(POWER_)?CONSUMPT(_IND)?", lambda: self.q(ph)),
            (r"UNDERDEVIATION", lambda: max(0.0, (un - u) / un * 100)), (r"OVERDEVIATION", lambda: max(0.0, (u - un) / un * 100)),
            (r"UNBALANCE_VOLT", lambda: self.wave(0.5, 0.2, 300, ph)), (r"UNBALANCE_CURR", lambda: self.wave(5, 2, 300, ph)),
            (r"RIPPLE_CONTROL", lambda: self.wave(0.2, 0.1, 60, ph)), (r"FLICKER_SHORT", lambda: self.wave(0.35, 0.05, 600, ph)),
            (r"FLICKER_LONG", lambda: self.wave(0.3, 0.02, 7200, ph)), (r"K_FACTOR", lambda: self.wave(1.3, 0.1, 900, ph)),
            (r"DISTORTION_POWER", lambda: self.s(ph) * self.dist(1) / 100), (r"TEMPERATURE", self.temp),
            (r"ANGLE_U", lambda: (ph - 1) * 120.0), (r"ANGLE_I", lambda: (ph - 1) * 120.0 - math.degrees(math.acos(self.pf()))),
        ]
        for pattern, fn in table:
            if re.fullmatch(pattern, base):
                return fn()
        return 0.0

    def kept(self, store, key, better):
        v = self.value(key)
        store[key] = v if key not in store else better(store[key], v)
        return store[key]


def stamp(now):
    d = now - EPOCH
    return struct.pack(">ii", int(d.total_seconds()), int(now.microsecond * 48 / 1000))


def scope(supply, section, channels):
    """One period per channel, 16-bit samples of RATIO steps."""
    ratio = 0.01 if section.endswith("_I") else 0.1
    out = b""
    pf_angle = math.acos(supply.pf())
    for c in range(channels):
        if section.endswith("_I"):
            amp, shift = supply.i(c + 1), -pf_angle
        elif section.endswith("_LL"):
            amp, shift = supply.u(c + 1) * math.sqrt(3), math.pi / 6
        else:
            amp, shift = supply.u(c + 1), 0.0
        for k in range(SAMPLES):
            x = math.sqrt(2) * amp * math.sin(2 * math.pi * k / SAMPLES - c * 2 * math.pi / 3 + shift)
            out += struct.pack(">h", int(round(x / ratio)))
    return ratio, out


def encode(supply, template, now, since):
    root = ET.parse(template).getroot()
    section = root.tag.split("_FTP_", 1)[1]
    out = b""
    for field in root:
        key, n = field.tag, int(field.text)
        if key == "VERSION":
            out += bytes([1]) + bytes(n - 1)
        elif key == "DATETIME":
            out += stamp(now)
        elif key == "TIME":
            out += struct.pack(">i", int((since - EPOCH).total_seconds()))
        elif key == "NULL":
            out += bytes(n)
        elif key == "RATIO":
            out += struct.pack(">f", scope(supply, section, 0)[0])
        elif key == "DATA":
            out += scope(supply, section, n // (2 * SAMPLES))[1]
        elif section == "ENERGY":
            out += struct.pack(">q", int(round(supply.energy.get(key, 0.0) * 10)))
        elif section == "INPUTS_OUTPUTS":
            ch = int(key[-1])
            if key.startswith("INPUTS_OUTPUTS_TYPE"):
                out += struct.pack(">i", 1 if ch == 1 else 2)  # pulse input, state input
            elif key.startswith("INPUTS_OUTPUTS_WEIGHT"):
                out += struct.pack(">f", 0.1 if ch == 1 else 1.0)
            elif key.startswith("INPUTS_OUTPUTS_VALUE"):
                out += struct.pack(">i", supply.pulses if ch == 1 else int(supply.t // 10) % 2)
            else:
                out += ("kWh" if ch == 1 else "").encode("ascii").ljust(n, b"\0")[:n]
        elif section == "MAX":
            out += struct.pack(">f", supply.kept(supply.maximum, key[4:], max))
        elif section == "MIN":
            out += struct.pack(">f", supply.kept(supply.minimum, key[4:], min))
        elif section == "AVG":
            out += struct.pack(">f", supply.value(key[4:]))
        else:
            out += struct.pack(">f", supply.value(key))
    return out


def write_all(root, device, supply, since):
    folder = os.path.join(root, device, "online")
    os.makedirs(folder, exist_ok=True)
    fmt = FORMAT[device]
    files = FILES + ([("inputs_outputs.dat", "inputs_outputs")] if device == "PLA34" else [])
    now = datetime.now()
    for name, template in files:
        data = encode(supply, os.path.join(TEMPLATES, "%s_FTP%s.xml" % (fmt, template)), now, since)
        tmp = os.path.join(folder, "." + name + ".tmp")
        with open(tmp, "wb") as f:
            f.write(data)
        os.replace(tmp, os.path.join(folder, name))


def main():
    args = argparse.ArgumentParser(description="Online files of a PLA device stand-in")
    args.add_argument("--root", required=True, help="folder served over FTP as the device's /")
    args.add_argument("--type", required=True, choices=sorted(FORMAT))
    args.add_argument("--interval", type=float, default=1.0)
    args.add_argument("--once", action="store_true")
    a = args.parse_args()
    supply = Supply()
    since = datetime.now().replace(microsecond=0)
    last = time.time()
    while True:
        now = time.time()
        supply.tick(now - last)
        last = now
        write_all(a.root, a.type, supply, since)
        if a.once:
            return
        time.sleep(a.interval)


if __name__ == "__main__":
    main()
