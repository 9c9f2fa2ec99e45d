#!/usr/bin/env python3
"""Stands in for the machine's serving units (toast makers and drink dispensers) on their serial line.

Answers the Modbus RTU requests of hw_layer/serial_worker.cs (its register map is at the top of that
file) on one end of a socat pty pair, for the unit addresses it is given:

    unitsim.py PORT ADDRESS:COUNT[,COUNT...] ... [--speed N]

COUNT is the number of items in each cassette of that unit, e.g. 1:10,10 (toast unit, two cassettes)
or 5:20 (drink unit, one cassette). Plates heat toward their set points (20 degrees a second, from
20). A command starts when Prg_Status is 0 and ends after a second (a toast after TostPisirmeSuresi/N
seconds) in 1000 (done, or full for a sensor check) or 1001 (empty); Prg_Status goes back to 0 when
the command returns to 0. 303/304 and 501/502 take an item from cassette 1/2, 703 from cassette 1;
800+n checks cassette n; 101/102/100 move the pusher, 201/202/200 the elevator.
"""
import os, select, sys, termios, time, tty

AMBIENT, HEAT_RATE = 20.0, 20.0


def crc16(data):
    crc = 0xFFFF
    for b in data:
        crc ^= b
        for _ in range(8):
            crc = (crc >> 1) ^ 0xA001 if crc & 1 else crc >> 1
    return crc


def frame(body):
    c = crc16(body)
    return bytes(body) + bytes([c & 0xFF, c >> 8])


class Unit:
    def __init__(self, counts):
        self.counts = counts
        self.regs = [0] * 19
        self.status = 0
        self.ust = self.alt = AMBIENT
        self.result = 0
        self.done_at = 0
        self.motor = 0
        self.pusher_back = self.elevator_down = 1

    def take(self, n):
        if n <= len(self.counts) and self.counts[n - 1] > 0:
            self.counts[n - 1] -= 1
            return 1000
        return 1001

    def start(self, cmd):
        self.status, self.result, secs = cmd, 1000, 1.0
        if cmd in (303, 304):
            self.result, self.motor = self.take(cmd - 302), 1
        elif cmd in (301, 302):
            self.motor = 1
        elif cmd in (501, 502):
            self.result, secs = self.take(cmd - 500), self.regs[18] / speed
        elif cmd == 703:
            self.result = self.take(1)
        elif 801 <= cmd <= 804:
            n = cmd - 800
            self.result = 1000 if n <= len(self.counts) and self.counts[n - 1] > 0 else 1001
        elif cmd in (100, 101, 102):
            self.pusher_back = 0 if cmd == 101 else 1
        elif cmd in (200, 201, 202):
            self.elevator_down = 0 if cmd == 201 else 1
        self.done_at = time.monotonic() + secs

    def tick(self, dt):
        for name, reg in (("ust", 1), ("alt", 2)):
            t, target = getattr(self, name), max(self.regs[reg], AMBIENT)
            step = HEAT_RATE * dt
            setattr(self, name, min(t + step, target) if t < target else max(t - step, target))
        cmd = self.regs[0]
        if self.status == 0 and cmd != 0:
            self.start(cmd)
        elif 0 < self.status < 1000 and time.monotonic() >= self.done_at:
            self.status, self.motor = self.result, 0
        elif self.status >= 1000 and cmd == 0:
            self.status = 0

    def inputs(self):
        bits = self.elevator_down << 3 | self.pusher_back << 4 | self.motor << 5
        for i, c in enumerate(self.counts[:4]):
            bits |= (1 if c > 0 else 0) << (6 + i)
        return bits

    def answer(self, req):
        fn, start, count = req[1], req[2] << 8 | req[3], req[4] << 8 | req[5]
        if fn == 16 and start + count <= len(self.regs):
            for i in range(count):
                self.regs[start + i] = req[7 + 2 * i] << 8 | req[8 + 2 * i]
            self.tick(0)
            return frame(req[:6])
        if fn == 3 and start >= 32 and start + count <= 36:
            vals = [self.status, round(self.ust), round(self.alt), self.inputs()][start - 32:start - 32 + count]
            return frame(bytes([req[0], 3, 2 * count]) + b"".join(v.to_bytes(2, "big") for v in vals))
        return frame(bytes([req[0], fn | 0x80, 2]))


def frame_length(buf):
    """Length of the request at the head of buf, 0 if more bytes are needed, -1 if unknown."""
    if len(buf) < 2:
        return 0
    if buf[1] == 3:
        return 8
    if buf[1] == 16:
        return 9 + buf[6] if len(buf) >= 7 else 0
    return -1


def main(args):
    global speed
    speed = 10.0
    if "--speed" in args:
        i = args.index("--speed")
        speed = float(args[i + 1])
        del args[i:i + 2]
    units = {int(a): Unit([int(c) for c in cs.split(",")]) for a, cs in (x.split(":") for x in args[1:])}
    fd = os.open(args[0], os.O_RDWR | os.O_NOCTTY)
    tty.setraw(fd, termios.TCSANOW)
    print("unitsim on", args[0], "addresses", sorted(units), flush=True)
    buf, last, last_byte = b"", time.monotonic(), 0
    while True:
        ready = select.select([fd], [], [], 0.05)[0]
        now = time.monotonic()
        for u in units.values():
            u.tick(now - last)
        last = now
        if not ready:
            if buf and now - last_byte > 0.05:
                buf = b""  # an unfinished frame is dropped after a gap
            continue
        buf += os.read(fd, 256)
        last_byte = now
        while True:
            n = frame_length(buf)
            if n < 0:
                buf = b""
            if n <= 0 or len(buf) < n:
                break
            req, buf = buf[:n], buf[n:]
            if crc16(req[:-2]) != (req[-2] | req[-1] << 8):
                buf = b""  # a frame with a bad CRC gets no answer
                break
            if req[0] in units:
                os.write(fd, units[req[0]].answer(req))


if __name__ == "__main__":
    main(sys.argv[1:])
