#!/usr/bin/env python3
"""Stand-in for the robotic mower, the BLE dongle and the test rig (ATE), which these machines do
not have. Each device is a pseudo-terminal linked in the working folder under the name it is given
(COM7, COM101, COM8 by default), and answers the packets of the library from the stand-in's own
state: robot configuration, telemetry, A2D readings, EEPROM parameters with defaults, EEPROM
strings, miscellaneous values and BIT runs. It prints every packet and command it receives.

Long packet: AA 01 size(u16, with checksum) device id ind1 ind2 data... checksum(sum, low byte).
"""
import argparse
import os
import select
import struct
import sys
import threading
import time
import tty

PREAMBLE = 0xAA
LONG_FORMAT = 0x01
ROBOT, ATE = 0, 1

# RkAPI.ApiMessageId
A2D, TELEMETRY, BIT, ACKNOWLEDGE, DUMMY = 1, 2, 3, 4, 5
EEPROM_PARAM_GET, EEPROM_PARAM_SET, FACTORY_DEFAULT, EEPROM_STRING_GET = 6, 7, 8, 9
FAKE_BUTTON_PRESS, EEPROM_PARAM_GET_DEFAULT, ROBOT_CONFIGURATION = 11, 12, 15
MISCELLANEOUS, EEPROM_STRING_SET, USER_MESSAGE = 22, 23, 27
BUTTON_OK = 0  # RkAPI.FakeButtonPressType.button_ok

BIT_IN_PROGRESS, BIT_WAIT_FOR_USER, BIT_SUCCESS, BIT_FAILURE = 1, 2, 3, 4
BIT_LAST_STATE = 0xFF
TELEMETRY_SIZE = 196


def packet(device, message_id, data=b"", ind1=0, ind2=0):
    size = 9 + len(data)
    body = bytes([PREAMBLE, LONG_FORMAT, size & 0xFF, size >> 8, device, message_id, ind1, ind2]) + bytes(data)
    return body + bytes([sum(body) & 0xFF])


class Link:
    """One pseudo-terminal, linked in the working folder under its name."""

    def __init__(self, name):
        self.name = name
        self.master, slave = os.openpty()
        tty.setraw(self.master)
        self.slave_path = os.ttyname(slave)
        if os.path.lexists(name):
            os.remove(name)
        os.symlink(self.slave_path, name)
        self.lock = threading.Lock()
        self.buffer = bytearray()

    def write(self, data):
        with self.lock:
            os.write(self.master, data)

    def take_packets(self, data):
        """Whole packets from what has come so far; bytes before a preamble are skipped."""
        self.buffer += data
        packets = []
        while self.buffer:
            if self.buffer[0] != PREAMBLE:
                del self.buffer[0]
                continue
            if len(self.buffer) < 4:
                break
            size = self.buffer[2] | (self.buffer[3] << 8)
            if size < 9:
                del self.buffer[0]
                continue
            if len(self.buffer) < size:
                break
            whole = bytes(self.buffer[:size])
            del self.buffer[:size]
            if sum(whole[:-1]) & 0xFF == whole[-1]:
                packets.append(whole)
            else:
                log(self.name, "bad checksum", whole.hex(" "))
        return packets


def log(*words):
    print(*words, flush=True)


class Robot:
    """The robot's state and its answers."""

    # Robot configuration reply: type, configuration, software configuration id, software release
    # id, software test id, monitor release id, monitor test id, mainboard version, api version,
    # model id, brand id, UI software id, BLE software id.
    CONFIGURATION = (4, 1, 2, 1234, 5, 300, 1, 3, 2, 7, 1, 11, 12)

    def __init__(self):
        # Telemetry: offset -> (width, value); the fields the stand-in moves, the rest stay 0.
        self.telemetry = {69: (2, 25123), 71: (2, -850), 87: (1, 36), 106: (1, 7), 185: (1, 88)}
        self.a2d = [3120, 2800, 150, 160, 900]
        self.defaults = {0: 40, 1: 1, 2: 1, 3: 0}
        self.parameters = dict(self.defaults)
        self.strings = {0: "RK2024000123", 1: "MB0099887", 2: "MB-REV-C"}
        self.miscellaneous = {1: [120, -45, 3], 2: [1]}
        # The message the robot shows: RobotMessageType (0 user message) and its id.
        self.user_message = (0, 3)
        # BIT id -> (user message id or None, error bitmap at the end)
        self.bits = {1: (None, 0), 2: (None, 0b100), 3: (7, 0)}
        self.last_bit = None
        self.waiting_bit = None

    def answer(self, link, p):
        message_id, ind1, ind2, data = p[5], p[6], p[7], p[8:-1]
        log(link.name, "robot <-", message_id, "ind", ind1, ind2, "data", data.hex(" "))
        send = lambda mid, payload=b"", i1=0, i2=0: link.write(packet(ROBOT, mid, payload, i1, i2))
        ack = lambda: send(ACKNOWLEDGE, bytes([message_id]))

        if message_id == ROBOT_CONFIGURATION:
            send(ROBOT_CONFIGURATION, struct.pack("<BBBHHHHBBBBHH", *self.CONFIGURATION))
        elif message_id == TELEMETRY:
            payload = bytearray(TELEMETRY_SIZE - 9)
            for offset, (width, value) in self.telemetry.items():
                form = {1: "<B", 2: "<h", 4: "<i"}[width]
                payload[offset - 8:offset - 8 + width] = struct.pack(form, value)
            send(TELEMETRY, payload)
        elif message_id == A2D:
            send(A2D, bytes([len(self.a2d)]) + b"".join(struct.pack("<H", v) for v in self.a2d))
        elif message_id in (EEPROM_PARAM_GET, EEPROM_PARAM_GET_DEFAULT):
            index = struct.unpack_from("<H", data)[0]
            values = self.parameters if message_id == EEPROM_PARAM_GET else self.defaults
            send(message_id, struct.pack("<iH", values.get(index, 0), index))
        elif message_id == EEPROM_PARAM_SET:
            index, value = struct.unpack_from("<Hi", data)
            self.parameters[index] = value
            ack()
        elif message_id == EEPROM_STRING_GET:
            string_id = data[0]
            send(EEPROM_STRING_GET, bytes([string_id]) + self.strings.get(string_id, "").encode("ascii"))
        elif message_id == EEPROM_STRING_SET:
            self.strings[data[0]] = data[1:].decode("ascii")
            ack()
        elif message_id == FACTORY_DEFAULT:
            self.parameters = dict(self.defaults)
            ack()
        elif message_id == MISCELLANEOUS:
            values = self.miscellaneous.get(ind1, [0])
            send(MISCELLANEOUS, b"".join(struct.pack("<h", v) for v in values), ind1)
        elif message_id == USER_MESSAGE:
            send(USER_MESSAGE, struct.pack("<BH", *self.user_message))
        elif message_id == BIT:
            self.bit(link, ind1, ind2, data)
        elif message_id == FAKE_BUTTON_PRESS:
            ack()
            if self.waiting_bit is not None and data[:1] == bytes([BUTTON_OK]):
                bit_id, inputs = self.waiting_bit
                self.waiting_bit = None
                threading.Timer(0.2, self.bit_end, (link, bit_id, inputs)).start()
        else:
            ack()

    def bit_state(self, link, bit_id, state, user_message=0, error_bitmap=0, inputs=(), outputs=()):
        values = list(inputs) + list(outputs)
        data = bytes([bit_id, 0, state, 1, 0]) + struct.pack("<HIBB", user_message, error_bitmap, len(inputs), len(outputs))
        data += b"".join(struct.pack("<h", v) for v in values)
        self.last_bit = data
        link.write(packet(ROBOT, BIT, data, bit_id))

    def bit(self, link, bit_id, sub_type, data):
        if sub_type == BIT_LAST_STATE:
            if self.last_bit is not None:
                link.write(packet(ROBOT, BIT, self.last_bit, self.last_bit[0]))
            return
        inputs = [struct.unpack_from("<h", data, i + 1)[0] for i in range(0, len(data) - 2, 3)]
        user_message, _ = self.bits.get(bit_id, (None, 0))
        self.bit_state(link, bit_id, BIT_IN_PROGRESS, inputs=inputs)
        if user_message is None:
            threading.Timer(0.3, self.bit_end, (link, bit_id, inputs)).start()
        else:
            self.waiting_bit = (bit_id, inputs)
            threading.Timer(0.2, self.bit_state, (link, bit_id, BIT_WAIT_FOR_USER, user_message, 0, inputs)).start()

    def bit_end(self, link, bit_id, inputs):
        _, error_bitmap = self.bits.get(bit_id, (None, 0))
        # The outputs: the first input (or 100) and a fixed reading.
        outputs = [inputs[0] if inputs else 100, 200]
        state = BIT_FAILURE if error_bitmap else BIT_SUCCESS
        self.bit_state(link, bit_id, state, 0, error_bitmap, inputs, outputs)


def main():
    parser = argparse.ArgumentParser(description=__doc__.splitlines()[0])
    parser.add_argument("--robot", default="COM7", help="link name of the robot's USB port")
    parser.add_argument("--dongle", default="COM101", help="link name of the BLE dongle")
    parser.add_argument("--rig", default="COM8", help="link name of the test rig")
    parser.add_argument("--names", default="RK_Mower_0042,RK??bad,RK_1,RK_Mower_0042,RK_Mower_0077",
                        help="robot names the dongle reports, comma separated")
    parser.add_argument("--robot-type", type=int, default=4, help="robot type the robot reports (GlobalVariables.RobotType)")
    args = parser.parse_args()
    Robot.CONFIGURATION = (args.robot_type,) + Robot.CONFIGURATION[1:]

    robot = Robot()
    robot_link, dongle, rig = Link(args.robot), Link(args.dongle), Link(args.rig)
    dongle_connected = False
    log("robot stand-in: robot", args.robot, "dongle", args.dongle, "rig", args.rig)

    links = {robot_link.master: robot_link, dongle.master: dongle, rig.master: rig}
    while True:
        ready, _, _ = select.select(list(links), [], [], 0.5)
        for fd in ready:
            link = links[fd]
            try:
                data = os.read(fd, 4096)
            except OSError:
                # Nobody has the port open: wait for the next reader.
                time.sleep(0.1)
                continue
            if link is dongle and not dongle_connected or link is dongle and data.startswith(b"$"):
                # Commands that come in one read are taken one by one; a zero byte ends one too.
                for text in filter(None, data.decode("ascii", "replace").replace("$", "\0$").split("\0")):
                    log(link.name, "dongle <-", text)
                    if text.startswith("$SCAN"):
                        # A dongle reports each robot as it sees it.
                        for delay, name in enumerate(args.names.split(",")):
                            threading.Timer(0.2 * delay, dongle.write, ((name + ",").encode("ascii"),)).start()
                    elif text.startswith("$CONNECT "):
                        dongle_connected = True
                        log(link.name, "dongle connected to", text[len("$CONNECT "):])
                    elif text.startswith("$DISCONNECT"):
                        dongle_connected = False
                    elif text.startswith("$TERMINATE"):
                        dongle_connected = False
                        log(link.name, "dongle terminated")
                continue
            for p in link.take_packets(data):
                if link is rig:
                    log(link.name, "rig <-", p[5], "ind", p[6], p[7], "data", p[8:-1].hex(" "))
                    rig.write(packet(ATE, ACKNOWLEDGE, bytes([p[5]])))
                else:
                    robot.answer(link, p)


if __name__ == "__main__":
    try:
        main()
    except KeyboardInterrupt:
        sys.exit(0)
