#!/usr/bin/env python3
# Stands for Excel's "Save As Excel 97-2003 workbook" of an empty book: writes the plainest .xls that
# HSDLUtil's ExcelFile.PreProcessFile reads (OLE2 compound file, 512-byte sectors, one "Workbook" stream
# of 4096 bytes holding BIFF8 records: globals BOF, DATEMODE, BOUNDSHEET per sheet, empty SST, EXTSST,
# EOF; then per sheet BOF, DIMENSIONS, EOF). Usage: make_template_xls.py OUT.xls [SHEET ...]
import struct, sys

def rec(rid, data=b''):
    return struct.pack('<HH', rid, len(data)) + data

def bof(dt):
    return rec(0x0809, struct.pack('<HHHHII', 0x0600, dt, 0x0DBB, 0x07CC, 0, 0x06))

def workbook(sheets):
    names = [bytes([len(s), 0]) + s.encode('latin-1') for s in sheets]
    head = bof(0x0005) + rec(0x22, struct.pack('<H', 0))
    bound_len = sum(4 + 6 + len(n) for n in names)
    tail = rec(0xFC, struct.pack('<II', 0, 0)) + rec(0xFF, struct.pack('<H', 8)) + rec(0x0A)
    pos = len(head) + bound_len + len(tail)
    bounds, subs = b'', b''
    for n in names:
        bounds += rec(0x85, struct.pack('<IH', pos + len(subs), 0) + n)
        subs += bof(0x0010) + rec(0x0200, bytes(14)) + rec(0x0A)
    data = head + bounds + tail + subs
    return data + bytes(4096 - len(data))

def compound(stream):
    nsect = len(stream) // 512                      # stream sectors 0..n-1, directory n, FAT n+1
    hdr = b'\xD0\xCF\x11\xE0\xA1\xB1\x1A\xE1' + bytes(16)
    hdr += struct.pack('<HHHHH', 0x3E, 3, 0xFFFE, 9, 6) + bytes(10)
    hdr += struct.pack('<iiiiiiiii', 1, nsect, 0, 4096, -2, 0, -2, 0, nsect + 1)
    hdr += struct.pack('<i', -1) * 108
    def entry(name, typ, child, start, size):
        n = name.encode('utf-16-le') + b'\0\0'
        return (n + bytes(64 - len(n)) + struct.pack('<HBBiii', len(n), typ, 1, -1, -1, child)
                + bytes(36) + struct.pack('<iII', start, size, 0))
    empty = bytes(64) + struct.pack('<HBBiii', 0, 0, 0, -1, -1, -1) + bytes(36) + struct.pack('<iII', 0, 0, 0)
    dirs = entry('Root Entry', 5, 1, -2, 0) + entry('Workbook', 2, -1, 0, len(stream)) + empty * 2
    fat = [i + 1 for i in range(nsect - 1)] + [-2, -2, -3]
    fat += [-1] * (128 - len(fat))
    return hdr + stream + dirs + struct.pack('<128i', *fat)

if __name__ == '__main__':
    with open(sys.argv[1], 'wb') as f:
        f.write(compound(workbook(sys.argv[2:] or ['Sheet1'])))
