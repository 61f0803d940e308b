#!/usr/bin/env python3
# Stand-in for the serial units (nForce CPU, NCorder/RDU event recorder, NCompass, test cell): answers the program's framed
# requests and ASCII terminal commands from its own state, on a socat pseudo-terminal linked as ./COMn.
import argparse, datetime, math, os, re, select, shutil, signal, struct, subprocess, sys, tempfile, termios, time

FIRST_LOG_PAGE = 32         # Form1.NforceMessageHandler.cs:888, "32 reserved pages" before the event log
FLASH_PAGES = 64 * 1024     # pgsPerBlock x blockPerDevice reported in FLASH_INFO
KEY_GOOD = 0x5AA55AA5       # statsKey "Code for good configuration" (Form1.SetupTable.cs:121)
THRESH_CRC = 23205          # EVR_THRESHOLDS.crc Form2.cs:446 expects
STATUS = (1 << 13) | (5 << 8) | 0x01    # new EEPROM method, ACCUMULATING EEPROM STATS, System Key OK (CNForceSetup.cs)
FAILURE = 0xB5D5            # PACKET.REQUEST_FAILURE: data = exception code, fault number (Form1.NforceMessageHandler.cs:1950)
EXC_UNKNOWN_REQUEST = 1     # exception codes picked for an id this unit has no handler for,
EXC_BAD_DATA = 3            # and for request data a handler could not use (Form1 only counts them)
STX, EOT, ACK, NAK = b'\x02', b'\x04', b'\x06', b'\x15'     # XMODEM-1K (Form1 XFER_FILE_DEFINES)
SCREENS = {'0': 'STATS POWER/DISTANCE', '5': 'FAULT DATA LOG MONITOR', '6': 'EXCITATION/TRACTION', '7': 'ENGINE/GENSET',
           'C': 'ACTIVE FAULTS', 'D': 'I/O TEST', 'E': 'LOAD TEST'}     # the Real Time menu's FS screens
RDU_INIT = 20               # seconds an RDU reports INITIALIZING after an erase or a sync


def crc16(data, crc=0xFFFF):    # CRC-16/CCITT-FALSE, as cErrorCheck.Xmodem_crc
    for b in data:
        crc ^= b << 8
        for _ in range(8):
            crc = ((crc << 1) ^ 0x1021 if crc & 0x8000 else crc << 1) & 0xFFFF
    return crc


def swap16(b):  # the program swap16s a reply, then marshals it little-endian: send the LE image swapped
    b = bytes(b) + (b'\0' if len(b) % 2 else b'')
    return bytes(b[i ^ 1] for i in range(len(b)))


def frame(mid, data=b''):
    head = struct.pack('>BBHH', 0x10, 0x02, len(data) + 8, mid) + bytes(data)
    return head + struct.pack('>H', crc16(head))


def fw_key(fw):    # "820-0441-A16" as Form1.SetupTable.cs:273 shows fwKey: part and revision in hex digits, the letter between
    try:
        return int(fw[4:8], 16) << 16 | ord(fw[9]) << 8 | int(fw[10:12], 16)
    except (ValueError, IndexError):
        return 0


def digits(v):
    return v // 10 % 10, v % 10


class Struct:
    """Marshal.SizeOf layout of a C# struct (natural alignment, or Pack=1) over a little-endian image."""
    def __init__(self, fields, pack=0):
        self.f, off, top = {}, 0, 1
        for name, code, n in fields:
            al = 1 if pack else struct.calcsize(code)
            off = -(-off // al) * al
            self.f[name] = (off, code, n)
            off += struct.calcsize(code) * n
            top = max(top, al)
        self.size = -(-off // top) * top

    def new(self, **kw):
        img = bytearray(self.size)
        for k, v in kw.items():
            self.put(img, k, v)
        return img

    def put(self, img, name, v, i=0):
        off, code, n = self.f[name]
        if isinstance(v, str):
            v = [ord(c) for c in v[:n]]
        for j, x in enumerate(v if isinstance(v, (list, tuple, bytes)) else [v]):
            struct.pack_into('<' + code, img, off + (i + j) * struct.calcsize(code), x)

    def get(self, img, name, i=0):
        off, code, n = self.f[name]
        return struct.unpack_from('<' + code, img, off + i * struct.calcsize(code))[0]

    def seal(self, img, name='crc'):    # crc over the reply bytes before it, as Form1.SetupTable.cs:269 / Form1.StatsTable.cs:216
        self.put(img, name, crc16(swap16(img)[:self.size - 2]))
        return img


H, h, I, i = 'H', 'h', 'I', 'i'
PARAMS = Struct([('fwInstallDate', I, 1), ('fwKey', I, 1), ('psRevFwVer', H, 1), ('iAlignment', H, 1), ('dspSerialNumHi', I, 1),
                 ('dspSerialNumLo', I, 1), ('status', I, 1), ('status2', I, 1), ('ngaugeOffset', h, 1), ('otherStuff', H, 9),
                 ('pprIn', H, 1), ('pprOut', H, 1), ('wheelDia', H, 1), ('iAlignment1', H, 1), ('statsKey', I, 1), ('ratios', i, 14),
                 ('fuelReading', H, 1), ('crankLimit', H, 1), ('locoId', H, 5), ('customerId', H, 15), ('LdmDbGainAdj', i, 1),
                 ('vrSetpoint', H, 1), ('ldmMinOffset', H, 1), ('ldmMinGain', H, 1), ('mrPresCal', H, 1), ('iSpeedLimit', H, 1),
                 ('iAlignment2', H, 1), ('iSettableIdleLimitTimer', I, 1), ('setupStuff', H, 71), ('crc', H, 1)])
ENGINE = [('lifeEngShutDownMins', I, 1), ('lifeEngRunningMins', I, 1), ('lifeIdleParkedMins', I, 1), ('lifeIdleWorkingMins', I, 1),
          ('lifeThrottleMins', I, 10), ('lifeEngRpmMins', I, 13), ('engSpare', H, 40)]
STATS = Struct([(n + str(e), c, k) for e in range(3) for n, c, k in ENGINE] +
               [('lifeNlimitRestartCounts', H, 10), ('lifeShutdownMins', I, 10), ('lifeIdleLimitShutDownMins', I, 1),
                ('lifeIsolatedMins', I, 1), ('shortDistance', H, 3), ('bytAlignmentSpare1', H, 1), ('lifeDistance', I, 3),
                ('shortParallelKWH', I, 1), ('shortN8Parallel', H, 2), ('lifeParallelKWH', I, 1), ('lifeN8Parallel', H, 2),
                ('shortTractionKWH', I, 1), ('lifeTractionKWH', I, 1), ('lifeFanTime', I, 4), ('lifeFanTimeHi', I, 4),
                ('moduleRunTime', I, 1), ('spare', H, 20), ('bytAlignmentSpare2', H, 1), ('crc', H, 1)])
THRESH = Struct([('speed', H, 1), ('analog', H, 28), ('spare', H, 3), ('periodic', I, 1), ('locoId', I, 1), ('wheelDia', H, 1),
                 ('customerId', H, 16), ('ppr', H, 1), ('nbrAxles', H, 1), ('tmcScale', H, 1), ('ncorderType', H, 1),
                 ('ncorderCustomer', H, 1), ('iEngineRunTime', I, 1), ('rtu', H, 36), ('crc', H, 1)])
SPARES = Struct([('anaInType', H, 4), ('anaInDesc', H, 8), ('digInDesc', H, 32), ('digOutDesc', H, 8), ('crc', H, 1)])
RTC13 = [('day', H, 2), ('month', H, 2), ('year', H, 2), ('hour', H, 2), ('min', H, 2), ('sec', H, 2), ('tenth', H, 1)]
CONFIG = Struct([('customerId', H, 16), ('locoId', H, 5), ('fwVersion', H, 10), ('rtcElement', H, 16), ('wheelDiameter', H, 1),
                 ('ppr', H, 1), ('digArray', H, 5), ('analogArray', H, 2), ('startAddress', I, 6), ('endAddress', I, 6),
                 ('wrapAddress', I, 6), ('physicalEndAddress', I, 6), ('lastPage', I, 1)] +
                [(p + n, c, k) for p in ('start', 'lastPg', 'end') for n, c, k in RTC13] + [('spares', H, 52), ('rest', 'B', 134)], pack=1)
RTD = Struct([('rtcStamp', H, 13), ('systemStamp', I, 1), ('dspAnaIn', h, 100), ('dspSpdIn', H, 4), ('dspAnaOut', H, 10),
              ('ioDigIn', I, 12), ('ioDigOut', H, 12), ('ioAnaIn', h, 24), ('psAnaIn', h, 16), ('psAnaOut', H, 10),
              ('systemMessages', H, 10), ('activeFaults', H, 5), ('systemAna', h, 16), ('queIn', h, 1), ('queOut', h, 1)], pack=1)
RECORD = Struct([('rtc', H, 13), ('locoId', H, 5), ('speed', H, 1), ('digArray', H, 5), ('analogArray', H, 28),
                 ('packetNbr', I, 1), ('distance', I, 1), ('wheelDia', H, 1), ('ppr', H, 1), ('te', h, 1), ('spare', H, 6), ('crc', H, 1)])
LOGINFO = Struct([('wrapAddr', I, 1), ('address', I, 1), ('logReady', H, 1), ('logErase', H, 1), ('logEnd', I, 1), ('logStart', I, 1),
                  ('packetSize', H, 1), ('logType', H, 1), ('machState', H, 1), ('stats', I, 1)])
FLASHORG = Struct([('deviceId', H, 1), ('makerId', H, 1), ('nbrDevices', H, 1), ('pgsPerBlock', H, 1), ('blockPerDevice', H, 1),
                   ('bytesPerPg', H, 1), ('addrClockCycles', H, 1), ('status', H, 1), ('bytesPerBlock', I, 1), ('bytesPerDevice', I, 1)])
BBTABLE = Struct([('blockNbr', H, 99), ('nbrBadBlocks', H, 1), ('key1', H, 1), ('key2', H, 1), ('flashDriver', H, 3)])
RDULOG = Struct([('wrapAddress', 'q', 1), ('currentAddress', 'q', 1), ('ready', 'B', 1), ('erase', 'B', 1), ('endAddress', i, 1),
                 ('startAddress', i, 1), ('packetSize', h, 1), ('machState', h, 1)])
GENSTATS = Struct([('fwVer', H, 10), ('locoId', H, 5), ('customerId', H, 15), ('wheelDia', H, 1), ('pad0', H, 1), ('moduleRunTime', I, 1),
                   ('module', 'B', 106), ('isolateIn', H, 1), ('throttle', H, 1), ('pad', H, 2), ('shortParallelKWH', I, 1),
                   ('lifeParallelKWH', I, 1)], pack=1)     # isolateIn..lifeParallelKWH at the module offsets 174..189 (cNforce.cs:698)
RADIO = Struct([('nfid', H, 1), ('apn', H, 1), ('serverPort', H, 1), ('mediumTypes', H, 1), ('autoApn', H, 1), ('ncorderEnable', H, 1),
                ('tmZoneOffset', h, 1), ('ncorderinterval', H, 1), ('spare', H, 1), ('ApnFullName', 'B', 22), ('password', H, 10),
                ('socketState', H, 1), ('rssi', H, 1), ('simPresent', H, 1), ('socketType', H, 1), ('radioType', H, 1)])
GPS = Struct([('lat', h, 3), ('long', h, 3), ('time', h, 9), ('SatsInView', H, 1), ('Heading', H, 1), ('Speed', h, 1),
              ('Altitude', H, 1), ('snr', h, 32)])
NCONNECT = Struct([('chState', H, 1), ('EplGetAddress', H, 2), ('fltQsize', H, 1), ('rtdQsize', H, 1), ('EplLogAddress', H, 2),
                   ('deviceKey', H, 2), ('boardId', H, 1), ('FaultAddress1', I, 1), ('FaultAddress2', I, 1)])
STATES = Struct([('nlimit', H, 1), ('throttle', H, 1), ('engine', H, 1), ('excitation', H, 1), ('spare', H, 20)])
ENGDATA = Struct([('rpm', i, 1), ('waterTemp', i, 1), ('oilPressure', i, 1), ('oilTemp', i, 1), ('manifoldTemp', i, 4),
                  ('boostPress', i, 1), ('airInletPress', i, 1), ('exhaustTemp', i, 1), ('lamps', H, 4), ('targetRpm', H, 1),
                  ('state', H, 1)])
IDRV = Struct([('analogInput', I, 22), ('iIn', I, 22), ('iInFault', H, 22), ('offset', I, 22), ('m1', I, 22), ('m2', I, 22)])
IDLE = Struct([('violations', H, 16)] + [(n, H, 1) for n in ('SystemState', 'RclActive', 'Fwdmu8TIn', 'FPCRIn', 'Revmu9TIn', 'GFmu6TIn',
              'IsolateIn', 'Throttle', 'Buzzer', 'LSCOut', 'AcReset_In', 'LoadShed_In')] +
              [(n, i, 1) for n in ('MRpressure', 'BCpressure', 'CTD_In', 'AmbAirTemp', 'BatteryVolts')] + [('IdleTimer', I, 1)])
SPEEDO = Struct([('overspeed', h, 1), ('ppr', h, 1), ('diameter', h, 1), ('clearLowSpeed', 'B', 1), ('imperial', 'B', 1)])

# RTD channels this unit fills (group, index, description); every other description is empty and its show flag 0.
CHANNELS = [('dspAnaIn', 0, 'SPEED'), ('dspAnaIn', 1, 'TM V'), ('dspAnaIn', 2, 'TM A'), ('dspAnaIn', 3, 'MG V'),
            ('dspAnaIn', 4, 'MG A'), ('dspAnaIn', 5, 'RPM'), ('dspAnaIn', 6, 'BP'), ('dspAnaIn', 7, 'BC'), ('dspSpdIn', 0, 'AXLE'),
            ('ioAnaIn', 0, 'MR'), ('ioAnaIn', 1, 'BATT'), ('psAnaIn', 0, 'FUEL'), ('systemAna', 0, 'KW'), ('systemAna', 1, 'NOTCH'),
            ('systemMessages', 0, 'THROTTLE')]
DIG_IN, DIG_OUT = ['FWD', 'REV', 'ISOL', 'GF', 'PCR', 'SAND', 'BRAKE', 'HORN'], ['PWR', 'FAN', 'EXC', 'ALARM']
DESC_BLOCKS = [('dspAnaIn', 100), ('dspSpdIn', 4), ('dspAnaOut', 10), ('ioAnaIn', 24), ('psAnaIn', 16), ('psAnaOut', 10),
               ('systemAna', 16), ('systemMessages', 10), ('activeFaults', 5)]   # order of cNforceMsging.cs RTD_DESC
FLAG_BLOCKS = [('dspAnaIn', 100), ('dspSpdIn', 4), ('dspAnaOut', 10), ('ioDigIn', 384), ('ioDigOut', 192), ('ioAnaIn', 24),
               ('psAnaIn', 16), ('psAnaOut', 10), ('systemMessages', 10), ('activeFaults', 5), ('systemAna', 16), ('units', 1)]
PAGES = ['MAIN', 'POWER', 'ENGINE', 'BRAKES', 'I/O']
CUSTOM = [('TM V', 2), ('TM A', 2), ('MG V', 2), ('MG A', 2), ('KW', 2), ('RPM', 4), ('NOTCH', 4), ('FUEL', 4), ('THROTTLE', 4),
          ('BP', 8), ('BC', 8), ('MR', 8), ('SPEED', 8 | 16), ('AXLE', 16), ('BATT', 16)]     # custom items, bit n: on page n (Form1.ReplyDisplays.cs:309)
RECORDERS = ('0246', '0249', '0303')    # parts of the event recorders (RDU, NCorder), whose 0x6003 carries the parameter block


class Unit:
    def __init__(self, a):
        self.a, self.fw, self.page_size = a, a.fw, a.page_size
        self.t0, self.clock, self.tz, self.baud = time.time(), datetime.timedelta(), 0, 115200
        self.loco, self.wheel, self.ppr, self.customer, self.epl_pct = a.loco, a.wheel, 60, a.customer, 100
        self.target_rpm, self.ngen, self.rtd_seq, self.flash_status, self.last_page = 0, 0, 0, 1, 0
        data = open(a.log, 'rb').read() if a.log else b''
        self.pages = [data[k:k + self.page_size].ljust(self.page_size, b'\xff') for k in range(0, len(data), self.page_size)]
        self.log_t0 = self.now() - datetime.timedelta(minutes=a.page_minutes * len(self.pages))
        self.params = PARAMS.seal(PARAMS.new(
            fwInstallDate=(lambda d: d.year * 10000 + d.day * 100 + d.month)(datetime.date.today()),    # Form1.SetupTable.cs:336
            fwKey=fw_key(self.fw),
            status=STATUS, pprIn=self.ppr, pprOut=self.ppr, wheelDia=self.wheel, statsKey=KEY_GOOD,
            locoId=str(self.loco), customerId=self.customer, iSpeedLimit=0xFFFF,     # no speed limit
            iSettableIdleLimitTimer=9000))     # cNforce.DEFAULT_IDLE_LIMIT_TIMER
        self.stats = STATS.seal(STATS.new())
        self.thresh = THRESH.new(speed=10, analog=[2, 2, 0, 50, 0, 100], periodic=100, tmcScale=2000, nbrAxles=4)   # the defaults
        # of FormEVRThresholds.buttonDefaultThresholds_Click, in the units the 0xBEE0 readers divide back
        self.spares = SPARES.new()
        self.radio = RADIO.new(serverPort=10013, rssi=20)
        self.commands, self.battery = bytearray(40), datetime.date.today()
        self.leds, self.pass_thru, self.chamber_test = False, False, 0
        self.boot, self.boot_t, self.image, self.rx, self.screen, self.screen_t = None, 0, bytearray(), b'', None, 0
        self.speedo = SPEEDO.new(overspeed=600, ppr=self.ppr, diameter=self.wheel * 10, clearLowSpeed=1, imperial=1)
        self.rdu_busy, self.idle_t0 = 0, None    # RDU initializing until this time; start of the present idle

    def now(self):
        return datetime.datetime.now() + self.clock

    def up(self):
        return time.time() - self.t0

    # ---- state seen through the replies -------------------------------------------------------------------------------------------
    def signals(self):
        t = self.up()
        speed = 300 + 250 * math.sin(t / 30)                      # tenths of mph
        notch = int(4 + 4 * math.sin(t / 45)) % 9
        rpm = 400 + notch * 125
        return dict(speed=int(speed), notch=notch, rpm=rpm, tmv=int(notch * 110 + 20 * math.sin(t)), tma=int(notch * 150),
                    bp=int(90 - 20 * (notch == 0)), bc=int(30 * (notch == 0)), kw=notch * 350, dig=(1 << int(t) % 8) | 1,
                    dout=0x7 if notch else 0x2)

    def rtc13(self, d):
        return [x for v in (d.day, d.month, d.year % 100, d.hour, d.minute, d.second) for x in digits(v)] + [d.microsecond // 100000]

    def rtd(self):
        s, img = self.signals(), RTD.new()
        self.rtd_seq += 1
        RTD.put(img, 'rtcStamp', self.rtc13(self.now()))
        RTD.put(img, 'systemStamp', int(self.up() * 100) & 0xFFFFFFFF)
        RTD.put(img, 'dspAnaIn', [s['speed'], s['tmv'], s['tma'], s['tmv'] + 40, s['tma'] * 4, s['rpm'], s['bp'], s['bc']])
        RTD.put(img, 'dspSpdIn', s['speed'] * 4)
        RTD.put(img, 'ioDigIn', s['dig'])
        RTD.put(img, 'ioDigOut', s['dout'])
        RTD.put(img, 'ioAnaIn', [140, 74])
        RTD.put(img, 'psAnaIn', 800)
        RTD.put(img, 'systemAna', [s['kw'], s['notch']])
        RTD.put(img, 'systemMessages', s['notch'])
        RTD.put(img, 'queIn', (self.rtd_seq + 1) % 16)
        RTD.put(img, 'queOut', self.rtd_seq % 16)
        return img

    def page_time(self, p):
        return self.log_t0 + datetime.timedelta(minutes=self.a.page_minutes * (p - FIRST_LOG_PAGE))

    def log_end(self):
        return FIRST_LOG_PAGE + len(self.pages)

    def page(self, p):
        k = p - FIRST_LOG_PAGE
        return self.pages[k] if 0 <= k < len(self.pages) else b'\xff' * self.page_size

    def config(self):
        img, end = CONFIG.new(customerId=self.customer, locoId=str(self.loco), fwVersion=self.fw[4:14],
                              wheelDiameter=self.wheel, ppr=self.ppr, digArray=[0xFFFF], analogArray=[0x00FF]), self.log_end()
        for n, v in (('startAddress', FIRST_LOG_PAGE), ('endAddress', end), ('wrapAddress', 0), ('physicalEndAddress', FLASH_PAGES)):
            CONFIG.put(img, n, [v] * 6)     # every recorder index: Form1 reads the one EDR_REC_INDEX names
        CONFIG.put(img, 'lastPage', self.last_page)
        bcd = self.fw[4:8] == '0249' or (self.fw[4:8] == '0303' and self.fw[10:12] >= '16')   # file version 2 (cEventRecorder.cs:433)
        for p, page in (('start', FIRST_LOG_PAGE), ('lastPg', self.last_page or FIRST_LOG_PAGE), ('end', end)):
            d = self.page_time(page)
            v = [x % 100 for x in (d.day, d.month, d.year, d.hour, d.minute, d.second)]
            if bcd:     # one packed BCD byte per field (cEventRecorder.cs:526)
                off = CONFIG.f[p + 'day'][0]
                img[off:off + 6] = bytes(int(str(x), 16) for x in v)
            else:       # tens and units words per field
                for n, x in zip(('day', 'month', 'year', 'hour', 'min', 'sec'), v):
                    CONFIG.put(img, p + n, digits(x))
        CONFIG.put(img, 'spares', struct.unpack('<52H', self.spares[:104]))
        for off, v in ((396, self.battery.year), (400, self.battery.month), (404, self.battery.day)):
            img[off], img[off + 2] = digits(v)[::-1]   # battery install date, units then tens word (cEventRecorder.cs:554)
        return img

    def log_info(self):
        ps = self.page_size
        return LOGINFO.new(address=self.log_end() * ps, logReady=1, logEnd=FLASH_PAGES * ps, logStart=FIRST_LOG_PAGE * ps,
                           packetSize=RECORD.size)

    # ---- request handlers: each takes the request data and returns the data of the reply, sent under the request's id -----------
    def fw_version(self, d):
        return self.fw.encode()

    def get_rtc(self, d):
        n = self.now()
        w = [x for v in (n.year % 100, n.month, n.day, n.hour, n.minute, n.second) for x in digits(v)[::-1]]
        return swap16(struct.pack('<14H', *(w + [0, n.microsecond // 100000])))   # units then tens (cNforceMsging.cs:2291)

    def set_rtc(self, d):
        self.set_clock(d[:12].decode('ascii', 'replace'))
        if len(d) >= 16:
            self.tz = struct.unpack_from('<h', d, 14)[0]
        return b''

    def set_clock(self, yymmddhhmmss):
        try:
            self.clock = datetime.datetime.strptime(yymmddhhmmss, '%y%m%d%H%M%S') - datetime.datetime.now()
            return True
        except ValueError:
            return False

    def rtd_data(self, d):
        return swap16(self.rtd())

    def descriptions(self, d):
        names = {(g, k): n for g, k, n in CHANNELS}
        return b''.join(names.get((g, k), '').encode() + b'\0' for g, n in DESC_BLOCKS for k in range(n))

    def dig_in_desc(self, d):
        return b''.join((DIG_IN[k] if k < len(DIG_IN) else '').encode() + b'\0' for k in range(256))

    def dig_out_desc(self, d):
        return b''.join((DIG_OUT[k] if k < len(DIG_OUT) else '').encode() + b'\0' for k in range(192))

    def rtd_flags(self, d):
        shown = {(g, k) for g, k, n in CHANNELS} | {('ioDigIn', k) for k in range(len(DIG_IN))} | \
            {('ioDigOut', k) for k in range(len(DIG_OUT))}
        return swap16(b''.join(struct.pack('<H', 1 if (g, k) in shown else 0) for g, n in FLAG_BLOCKS for k in range(n)))

    def general_stats(self, d):
        st, s = self.stats, self.signals()
        return swap16(GENSTATS.new(fwVer=self.fw, locoId=str(self.loco), customerId=self.customer, wheelDia=self.wheel,
                                   moduleRunTime=STATS.get(st, 'moduleRunTime') + int(self.up() / 60), isolateIn=0, throttle=s['notch'],
                                   shortParallelKWH=STATS.get(st, 'shortParallelKWH'), lifeParallelKWH=STATS.get(st, 'lifeParallelKWH')))

    def fault_list(self, d):
        return b'NONE\0' + bytes([0])   # excitation limit text, then no active fault records and their count (cNforceMsging.cs:2433)

    def system_states(self, d):
        s = self.signals()
        return swap16(STATES.new(throttle=s['notch'], engine=1 if self.target_rpm or s['rpm'] else 0))

    def fault_codes(self, d):
        return swap16(bytes(120))       # ten J1939 fault records, none logged

    def engine_data(self, d):
        t, rpm = self.up(), self.target_rpm or self.signals()['rpm']
        return swap16(ENGDATA.new(rpm=rpm + int(5 * math.sin(t)), waterTemp=82, oilPressure=60 + rpm // 50, oilTemp=90,
                                  manifoldTemp=[45] * 4, boostPress=rpm // 20, airInletPress=100, exhaustTemp=300 + rpm // 5,
                                  targetRpm=self.target_rpm, state=1))

    def set_testcell(self, d):
        self.target_rpm, self.ngen = struct.unpack_from('>HH', d.ljust(4, b'\0'))
        return b''

    def custom_desc(self, d):
        return b''.join((PAGES[k] if k < len(PAGES) else '').encode() + b'\0' for k in range(8)) + \
            b''.join((CUSTOM[k][0] if k < len(CUSTOM) else '').encode() + b'\0' for k in range(200))

    def custom_data(self, d):           # page mask, data type 1 (unsigned word) at bit 21, value (cNforce.PopulateCustomData)
        v, at = self.rtd(), {n: (g, k) for g, k, n in CHANNELS}
        return swap16(b''.join(struct.pack('<Ii', pages | 1 << 21, RTD.get(v, *at[n])) for n, pages in CUSTOM).ljust(200 * 8, b'\0'))

    def commands_get(self, d):
        return swap16(self.commands)

    def commands_set(self, d):
        self.commands[:len(d[:40])] = d[:40]
        return b''

    def canbus(self, d):
        n = int(self.up() * 10)
        return swap16(struct.pack('<64I', *([0] * 32 + [n] * 32)))

    def can_mailbox(self, d):           # 32 mailboxes of id, MDH, MDL, low byte first after the swap (cNforce.GetCanMailBox)
        e, s, n = swap16(self.engine_data(d)), self.signals(), int(self.up() * 10)    # frames received in MDH, values in MDL
        v = [ENGDATA.get(e, f) for f in ('rpm', 'waterTemp', 'oilPressure', 'oilTemp', 'boostPress', 'airInletPress', 'exhaustTemp')] + \
            [s[f] for f in ('speed', 'notch', 'tmv', 'tma', 'bp', 'bc', 'kw', 'dig')]     # the rest of the 32 are not in use
        return swap16(b''.join(struct.pack('<HIi', 0x100 + k, n, v[k]) if k < len(v) else bytes(10) for k in range(32)))

    def idrv(self, d):                  # the 22 integrated power drivers: the outputs that are on draw current
        s, t = self.signals(), self.up()
        img = IDRV.new(offset=[2048 + k for k in range(22)], m1=[100] * 22, m2=[4] * 22)
        for k in range(22):     # the outputs as the RTD's ioDigOut
            amps = (s['dout'] >> k & 1) * (15000 + 2000 * s['notch'] + int(200 * math.sin(t + k)))   # uA
            IDRV.put(img, 'iIn', amps, k)
            IDRV.put(img, 'analogInput', 2048 + k + amps * 4 // 100, k)     # raw = offset + iIn * m2 / m1
        return swap16(img)

    def idle_limiting(self, d):         # idle time counts in tenths while the throttle is in idle (notch 0), as the idle limit
        s, mr, batt = self.signals(), 140, 74      # main reservoir and battery as the RTD's ioAnaIn
        self.idle_t0 = (self.idle_t0 or time.time()) if s['notch'] == 0 else None
        timer, limit = int((time.time() - self.idle_t0) * 10) if self.idle_t0 else 0, PARAMS.get(self.params, 'iSettableIdleLimitTimer')
        state = 1 if timer >= limit else 3 if timer >= limit - 600 else 0      # PRE S/D, WARNING, STANDBY
        fwd, rev, isol, gf, pcr = [s['dig'] >> b & 1 for b in range(5)]
        viol = {8: int(mr < 110), 2: int(s['bc'] < 20), 1: int(batt < 64), 6: fwd | pcr, 7: rev | gf}   # what holds off a shut down
        return swap16(IDLE.new(violations=[viol.get(k, 0) for k in range(16)], SystemState=state, Fwdmu8TIn=fwd, FPCRIn=pcr,
                               Revmu9TIn=rev, GFmu6TIn=gf, IsolateIn=isol, Throttle=s['notch'] + 1, Buzzer=int(state == 3),
                               MRpressure=mr, BCpressure=s['bc'], CTD_In=82, AmbAirTemp=20, BatteryVolts=batt, IdleTimer=timer))

    def ram(self, d):                   # GET_RTC_NVRAM: the clock's registers (BCD), then its battery-backed RAM holding the
        n, bcd = self.now(), lambda v: v // 10 << 4 | v % 10      # setup parameters as stored; one page, sent raw
        rtc = bytes(bcd(v) for v in (n.second, n.minute, n.hour, n.isoweekday(), n.day, n.month, n.year % 100)) + b'\x10'
        return (rtc + self.params_get(d)).ljust(self.page_size, b'\0')

    def rdu_status(self, d):            # Constants.RDU_STATUS in the first byte, read raw: INITIALIZING after an erase or sync
        return bytes([1 if time.time() < self.rdu_busy else 0, 0])

    def rdu_sync(self, d):              # SET_EVENT_RECORDER_SIM: the RDU clears its data and syncs again with the recorder
        self.rdu_busy = time.time() + RDU_INIT
        return b''

    def speedo_get(self, d):            # SPEEDO_SETUP_DATA, marshalled as it comes (no swap)
        return bytes(self.speedo)

    def speedo_set(self, d):            # overspeed, ppr, diameter low byte first and the latch byte; the units stay
        self.speedo[:7] = bytes(d[:7]).ljust(7, b'\0')
        return None                     # no reply: HandleNforceMessage has no case for 0x8000

    def set_request(self, d):           # an event recorder's parameter block (Form2.button6_Click, the first 40 of its 42 bytes,
        if self.fw[4:8] in RECORDERS:   # so the type word stays), else the nForce keypad's commands
            return self.thresholds_set(bytes(d[:40]).ljust(40, b'\0') + struct.pack('>H', THRESH.get(self.thresh, 'ncorderType')))
        return self.commands_set(d)

    def params_get(self, d):
        p = self.params
        for n, v in (('pprIn', self.ppr), ('wheelDia', self.wheel), ('locoId', str(self.loco).ljust(5, '\0')),
                     ('customerId', self.customer.ljust(15, '\0'))):
            PARAMS.put(p, n, v)
        return swap16(PARAMS.seal(p))

    def params_set(self, d):            # the marshalled SYSTEM_PARAMETERS as the program sends it
        p = self.params
        p[:] = bytes(d[:PARAMS.size]).ljust(PARAMS.size, b'\0')
        text = lambda n, k: ''.join(chr(PARAMS.get(p, n, j) & 0xFF) for j in range(k)).split('\0')[0].strip()   # spaces pad the loco ID
        self.wheel, self.ppr, self.customer = PARAMS.get(p, 'wheelDia'), PARAMS.get(p, 'pprIn'), text('customerId', 15)
        self.loco = int(text('locoId', 5)) if text('locoId', 5).isdigit() else self.loco
        return b''

    def stats_get(self, d):
        return swap16(self.stats)

    def stats_set(self, d):
        self.stats[:] = bytes(d[:STATS.size]).ljust(STATS.size, b'\0')
        return b''

    def thresholds_get(self, d):
        t = self.thresh
        THRESH.put(t, 'locoId', self.loco)
        THRESH.put(t, 'wheelDia', self.wheel)
        THRESH.put(t, 'customerId', self.customer.ljust(16, '\0'))
        THRESH.put(t, 'ppr', self.ppr)
        THRESH.put(t, 'iEngineRunTime', int(self.up() / 60))
        THRESH.put(t, 'crc', THRESH_CRC)
        return swap16(t)

    def thresholds_set(self, d):        # the 42-byte MSB-first block of FormEVRThresholds.GetDataToSave
        d = bytes(d).ljust(42, b'\0')
        w = lambda k: struct.unpack_from('>H', d, k)[0]
        THRESH.put(self.thresh, 'periodic', w(0) * 10)    # sent in seconds, read back in tenths (Form2.cs:456)
        THRESH.put(self.thresh, 'speed', w(2))
        for k, slot in ((4, 0), (6, 1), (8, 3), (10, 5)):
            THRESH.put(self.thresh, 'analog', w(k), slot)
        self.loco, self.wheel = struct.unpack_from('>I', d, 12)[0], w(16)
        self.customer = d[18:34].split(b'\0')[0].decode('ascii', 'replace')
        self.ppr = w(34)
        for n, k in (('nbrAxles', 36), ('tmcScale', 38), ('ncorderType', 40)):
            THRESH.put(self.thresh, n, w(k))
        return b''

    def kit_set(self, d):
        THRESH.put(self.thresh, 'ncorderCustomer', d[0] if d else 0)
        return b''

    def spares_get(self, d):
        return swap16(SPARES.seal(self.spares))

    def spares_set(self, d):            # the 40-byte packet of Form2.Designer.cs:56
        d = bytes(d).ljust(30, b'\0')
        SPARES.put(self.spares, 'anaInType', list(d[0:3]))
        SPARES.put(self.spares, 'anaInDesc', list(d[4:8]))
        SPARES.put(self.spares, 'digInDesc', list(d[12:30]))
        return b''

    def config_get(self, d):
        return swap16(self.config())

    def page_records(self, d):
        recs, hour = [], None
        for p in range(FIRST_LOG_PAGE, self.log_end()):
            t = self.page_time(p)
            if t.replace(minute=0, second=0, microsecond=0) != hour:
                hour = t.replace(minute=0, second=0, microsecond=0)
                bcd = [int(str(v % 100), 16) for v in (t.day, t.month, t.year, t.hour)]
                recs.append(bytes(bcd) + struct.pack('<I', p))
        return swap16(b''.join(recs[-127:]) + bytes([0x0D, 0xD0]) + bytes(6))   # newest 127 hours, then the end marker

    def page_get(self, d):              # bank and page, or a zero word and page (CProtocolFaultLog GET_ASCII_LOG)
        bank, p = struct.unpack_from('>II', bytes(d).ljust(8, b'\0'))
        return (struct.pack('>I', p) if self.a.page_version >= 2 else b'') + self.page(p)   # version 1 pages carry no page number

    def flash_read(self, d):            # memory viewer (CPU_READ_FLASH): bank and page, answered with the page alone
        return self.page(struct.unpack_from('>II', bytes(d).ljust(8, b'\0'))[1])

    def last_page_set(self, d):
        self.last_page = struct.unpack_from('>I', bytes(d).ljust(4, b'\0'))[0]
        return struct.pack('>H', self.last_page & 0xFFFF)

    def flash_info(self, d):
        info = self.log_info()
        org = FLASHORG.new(deviceId=0xF1D1, nbrDevices=1, pgsPerBlock=64, blockPerDevice=FLASH_PAGES // 64, bytesPerPg=self.page_size,
                           status=1, bytesPerBlock=64 * self.page_size, bytesPerDevice=FLASH_PAGES * self.page_size)
        bb = BBTABLE.new(key1=0x1234, key2=0x5678)  # calibration keys DisplayFlashInfo checks
        return swap16(info + info + org + bb + info)   # fault log, EPL log, organisation, bad blocks, integrated EVR

    def rdu_log(self, d):
        return bytes(RDULOG.new(wrapAddress=0, currentAddress=self.log_end(), ready=1, endAddress=FLASH_PAGES,
                                startAddress=FIRST_LOG_PAGE, packetSize=RECORD.size))    # sent as it is (no swap)

    def nand_status(self, d):           # 3 once after an erase, else 1 (Form1.NforceMessageHandler.cs:1590)
        st, self.flash_status = self.flash_status, 1
        return bytes([0, st])

    def erase_log(self, d):
        self.pages, self.log_t0, self.last_page, self.flash_status = [], self.now(), 0, 3
        self.rdu_busy = time.time() + RDU_INIT
        return b''

    def erase_faults(self, d):          # no fault records are kept (GF: 0 FAULTS), so the erase leaves the log pages
        self.flash_status = 3
        return b''

    def erase_stats(self, d):
        self.stats = STATS.seal(STATS.new())
        return b''

    def change_baud(self, d):
        self.baud = struct.unpack_from('>I', bytes(d).ljust(4, b'\0'))[0]
        return bytes(d[:4])

    def event_data(self, d):
        s, n = self.signals(), self.now()
        period = THRESH.get(self.thresh, 'periodic') / 10
        out = b''
        for k in range(10):
            t = n - datetime.timedelta(seconds=period * k)
            out += RECORD.new(rtc=self.rtc13(t), locoId=str(self.loco), speed=s['speed'], digArray=[s['dig']],
                              analogArray=[s['bp'], s['bc']], packetNbr=self.rtd_seq, wheelDia=self.wheel, ppr=self.ppr,
                              te=s['notch'] * 100)
        return swap16(out)

    def evr_faults(self, d):
        return swap16(bytes(64))        # sixteen system faults, none active

    def radio_get(self, d):
        return swap16(self.radio)

    def radio_set(self, d):
        self.radio[:len(d[:37])] = d[:37]
        return b''

    def gps(self, d):
        n = datetime.datetime.utcnow() + self.clock
        return swap16(GPS.new(lat=[45, 30, 0], long=[-73, 35, 0], time=[n.year, n.month, n.day, n.hour, n.minute, n.second, 0, 0, 0],
                              SatsInView=8, Speed=self.signals()['speed'] // 10, Altitude=30, snr=[40] * 8))

    def nconnect(self, d):
        return swap16(NCONNECT.new(chState=1, EplLogAddress=[self.log_end() & 0xFFFF, self.log_end() >> 16]))

    def reset(self, d):                 # CMD_RESET: the CPU restarts (uptime from zero) into its boot loader, and sends no reply
        self.t0, self.rtd_seq, self.screen = time.time(), 0, None
        self.boot_to('reset', 0)

    def setter(self, attr, conv, reply=b''):   # a request that only sets one state value; reply None: none is sent (0x6004, 0x6006:
        # HandleNforceMessage has no case for them; EPL's answer is the text of its "SDE nnn")
        def set_(d):
            try:
                setattr(self, attr, conv(d))
            except ValueError:
                pass
            return reply
        return set_

    def handlers(self):
        num = lambda d: int(bytes(b for b in d if 48 <= b <= 57).decode() or '0')
        return {
            0x5558: self.fw_version, 0x5559: self.get_rtc, 0x6000: self.set_rtc,
            0x5000: self.descriptions, 0x5001: self.dig_in_desc, 0x5002: self.dig_out_desc, 0x5005: self.rtd_flags,
            0x5004: self.rtd_data, 0x5012: self.rtd_data, 0x7004: self.rtd_data, 0x5006: self.general_stats, 0x5007: self.fault_list,
            0x5008: self.canbus, 0x500B: self.custom_data, 0x500C: self.custom_desc, 0x500D: lambda d: b'', 0x500E: lambda d: b'',
            0x500F: self.commands_get, 0x6003: self.set_request,
            0x5009: self.idrv, 0x5010: self.can_mailbox, 0x5011: self.idle_limiting, 0x555A: self.ram, 0x700D: self.rdu_sync,
            0x700E: self.rdu_status, 0x8000: self.speedo_set, 0x8001: self.speedo_get,
            0x5014: self.system_states, 0x5015: self.fault_codes, 0x5016: self.engine_data, 0x6005: self.set_testcell,
            0xBEE5: self.params_get, 0xBEF0: self.params_get, 0xBEE4: self.params_set,
            0xBEE7: self.stats_get, 0xBEF1: self.stats_get, 0xBEE6: self.stats_set, 0xBEEB: self.erase_stats,
            0xBEE0: self.thresholds_get, 0xBED4: self.thresholds_set, 0xBEE3: self.spares_get, 0xBEE2: self.spares_set,
            0xBEEA: self.kit_set, 0xBED0: self.config_get, 0x7005: self.config_get, 0xBEEC: self.page_records,
            0xBED2: self.page_get, 0xBEED: self.page_get, 0xBEDA: self.last_page_set, 0x500A: self.flash_info, 0xBEDF: self.rdu_log,
            0xBED9: self.nand_status, 0xBED5: self.erase_log, 0xBED6: self.erase_log, 0xBED7: self.erase_faults, 0xBEEE: self.change_baud,
            0x700A: self.event_data, 0x7009: self.evr_faults, 0xBED1: self.flash_read,
            0x5555: self.radio_get, 0x5556: self.radio_set, 0x5557: self.gps, 0x555B: self.nconnect,
            0x6001: self.setter('wheel', num), 0x6002: self.setter('loco', num), 0x6004: self.setter('epl_pct', num, None),
            0x6006: self.setter('ppr', lambda d: d[0] * 100 + d[1] * 10 + d[2], None), 0xBEDD: lambda d: b'',   # no bad blocks to list
            0x7000: self.setter('leds', lambda d: True), 0x7001: self.setter('leds', lambda d: False),
            0x7006: self.setter('pass_thru', lambda d: True), 0x7007: self.setter('chamber_test', lambda d: d[0] if d else 1),
            0x7008: self.setter('chamber_test', lambda d: 0), 0xFFFE: self.reset,
        }

    # ---- ASCII terminal commands (sent one byte at a time, no terminator) -------------------------------------------------------
    def text(self, cmd):
        n, s = self.now(), self.signals()
        head = ['%s  %s  LOCO %s  %s' % (cmd, self.fw, self.loco, n.strftime('%Y-%m-%d %H:%M:%S'))]
        if cmd == 'GD':
            v = self.rtd()
            body = ['%-8s %d' % (nm, RTD.get(v, g, k)) for g, k, nm in CHANNELS] + \
                   ['%-8s %d' % (nm, (RTD.get(v, 'ioDigIn') >> k) & 1) for k, nm in enumerate(DIG_IN)] + ['ACTIVE FAULTS 0']
        elif cmd == 'GE':
            body = ['%s  PAGE %d' % (self.page_time(p).strftime('%Y-%m-%d %H:%M'), p) for p in range(FIRST_LOG_PAGE, self.log_end())] + \
                   ['%d PAGES' % len(self.pages)]
        elif cmd == 'GF':
            body = ['0 FAULTS']
        elif cmd == 'GS':
            body = ['%-20s %d' % (nm, STATS.get(self.stats, nm)) for nm in ('moduleRunTime', 'lifeEngRunningMins0', 'lifeParallelKWH',
                                                                            'lifeTractionKWH', 'lifeIsolatedMins')] + \
                   ['lifeDistance%-8s %d' % (nm, STATS.get(self.stats, 'lifeDistance', k))
                    for k, nm in enumerate(('Forward', 'Reverse', 'Neutral'))]
        elif cmd == 'GB':
            self.params_get(b'')
            body = ['%-12s %d' % (nm, PARAMS.get(self.params, nm))
                    for nm in ('pprIn', 'pprOut', 'wheelDia', 'crankLimit', 'iSpeedLimit')] + \
                   ['statsKey     %08X' % PARAMS.get(self.params, 'statsKey'), 'crc          %04X' % PARAMS.get(self.params, 'crc')]
        elif cmd.startswith('FS') or cmd == 'e':     # a real-time screen this unit has, redrawn until 'e'; others go unanswered
            self.screen, self.screen_t = cmd[2] if cmd[2:] in SCREENS else None, time.time()
            return self.vt100() if self.screen else b''
        elif cmd.startswith('SC'):
            # "RTC Set" / "RTC Set Fail" as Form1's checkMessage looks for them
            body = ['RTC Set %s' % self.now().strftime('%y%m%d %H:%M:%S') if self.set_clock(cmd[3:]) else 'RTC Set Fail']
        elif cmd == 'h':    # the command list's help key; texts as the list's tooltip (Form1.Designer.CreateControls.cs)
            body = ['GD  -Get Diagnostic Log', 'GE  -Get EPL Log', 'GF  -Get Fault Log', 'GS  -Get Statistics Log',
                    'GB  -Get FLASH Backed Up Stats Log', 'FSn -Real time screen n', 'SC YYMMDDhhmmss -Set clock',
                    'SDE nnn -EPL download %', 'SI nnnnn -Set loco ID']
        elif cmd.startswith('SDE'):
            self.epl_pct = int(cmd[4:])
            body = ['EPL DOWNLOAD %d%%' % self.epl_pct]
        else:
            self.loco = int(cmd[3:])
            body = ['LOCO ID %d' % self.loco]
        return ('\r\n'.join(head + body) + '\r\n').encode()

    # ---- real-time screens: VT100 rows (ESC [ row ; col H text) as Form1.HandleVt100 parses them, no ';' in a text --------------
    def screen_rows(self, n):
        s, st = self.signals(), self.stats
        rows = {'0': [('SPEED MPH', '%.1f' % (s['speed'] / 10)), ('PARALLEL KWH', STATS.get(st, 'lifeParallelKWH')),
                      ('TRACTION KWH', STATS.get(st, 'lifeTractionKWH')), ('DISTANCE FWD', STATS.get(st, 'lifeDistance', 0)),
                      ('DISTANCE REV', STATS.get(st, 'lifeDistance', 1)),
                      ('RUN TIME MIN', STATS.get(st, 'moduleRunTime') + int(self.up() / 60))],
                '5': [('FAULTS LOGGED', 0), ('LOG PAGES', len(self.pages)), ('LAST PAGE READ', self.last_page),
                      ('LOG END PAGE', self.log_end())],
                '6': [('NOTCH', s['notch']), ('TM VOLTS', s['tmv']), ('TM AMPS', s['tma']), ('MG VOLTS', s['tmv'] + 40),
                      ('MG AMPS', s['tma'] * 4), ('KW', s['kw']), ('SPEED MPH', '%.1f' % (s['speed'] / 10))],
                '7': [('ENGINE', 'RUNNING' if s['rpm'] else 'STOPPED'), ('RPM', self.target_rpm or s['rpm']),
                      ('TARGET RPM', self.target_rpm), ('NOTCH', s['notch']), ('KW', s['kw'])],
                'C': [('ACTIVE FAULTS', 0)],
                'D': [('IN ' + nm, s['dig'] >> k & 1) for k, nm in enumerate(DIG_IN)] +
                     [('OUT ' + nm, s['dout'] >> k & 1) for k, nm in enumerate(DIG_OUT)],
                'E': [('LOAD TEST', 'ON' if s['notch'] else 'OFF'), ('NOTCH', s['notch']), ('KW', s['kw']),
                      ('MG VOLTS', s['tmv'] + 40), ('MG AMPS', s['tma'] * 4)]}[n]
        return ['%s  LOCO %s  %s' % (SCREENS[n], self.loco, self.now().strftime('%H:%M:%S')), ''] + \
               ['%-16s %s' % (nm, v) for nm, v in rows]

    def vt100(self):                    # blank rows below the screen overwrite a longer screen drawn before (no ESC [ 2 J here)
        rows = self.screen_rows(self.screen)
        return ''.join('\x1b[%d;1H%-60s' % (r + 1, t) for r, t in enumerate(rows + [''] * (16 - len(rows)))).encode()

    def redraw(self, fd):               # about once a second while a screen runs
        if self.screen and not self.boot and time.time() - self.screen_t >= 1:
            self.screen_t = time.time()
            os.write(fd, self.vt100())

    # ---- boot loader after CMD_RESET: its texts as Form1's checkMessage looks for them, then an XMODEM-1K CRC receiver -----------
    def boot_to(self, state, secs):
        self.boot, self.boot_t = state, time.time() + secs

    def boot_step(self, fd, data):      # every byte from the program goes here while the boot loader runs
        now, put = time.time(), lambda b: os.write(fd, b)
        if self.boot == 'reset':        # NAK, then a short wait for a key: 'L' opens the loader's menu (until a first block comes),
            put(NAK)                    # else it receives the CPU image
            self.boot_to('key', 1.5)
        elif self.boot == 'key' and b'L' in data or self.boot == 'recv' and data == b'L' and not (self.image or self.rx):
            put(b'\r\nBootloader\r\n1 - receive image (XMODEM-1K)\r\n')
            self.boot_to('menu', 30)
        elif self.boot == 'menu' and b'1' in data:
            put(b'\r\nFile Transfer: send the image now\r\n')
            self.recv_start('ST', 1)
        elif self.boot == 'key' and (data[:1] == STX or now > self.boot_t):
            self.recv_start('CPU', 0)
            self.boot_step(fd, data)
        elif self.boot == 'recv':
            self.rx, self.rx_t = self.rx + data, now if data else self.rx_t
            self.xmodem(put, now)
        elif self.boot == 'confirm' and data[:1].upper() in (b'Y', b'N'):
            if data[:1].upper() == b'Y':
                self.flash(put)
                self.boot_to('done', 5)
            else:
                put(b'\r\nFlash write cancelled\r\n')
                self.boot_to('done', 0)
        elif self.boot in ('menu', 'confirm', 'done') and (now > self.boot_t or self.boot == 'done' and b'!' in data):
            print('boot loader: application started', flush=True)
            self.boot = None

    def recv_start(self, target, secs):
        self.target, self.image, self.rx, self.rx_t, self.polls = target, bytearray(), b'', 0, 10
        self.boot_to('recv', secs)

    def xmodem(self, put, now):
        while self.rx:
            if self.rx[:1] == EOT:
                put(ACK)
                time.sleep(0.5)         # the ACK and the next text reach the program as two replies
                self.rx = b''
                print('boot loader: %s image of %d bytes received' % (self.target, len(self.image)), flush=True)
                if self.target == 'ST':     # the version confirmation the program answers with Y
                    put(b'\r\nReceived %d bytes, CRC %04X, version %s\r\nTransfer Successful, write to flash (Y/N)?\r\n'
                        % (len(self.image), crc16(self.image, 0), (self.version() or 'not found').encode()))
                    self.boot_to('confirm', 60)
                else:
                    self.flash(put)
                    print('boot loader: application started', flush=True)
                    self.boot = None
                return
            if self.rx[:1] != STX:
                self.rx = self.rx[1:]   # a byte outside a block (a request frame, a key): the loader has no use for it
                continue
            if len(self.rx) < 1029:
                if now - self.rx_t > 1:     # a block that stopped coming
                    self.rx = b''
                    put(NAK)
                return
            blk, data, crc = self.rx[1:3], self.rx[3:1027], struct.unpack_from('>H', self.rx, 1027)[0]
            self.rx = self.rx[1029:]
            n = (len(self.image) // 1024 + 1) & 0xFF
            if blk[0] ^ blk[1] == 0xFF and crc16(data, 0) == crc and blk[0] in (n, (n - 1) & 0xFF):
                if blk[0] == n:
                    self.image += data
                put(ACK)
            else:
                put(NAK)
        if not self.image and now > self.boot_t:    # 'C' asks for a CRC transfer, once a second until the first block
            if self.polls:
                put(b'C')
                self.polls, self.boot_t = self.polls - 1, now + 1
            else:
                print('boot loader: no image, application started', flush=True)
                self.boot = None

    def version(self):
        m = re.search(rb'\d{3}-\d{4}-[A-Z]\d\d', self.image)
        return m and m.group().decode()

    def flash(self, put):               # the image is kept in the file --fw-image names; a version in it is reported from now on
        try:
            with open(self.a.fw_image, 'wb') as f:
                f.write(self.image)
        except OSError as e:
            put(b'\r\nFlash write failed\r\n')
            print('boot loader: %s' % e, flush=True)
            return
        self.fw = self.version() or self.fw
        put(b'\r\nFlash Complete, %d bytes written\r\n' % len(self.image))
        print('boot loader: %s image written to %s' % (self.target, self.a.fw_image), flush=True)


DIG, HEX = '0123456789', '0123456789ABCDEF'
ASCII = [['G', 'DEFSB'], ['F', 'S', HEX], ['h'], ['e'], list('SC ') + [DIG] * 12, list('SDE ') + [DIG] * 3, list('SI ') + [DIG] * 5]


def fits(txt, tpl):     # None: no command starts so; False: a command may still follow; True: a whole command
    if len(txt) > len(tpl) or any(c not in cls for c, cls in zip(txt, tpl)):
        return None
    return len(txt) == len(tpl)


def set_speed(fd, baud):    # after the CHANGE_BAUD ack has drained at the old rate (a pty carries no rate)
    b = getattr(termios, 'B%d' % baud, None)
    if b:
        attr = termios.tcgetattr(fd)
        attr[4] = attr[5] = b
        termios.tcsetattr(fd, termios.TCSADRAIN, attr)


def main():
    ap = argparse.ArgumentParser(description=__doc__)
    ap.add_argument('link', nargs='?', default='./COM1', help='pty link the program opens (default ./COM1)')
    ap.add_argument('--fw', default='820-0246-A12', help='firmware version string the unit reports')
    ap.add_argument('--log', help='flash log image served as pages of --page-size bytes')
    ap.add_argument('--page-size', type=int, default=1056, help='flash page size (Form1.FlashPageSize default)')
    ap.add_argument('--page-version', type=int, default=2, help='flash page version (tblNCorderFlashVersion.flash_version): '
                    '2 echoes the page number before the page, 1 sends the page alone')
    ap.add_argument('--page-minutes', type=int, default=10, help='minutes of log each page covers')
    ap.add_argument('--loco', type=int, default=1234)
    ap.add_argument('--wheel', type=int, default=400, help='wheel diameter in tenths of an inch')
    ap.add_argument('--customer', default='CUSTOMER')
    ap.add_argument('--fw-image', default='fw-image.bin', help='file where the boot loader keeps the image it wrote to flash')
    a = ap.parse_args()
    unit = Unit(a)
    priv = os.path.join(tempfile.mkdtemp(prefix='device-'), 'pty')
    sc = subprocess.Popen(['socat', 'pty,raw,echo=0,link=' + a.link, 'pty,raw,echo=0,link=' + priv])
    signal.signal(signal.SIGTERM, lambda *_: sys.exit(0))
    signal.signal(signal.SIGINT, lambda *_: sys.exit(0))
    try:
        while not os.path.exists(priv):
            if sc.poll() is not None:
                sys.exit('socat ended')
            time.sleep(0.05)
        serve(unit, os.open(priv, os.O_RDWR | os.O_NOCTTY), sc)
    finally:
        sc.terminate()      # socat removes both links
        sc.wait()
        shutil.rmtree(os.path.dirname(priv), ignore_errors=True)


def serve(unit, fd, sc):
    table, buf, txt, last = unit.handlers(), b'', '', time.time()
    print('device %s on %s' % (unit.fw, unit.a.link), flush=True)
    while sc.poll() is None:
        if select.select([fd], [], [], 0.2)[0]:
            buf += os.read(fd, 4096)
            last = time.time()
        elif buf and time.time() - last > 1:
            buf = b''           # a frame that never completed
        if unit.boot:
            buf = unit.boot_step(fd, buf) or b''    # the boot loader has the line until the application runs again
        unit.redraw(fd)
        while buf:
            if buf[0] == 0x10:
                if len(buf) < 4:
                    break
                n = struct.unpack_from('>H', buf, 2)[0]
                if buf[1] != 0x02 or not 8 <= n <= 4096:
                    buf = buf[1:]
                    continue
                if len(buf) < n:
                    break
                req, buf = buf[:n], buf[n:]
                if crc16(req[:-2]) != struct.unpack_from('>H', req, n - 2)[0]:
                    print('crc error %s' % req.hex(), flush=True)
                    continue
                mid = struct.unpack_from('>H', req, 4)[0]
                h = table.get(mid)
                try:
                    data = h(req[6:-2]) if h else None
                    reply = frame(mid, data) if data is not None else b'' if h else frame(FAILURE, bytes([EXC_UNKNOWN_REQUEST, 0]))
                except (ValueError, IndexError, struct.error) as e:
                    reply = frame(FAILURE, bytes([EXC_BAD_DATA, 0]))
                    print('%04X bad data: %s' % (mid, e), flush=True)
                print('%04X %s' % (mid, 'ok' if h else 'unknown'), flush=True)
                os.write(fd, reply)
                if mid == 0xBEEE:
                    set_speed(fd, unit.baud)
            else:
                txt, buf = txt + chr(buf[0]), buf[1:]
                while txt and not any(fits(txt, t) is not None for t in ASCII):
                    txt = txt[1:]
                if any(fits(txt, t) for t in ASCII):
                    print('ascii %s' % txt, flush=True)
                    if txt[0] == 'S':
                        time.sleep(0.5)     # a set command is answered once stored, after the program's last 100 ms send gap
                    os.write(fd, unit.text(txt))
                    txt = ''


if __name__ == '__main__':
    main()
