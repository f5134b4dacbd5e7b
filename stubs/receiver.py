#!/usr/bin/env python3
"""Stand-in for the GNSS receiver that Realmonitor talks to on its serial port.

It opens a pseudo-terminal in raw mode and links its device end as COMn (default COM3) in the
working directory, where stubs/SerialPort.cs opens it. It then behaves as Realmonitor.GNSS_set,
CommandGo, Datahyouji, NMEAgga, NMEAgsv and NMEAgsa expect the receiver to:

- every command line is answered with "<OK";
- "log authlist" also gets an authorisation list holding this stand-in's own serial number
  (none of the licensed numbers, so the licence check stays in force outside the demo version);
- "log refstation" also gets a two-line REFSTATION message whose space-separated fields 11, 12
  and 13, counted over both lines as Datahyouji joins them, are the base's geocentric X, Y, Z
  (GRS80) from --base;
- every second, or at the interval a "LOG COMn GPGGA ONTIME n" sets, it sends $GPGGA, $GPGSV
  and $GPGSA for --lat/--lon/--height with fix quality --quality; after "rtkcommand reset" the
  quality is 5 (RTKFloat) for a few epochs; "unlogall" stops the sentences until LOG commands
  start them again; with --cut-gsv each epoch ends with "$GPGSV,2", a GSV sentence cut short as
  when bytes are lost on the line.

It prints each command it receives and counts the other bytes written to it (the NTRIP
corrections Realmonitor relays). Only Python 3's standard library is used.

    python3 receiver.py [COM3] [--lat 35.6581 --lon 139.7454 --height 60.0] [--quality 4]
                        [--base 35.6812 139.7671 40.0] [--serial 999900000000000001] [--cut-gsv]
"""
import argparse
import datetime
import errno
import math
import os
import pty
import re
import select
import signal
import sys
import termios
import time
import tty

# Satellites in view: PRN, elevation, azimuth, SNR.
SATELLITES = [(2, 65, 40, 48), (5, 42, 120, 45), (12, 30, 210, 42), (15, 55, 300, 47),
              (18, 20, 80, 38), (24, 35, 160, 44), (25, 72, 250, 49), (29, 15, 330, 36)]
FLOAT_EPOCHS = 3
COMMAND = re.compile(rb"^[A-Za-z][\x20-\x7e]*$")


def checksum(body):
    value = 0
    for ch in body.encode("ascii"):
        value ^= ch
    return "%02X" % value


def sentence(body):
    return "$%s*%s\r\n" % (body, checksum(body))


def ddmm(degrees, width):
    whole = int(abs(degrees))
    minutes = (abs(degrees) - whole) * 60.0
    return "%0*d%011.8f" % (width, whole, minutes)


def geocentric(lat, lon, h):
    a = 6378137.0
    f = 1 / 298.257222101
    e2 = f * (2 - f)
    phi = math.radians(lat)
    lam = math.radians(lon)
    n = a / math.sqrt(1 - e2 * math.sin(phi) ** 2)
    return ((n + h) * math.cos(phi) * math.cos(lam),
            (n + h) * math.cos(phi) * math.sin(lam),
            (n * (1 - e2) + h) * math.sin(phi))


def gps_time():
    now = datetime.datetime.now(datetime.timezone.utc) + datetime.timedelta(seconds=18)
    seconds = (now - datetime.datetime(1980, 1, 6, tzinfo=datetime.timezone.utc)).total_seconds()
    return int(seconds // 604800), seconds % 604800


class Receiver:
    def __init__(self, args):
        self.args = args
        self.intervals = {"GPGGA": 1.0, "GPGSV": 1.0, "GPGSA": 1.0}
        self.due = {name: 0.0 for name in self.intervals}
        self.float_left = 0
        self.other_bytes = 0
        self.reported_bytes = 0
        self.reported_at = 0.0
        self.pending = b""
        self.line = b""
        self.junk = False

    # ---- sentences -------------------------------------------------------------------
    def gga(self):
        quality = self.args.quality
        if self.float_left > 0:
            quality = 5
            self.float_left -= 1
        now = datetime.datetime.now(datetime.timezone.utc)
        age, station = ("1.0", "0000") if quality in (2, 4, 5) else ("", "")
        body = "GPGGA,%s,%s,%s,%s,%s,%d,%02d,0.9,%.4f,M,0.0000,M,%s,%s" % (
            now.strftime("%H%M%S.") + "%02d" % (now.microsecond // 10000),
            ddmm(self.args.lat, 2), "N" if self.args.lat >= 0 else "S",
            ddmm(self.args.lon, 3), "E" if self.args.lon >= 0 else "W",
            quality, len(SATELLITES), self.args.height, age, station)
        return sentence(body)

    def gsv(self):
        count = (len(SATELLITES) + 3) // 4
        text = ""
        for i in range(count):
            body = "GPGSV,%d,%d,%02d" % (count, i + 1, len(SATELLITES))
            for prn, elev, az, snr in SATELLITES[i * 4:i * 4 + 4]:
                body += ",%02d,%02d,%03d,%02d" % (prn, elev, az, snr)
            text += sentence(body)
        return text

    def gsa(self):
        used = ["%02d" % s[0] for s in SATELLITES[:12]]
        used += [""] * (12 - len(used))
        return sentence("GPGSA,M,3," + ",".join(used) + ",1.6,0.9,1.3")

    def epoch(self, now):
        text = ""
        for name, build in (("GPGGA", self.gga), ("GPGSV", self.gsv), ("GPGSA", self.gsa)):
            interval = self.intervals.get(name)
            if interval is not None and now >= self.due[name]:
                self.due[name] = self.due[name] + interval
                if self.due[name] <= now:
                    self.due[name] = now + interval
                text += build()
        if text and self.args.cut_gsv:
            text += "$GPGSV,2\r\n"
        return text

    # ---- replies ---------------------------------------------------------------------
    def authlist(self):
        week, seconds = gps_time()
        return ("<AUTHLIST COM1 0 80.0 FINESTEERING %d %.3f 02000000 0000 16809\r\n"
                "<     1\r\n"
                "<          VALID SN %s RTK_ROVER GPS_GLO_BDS_GAL 20Hz PERMANENT\r\n"
                % (week, seconds, self.args.serial))

    def refstation(self):
        x, y, z = geocentric(*self.args.base)
        week, seconds = gps_time()
        return ("<REFSTATION COM1 0 80.0 FINESTEERING %d %.3f 02000000 4e60 16809\r\n"
                "< 00000000 %.4f %.4f %.4f 0 RTCMV3 \"0000\"\r\n" % (week, seconds, x, y, z))

    def command(self, line):
        print("command: " + line, flush=True)
        words = line.split()
        upper = [w.upper() for w in words]
        reply = "<OK\r\n"
        if upper[0] == "UNLOGALL":
            self.intervals = {}
        elif upper[:2] == ["RTKCOMMAND", "RESET"]:
            self.float_left = FLOAT_EPOCHS
        elif upper[0] == "LOG":
            rest = [w for w in upper[1:] if not re.match(r"^COM\d+$", w)]
            name = rest[0] if rest else ""
            if name == "AUTHLIST":
                reply += self.authlist()
            elif name == "REFSTATION":
                reply += self.refstation()
            elif name in ("GPGGA", "GPGSV", "GPGSA"):
                interval = 1.0
                if "ONTIME" in rest and rest.index("ONTIME") + 1 < len(rest):
                    try:
                        interval = max(0.05, float(rest[rest.index("ONTIME") + 1]))
                    except ValueError:
                        pass
                self.intervals[name] = interval
                self.due[name] = 0.0
        return reply

    # ---- bytes from the program ------------------------------------------------------
    def received(self, data):
        replies = ""
        buf = self.pending + data
        i = 0
        while i < len(buf):
            byte = buf[i]
            if not self.line and byte == 0xD3:
                # An RTCM 3 frame: 3 header bytes, the message, 3 CRC bytes.
                if len(buf) - i < 3:
                    break
                length = ((buf[i + 1] & 0x03) << 8 | buf[i + 2]) + 6
                if len(buf) - i < length:
                    break
                self.other_bytes += length
                i += length
                continue
            i += 1
            if byte in (0x0D, 0x0A):
                if self.line and not self.junk and COMMAND.match(self.line):
                    replies += self.command(self.line.decode("ascii").strip())
                elif self.line or self.junk:
                    self.other_bytes += len(self.line) + 1
                self.line = b""
                self.junk = False
            elif 0x20 <= byte <= 0x7E and len(self.line) < 256:
                self.line += bytes([byte])
            else:
                # A line holding any other byte is not a command: all of it is counted.
                self.other_bytes += len(self.line) + 1
                self.line = b""
                self.junk = True
        self.pending = buf[i:]
        return replies


def send(master, text):
    """Writes all of text, or drops what the port cannot take within a second."""
    data = text.encode("ascii")
    limit = time.time() + 1.0
    while data and time.time() < limit:
        try:
            data = data[os.write(master, data):]
        except BlockingIOError:
            select.select([], [master], [], 0.1)
        except OSError:
            return


def main():
    parser = argparse.ArgumentParser(description="GNSS receiver stand-in on a pseudo-terminal")
    parser.add_argument("port", nargs="?", default="COM3", help="link name in the working directory")
    parser.add_argument("--lat", type=float, default=35.6581, help="latitude, degrees")
    parser.add_argument("--lon", type=float, default=139.7454, help="longitude, degrees")
    parser.add_argument("--height", type=float, default=60.0, help="ellipsoidal height, m")
    parser.add_argument("--quality", type=int, default=4, help="GGA fix quality (4 RTKFix)")
    parser.add_argument("--base", type=float, nargs=3, default=[35.6812, 139.7671, 40.0],
                        metavar=("LAT", "LON", "H"), help="base position for REFSTATION")
    parser.add_argument("--serial", default="999900000000000001", help="its own serial number")
    parser.add_argument("--cut-gsv", action="store_true", help="end each epoch with a GSV cut short")
    args = parser.parse_args()

    master, slave = pty.openpty()
    tty.setraw(slave)
    termios.tcflush(slave, termios.TCIOFLUSH)
    name = os.ttyname(slave)
    # Raw mode stays with the pseudo-terminal while the master end is open; with no program
    # holding the device end, the master reports a hang-up and no sentences are sent.
    os.close(slave)
    os.set_blocking(master, False)

    link = os.path.join(os.getcwd(), args.port)
    if os.path.islink(link):
        os.remove(link)
    os.symlink(name, link)

    def stop(signum, frame):
        raise SystemExit(0)

    signal.signal(signal.SIGTERM, stop)
    signal.signal(signal.SIGINT, stop)
    print("receiver stand-in: %s -> %s, serial number %s" % (link, name, args.serial), flush=True)

    receiver = Receiver(args)
    poller = select.poll()
    poller.register(master, select.POLLIN)
    try:
        while True:
            events = poller.poll(20)
            connected = True
            for _, mask in events:
                if mask & select.POLLIN:
                    try:
                        data = os.read(master, 4096)
                    except OSError as error:
                        if error.errno != errno.EIO:
                            raise
                        data = b""
                        connected = False
                    if data:
                        replies = receiver.received(data)
                        if replies:
                            send(master, replies)
                elif mask & select.POLLHUP:
                    connected = False
            if not connected:
                time.sleep(0.05)
                continue
            now = time.time()
            text = receiver.epoch(now)
            if text:
                send(master, text)
            if receiver.other_bytes != receiver.reported_bytes and now - receiver.reported_at >= 1:
                receiver.reported_bytes = receiver.other_bytes
                receiver.reported_at = now
                print("other bytes: %d" % receiver.other_bytes, flush=True)
    finally:
        if os.path.islink(link) and os.readlink(link) == name:
            os.remove(link)


if __name__ == "__main__":
    main()
