#!/usr/bin/env python3
"""Writes the plainest working .resx for a form/control from its Designer code:
every control that InitializeComponent passes to ApplyResources gets the properties it needs to show
(texts made from the control names, docking/layout by control type, blank placeholder images).
usage: make_form_resx.py DESIGNER.cs [more pieces.cs] -o OUT.resx [--title TEXT] [--size W,H]"""
import re, sys, os, base64, struct, zlib, argparse
ap = argparse.ArgumentParser()
ap.add_argument('pieces', nargs='+'); ap.add_argument('-o', required=True)
ap.add_argument('--title', default=None); ap.add_argument('--size', default='800, 600')
a = ap.parse_args()
code = '\n'.join(open(p, encoding='utf-8', errors='replace').read() for p in a.pieces)
types = dict(re.findall(r'this\.([A-Za-z_0-9]+)\s*=\s*new\s+([A-Za-z_0-9.]+)\s*\(', code))
applied = re.findall(r'ApplyResources\(\s*this(?:\.([A-Za-z_0-9.]+))?\s*,\s*"([^"]+)"\s*\)', code)
objects = dict(re.findall(r'GetObject\("([^"]+)"\)', code) and [(k, k) for k in re.findall(r'GetObject\("([^"]+)"\)', code)])
top = set()
for owner in re.findall(r'this\.(menuStrip[A-Za-z0-9_]*)\.Items\.AddRange\(new[^{]*\{([^}]*)\}', code):
    top |= set(re.findall(r'this\.([A-Za-z_0-9]+)', owner[1]))
def png():
    w = h = 16
    raw = b''.join(b'\x00' + b''.join(b'\x80\x80\x80\xff' if x in (0, w - 1) or y in (0, h - 1) else b'\xe0\xe0\xe0\xff' for x in range(w)) for y in range(h))
    def chunk(t, d): return struct.pack('>I', len(d)) + t + d + struct.pack('>I', zlib.crc32(t + d) & 0xffffffff)
    return base64.b64encode(b'\x89PNG\r\n\x1a\n' + chunk(b'IHDR', struct.pack('>IIBBBBB', w, h, 8, 6, 0, 0, 0)) + chunk(b'IDAT', zlib.compress(raw)) + chunk(b'IEND', b'')).decode()
PREFIX = ['contextMenu', 'statusBar', 'menu', 'btn', 'lbl', 'chk', 'rdo', 'txt', 'grp', 'cmb', 'tab', 'grd', 'ctrl', 'edt', 'num']
def words(name):
    n = re.sub(r'ToolStripMenuItem$|Menu$', '', name)
    for p in PREFIX:
        if n.startswith(p) and len(n) > len(p) and n[len(p)].isupper(): n = n[len(p):]; break
    w = re.findall(r'[A-Z]+(?![a-z])|[A-Z]?[a-z]+|[0-9]+', n)
    t = ' '.join(x if x.isupper() and len(x) > 1 else x.lower() for x in w)
    return t[:1].upper() + t[1:]
S = 'System.Drawing.Size, System.Drawing'; P = 'System.Drawing.Point, System.Drawing'
D = 'System.Windows.Forms.DockStyle, System.Windows.Forms'
data = []
def put(k, v, t=None): data.append((k, v, t))
for ctl, key in applied:
    t = types.get(ctl.split('.')[0], '') if ctl else 'this'
    t = t.split('.')[-1]
    if key == '$this':
        put('$this.ClientSize', a.size, S)
        put('$this.Text', a.title if a.title is not None else words(os.path.basename(a.o).split('.')[0]))
        put('$this.StartPosition', 'CenterScreen', 'System.Windows.Forms.FormStartPosition, System.Windows.Forms')
    elif '.' in key: continue
    elif t in ('ToolStripContainer', 'SplitContainer', 'TreeView', 'TabControl'):
        put(key + '.Dock', 'Fill', D)
        if t == 'SplitContainer':
            # size it first so that the splitter position fits (the panel 1 keeps its width when docked)
            put(key + '.Size', a.size, S); put(key + '.SplitterDistance', '220', 'System.Int32, mscorlib')
    elif t == 'ToolStripMenuItem':
        put(key + '.Text', ('&' if key in top else '') + words(key))
    elif t == 'ToolStripButton':
        put(key + '.Text', words(key)); put(key + '.ToolTipText', words(key))
        put(key + '.Image', png(), 'System.Drawing.Bitmap, System.Drawing')
    elif t in ('ToolStrip',):
        put(key + '.Location', '3, 0', P)
    elif t in ('ToolStripStatusLabel', 'Label'):
        put(key + '.Text', '')
        if t == 'Label': put(key + '.AutoSize', 'True', 'System.Boolean, mscorlib')
for k in objects:
    if k.endswith('.ImageStream'):
        n = len(re.findall(r'this\.%s\.Images\.SetKeyName' % re.escape(k[:-len('.ImageStream')]), code))
        put(k, open(os.path.join(os.path.dirname(__file__), 'blank-imagelist-%d.b64' % n)).read().strip(), 'BIN')
out = ['<?xml version="1.0" encoding="utf-8"?>', '<root>',
       '  <resheader name="resmimetype"><value>text/microsoft-resx</value></resheader>',
       '  <resheader name="version"><value>2.0</value></resheader>',
       '  <resheader name="reader"><value>System.Resources.ResXResourceReader, System.Windows.Forms, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089</value></resheader>',
       '  <resheader name="writer"><value>System.Resources.ResXResourceWriter, System.Windows.Forms, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089</value></resheader>']
for k, v, t in data:
    if t == 'BIN':
        out.append('  <data name="%s" mimetype="application/x-microsoft.net.object.binary.base64"><value>%s</value></data>' % (k, v))
    elif t and t.startswith('System.Drawing.Bitmap'):
        out.append('  <data name="%s" type="%s" mimetype="application/x-microsoft.net.object.bytearray.base64"><value>%s</value></data>' % (k, t, v))
    elif t:
        out.append('  <data name="%s" type="%s"><value>%s</value></data>' % (k, t, v))
    else:
        out.append('  <data name="%s" xml:space="preserve"><value>%s</value></data>' % (k, v.replace('&', '&amp;')))
out.append('</root>')
open(a.o, 'w', encoding='utf-8').write('\n'.join(out) + '\n')
print(a.o, len(data), 'entries')
