#!/usr/bin/env python3
"""Stand-in for the servo drive, which is a device and is not rebuilt here.

Usage: drive.py FOLDER COMMAND...

FOLDER is the program's folder. The stand-in opens a pseudo-terminal, links its slave end at the
PortName that FOLDER/ConfigDefault/Config.ini names and answers Modbus RTU there, as that file's
SlaveAddress, while COMMAND runs with ptyfix.so (beside this file) preloaded; then it removes the
link and exits with COMMAND's status.

Registers come from the first file in FOLDER/ParameterData: current values from valueSet, factory
values from valueDef, at group * 256 + index of the parameter's num. The identity registers hold
the model code that newServoModel.xml gives that file's servo model, the file's first software
version and the first motor's index. Writing RESTORE_COMMAND to the restore register puts every
register back to its factory value. A frame with a wrong CRC or for another slave gets no answer;
an unknown function or address gets an exception reply.
"""
import configparser
import glob
import os
import pty
import select
import subprocess
import sys
import threading
import tty
import xml.etree.ElementTree as ET

SERVO_INFO, RESTORE, RESTORE_COMMAND = 0x2000, 0x2010, 1  # as Common names them


def crc16(data):
    crc = 0xFFFF
    for byte in data:
        crc ^= byte
        for _ in range(8):
            crc = (crc >> 1) ^ 0xA001 if crc & 1 else crc >> 1
    return crc


def frame(body):
    crc = crc16(body)
    return body + bytes([crc & 0xFF, crc >> 8])


def load_registers(folder):
    """Returns the current and the factory register values."""
    paras = ET.parse(sorted(glob.glob(os.path.join(folder, "ParameterData", "*.xml")))[0]).getroot()
    models = ET.parse(os.path.join(folder, "ConfigDefault", "newServoModel.xml")).getroot()
    current, factory = {}, {}
    for para in paras.iter("ParaArr"):
        name = para.findtext("num")
        address = int(name[1], 16) * 256 + int(name[-2:])
        current[address] = int(para.findtext("valueSet", "0")) & 0xFFFF
        factory[address] = int(para.findtext("valueDef", "0")) & 0xFFFF
    servo = paras.find("InfoList/Servos")
    code = next(m.findtext("model") for m in models.iter("ModelList")
                if m.findtext("servo_model") == servo.findtext("model"))
    identity = {SERVO_INFO: int(code),
                SERVO_INFO + 1: int(servo.findtext("softWareVersion/VersionInfo/version")),
                SERVO_INFO + 2: int(models.findtext("motorList/MotorList/index")),
                RESTORE: 0}
    current.update(identity)
    factory.update(identity)
    return current, factory


def answer(request, slave, registers, factory):
    """The reply to one request frame, or None where the drive keeps silent."""
    if len(request) < 8 or request[0] != slave or crc16(request) != 0:
        return None
    function, address, count = request[1], request[2] << 8 | request[3], request[4] << 8 | request[5]
    addresses = range(address, address + count)
    if function not in (0x03, 0x10):
        return frame(bytes([slave, function | 0x80, 1]))
    if not all(a in registers for a in addresses):
        return frame(bytes([slave, function | 0x80, 2]))
    if function == 0x03:
        return frame(bytes([slave, 0x03, 2 * count]) + b"".join(registers[a].to_bytes(2, "big") for a in addresses))
    for i, a in enumerate(addresses):
        registers[a] = int.from_bytes(request[7 + 2 * i:9 + 2 * i], "big")
    if registers[RESTORE] == RESTORE_COMMAND:
        registers.update(factory)
    return frame(request[:6])


def serve(master, slave, registers, factory):
    request = b""
    while True:
        # 20 ms of silence ends a frame.
        if select.select([master], [], [], 0.02)[0]:
            request += os.read(master, 256)
        elif request:
            reply = answer(request, slave, registers, factory)
            if reply:
                os.write(master, reply)
            request = b""


def main():
    folder, command = sys.argv[1], sys.argv[2:]
    config = configparser.ConfigParser()
    config.read(os.path.join(folder, "ConfigDefault", "Config.ini"))
    link = config["Serial"]["PortName"]
    registers, factory = load_registers(folder)
    master, slave_end = pty.openpty()
    tty.setraw(slave_end)
    if os.path.lexists(link):
        os.remove(link)
    os.symlink(os.ttyname(slave_end), link)
    threading.Thread(target=serve, daemon=True,
                     args=(master, int(config["Serial"]["SlaveAddress"]), registers, factory)).start()
    preload = os.path.join(os.path.dirname(os.path.abspath(__file__)), "ptyfix.so")
    status = subprocess.call(command, env=dict(os.environ, LD_PRELOAD=preload))
    os.remove(link)
    sys.exit(status)


if __name__ == "__main__":
    main()
