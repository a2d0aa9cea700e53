#!/usr/bin/env python3
"""Writes the plainest working .resx of every form, page and control of 004 that loads its layout with
ComponentResourceManager, from its Designer code: every control that InitializeComponent passes to ApplyResources is
placed in rows inside its parent (a label beside the field of the same name, wide controls on their own row, the
buttons no field claims in the last row; controls the code shows in turn share one place), sized by its kind and
labelled from its name; a dialog taller than the screen scrolls; a grid column that the grid's CellButtonClick handler
serves gets the "..." button; the values the Designer code reads with GetObject get a working value (an empty selection
list, blank images). Writes FormResources.props with each .resx's manifest name.
usage: make_form_resx.py [CLASS ...]   (no class: all of them)"""
import re, sys, os, base64, struct, zlib, glob
here = os.path.dirname(os.path.abspath(__file__))
part = os.path.normpath(os.path.join(here, '..'))
src = os.path.join(part, 'src')
notbuilt = set(os.path.normpath(os.path.join(part, p.replace('\\', '/'))) for p in
               re.findall(r'Compile Remove="([^"]+)"', open(os.path.join(part, 'NotBuilt.props')).read()))
files = [f for f in glob.glob(os.path.join(src, '**', '*.cs'), recursive=True) if os.path.normpath(f) not in notbuilt]
text = {f: open(f, encoding='utf-8', errors='replace').read() for f in files}
props_path = os.path.join(part, 'FormResources.props')
known = dict((m[1], m[0]) for m in re.findall(r'Update="([^"]+)" LogicalName="([^"]+)\.resources"',
                                              open(props_path).read() if os.path.exists(props_path) else ''))

def body(code):
    """InitializeComponent's statements."""
    m = re.search(r'void\s+InitializeComponent\s*\(\s*\)\s*\{', code)
    if not m: return ''
    depth, i = 1, m.end()
    while depth and i < len(code):
        depth += {'{': 1, '}': -1}.get(code[i], 0); i += 1
    return code[m.end():i]

whole = {}     # class name -> all its pieces
consts = dict(re.findall(r'const\s+int\s+(\w+)\s*=\s*(\d+)\s*;', '\n'.join(text.values())))
classes = {}   # class name -> (namespace, Designer code, base class, file of InitializeComponent)
for f, code in text.items():
    m = re.search(r'ComponentResourceManager\(\s*typeof\(\s*([\w.]+)\s*\)\s*\)', code)
    if not m: continue
    name = m.group(1).split('.')[-1]
    ns = re.search(r'namespace\s+([\w.]+)', code).group(1)
    pieces = [c for c in text.values() if re.search(r'\bclass\s+%s\b' % name, c) and
              re.search(r'namespace\s+%s\s*[{\n]' % re.escape(ns), c)]
    base = (re.findall(r'class\s+%s\s*:\s*([\w.]+)' % name, '\n'.join(pieces)) or [''])[0].split('.')[-1]
    classes[name] = (ns, body(code), base, f)
    whole[name] = '\n'.join(pieces)

def png():
    w = h = 16
    raw = b''.join(b'\x00' + b''.join(b'\x80\x80\x80\xff' if x in (0, w - 1) or y in (0, h - 1) else b'\xe0\xe0\xe0\xff' for x in range(w)) for y in range(h))
    def chunk(t, d): return struct.pack('>I', len(d)) + t + d + struct.pack('>I', zlib.crc32(t + d) & 0xffffffff)
    return base64.b64encode(b'\x89PNG\r\n\x1a\n' + chunk(b'IHDR', struct.pack('>IIBBBBB', w, h, 8, 6, 0, 0, 0)) + chunk(b'IDAT', zlib.compress(raw)) + chunk(b'IEND', b'')).decode()

PREFIX = ['contextMenu', 'statusBar', 'menu', 'btn', 'lbl', 'chk', 'rdo', 'txt', 'grp', 'cmb', 'tabPage', 'tab', 'grd',
          'ctrl', 'edt', 'num', 'pnl', 'lst', 'lvw', 'pic', 'col', 'dtp', 'prg', 'tool']
def stem(name):
    n = re.sub(r'ToolStripMenuItem$|Menu$', '', name)
    for p in PREFIX:
        if n.startswith(p) and len(n) > len(p) and (n[len(p)].isupper() or n[len(p)].isdigit()): return n[len(p):]
    return n
def words(name):
    if re.match(r'btnOk$|btnOK$', name): return 'OK'
    w = re.findall(r'[A-Z]+(?![a-z])|[A-Z]?[a-z]+|[0-9]+', stem(name))
    t = ' '.join(x if x.isupper() and len(x) > 1 else x.lower() for x in w)
    return t[:1].upper() + t[1:]

def kind(t):
    t = t.split('.')[-1]
    for k, keys in (('strip', ('MenuStrip', 'StatusStrip', 'ToolStrip')), ('tsc', ('ToolStripContainer',)), ('tsitem', ('ToolStrip',)),
                    ('column', ('ColumnHeader', 'Column')), ('radio', ('RadioButton',)), ('check', ('CheckBox',)),
                    ('button', ('Button',)), ('label', ('Label',)), ('combo', ('ComboBox', 'DateTimePicker')),
                    ('num', ('NumericUpDown',)), ('big', ('FlexGrid', 'DataGridView', 'ListView', 'TreeView', 'ListBox',
                    'RichTextBox', 'WebBrowser')), ('text', ('TextBox',)), ('tab', ('TabControl',)), ('page', ('TabPage',)),
                    ('split', ('SplitContainer',)), ('group', ('GroupBox',)),
                    ('layout', ('FlowLayoutPanel', 'TableLayoutPanel')), ('panel', ('Panel',)), ('pic', ('PictureBox',)),
                    ('progress', ('ProgressBar',))):
        if any(t.endswith(x) if k != 'tsitem' else t.startswith(x) for x in keys): return k
    if t in classes or t.endswith('Control'): return 'user'
    return 'text'

MAXH = 900
S = 'System.Drawing.Size, System.Drawing'; P = 'System.Drawing.Point, System.Drawing'
D = 'System.Windows.Forms.DockStyle, System.Windows.Forms'; B = 'System.Boolean, mscorlib'
sizes = {}

def layout(name, width=640):
    """Returns the resx entries of a class and its content size."""
    ns, code, base, f = classes[name]
    # a type name may be split over lines after a dot
    types = dict((n, re.sub(r'\s', '', t)) for n, t in re.findall(r'(?:this\.)?(\w+)\s*=\s*new\s+(?:global::)?(\w+(?:\s*\.\s*\w+)*)\s*\(', code))
    applied = re.findall(r'ApplyResources\(\s*(?:this\.)?([\w.]+)\s*,\s*"([^"]+)"\s*\)', code)
    keyof = dict((c, k) for c, k in applied)
    direct = set(re.findall(r'(?:this\.)?(\w+)\.(Location|Size|Dock|Text|ClientSize|HeaderText)\s*=', code))
    children, order = {}, {}
    for i, n in enumerate(re.findall(r'(?:this\.)?(\w+)\s*=\s*new\s', code)): order.setdefault(n, i)
    sub = r'(?:\.(Panel1|Panel2|ContentPanel|TopToolStripPanel|BottomToolStripPanel|LeftToolStripPanel|RightToolStripPanel))?'
    for owner, panel, child in re.findall(r'(?:(?:this\.)?(\w+)' + sub + r'\.)?Controls\.Add\(\s*(?:this\.)?(\w+)', code):
        children.setdefault((owner or 'this', panel or None), []).append(child)
    for owner, panel, lst in re.findall(r'(?:(?:this\.)?(\w+)' + sub + r'\.)?Controls\.AddRange\(new [\w.]+\[\]\s*\{([^}]*)\}', code):
        children.setdefault((owner or 'this', panel or None), []).extend(re.findall(r'(?:this\.)?(\w+)', lst))
    top = set()
    for lst in re.findall(r'menuStrip\w*\.Items\.AddRange\(new[^{]*\{([^}]*)\}', code): top |= set(re.findall(r'(?:this\.)?(\w+)', lst))
    data, frame = [], []
    # controls that the code shows one at a time (a run of X.Visible = ... statements setting both values)
    alt = {}
    for run in re.findall(r'(?:(?:this\.)?\w+\.Visible\s*=\s*(?:true|false)\s*;\s*){2,}', whole[name]):
        if 'true' in run and 'false' in run:
            for n in re.findall(r'(\w+)\.Visible', run): alt.setdefault(n, set()).update(re.findall(r'(\w+)\.Visible', run))
    def put(c, prop, v, t=None):
        if c in keyof and (c, prop) not in direct: data.append((keyof[c] + '.' + prop, v, t))
    def size_of(c, w):
        k = kind(types.get(c, ''))
        txt = words(c)
        if k == 'label': return (len(txt) * 7 + 8, 17)
        if k in ('check', 'radio'): return (len(txt) * 7 + 28, 21)
        if k == 'button': return (max(80, len(txt) * 7 + 20), 25)
        if k == 'combo': return (160, 21)
        if k == 'num': return (90, 20)
        if k == 'pic': return (32, 32)
        if k == 'progress': return (w, 23)
        if k == 'big': return (w, 180)
        if k == 'user':
            t = types[c].split('.')[-1]
            return (w, sizes[t][1] if t in sizes else 300)
        if k in ('group', 'panel', 'layout', 'tab', 'page', 'split'):
            return (w, place(c, None, w, k))
        return (160, 20)
    def place(owner, panel, w, k):
        """Places the owner's children in rows; returns the owner's height."""
        kids = [c for c in children.get((owner, panel), []) if c in keyof or c in types]
        if k == 'tab':
            # pages taller than a screen scroll inside the tab
            h = max([place(p, None, w - 8, 'page') for p in kids] or [100])
            return min(max(h, 300), 480) + 26
        if k == 'layout': return 60
        kids.sort(key=lambda c: order.get(c, 1e9))
        for c in [c for c in kids if kind(types.get(c, '')) in ('split', 'tsc')]:
            # the main window's containers fill it: tool strip container > split container > tree | page area
            put(c, 'Dock', 'Fill', D); kids.remove(c); frame.append(c)
            if kind(types[c]) == 'split':
                put(c, 'Size', '900, 640', S); put(c, 'SplitterDistance', '220', 'System.Int32, mscorlib')
                for pn in ('Panel1', 'Panel2'): place(c, pn, w, 'panel1')
            else: place(c, 'ContentPanel', w, 'content'); place(c, 'TopToolStripPanel', w, 'strip')
        single = len(kids) == 1 and kind(types.get(kids[0], '')) in ('big', 'user', 'tab') and k in ('page', 'panel1', 'content')
        # a page scrolls its controls; a page's own control keeps its size and the page scrolls it (a control scrolling
        # itself jumps under Mono, which scrolls to a focused field by its place in its group box)
        if k == 'page': put(owner, 'AutoScroll', 'True', B)
        if single and k == 'page' and kind(types.get(kids[0], '')) == 'user': return size_of(kids[0], w)[1] + 8
        if single:
            c = kids[0]; put(c, 'Dock', 'Fill', D)
            if kind(types.get(c, '')) == 'user': put(c, 'AutoScroll', 'True', B)
            return size_of(c, w)[1] + 8
        if k == 'strip':
            for c in kids: put(c, 'Location', '3, 0', P)
            return 25
        labels = [c for c in kids if kind(types.get(c, '')) == 'label']
        # a label of the same name first, then one whose name begins the control's or the other way round; a box that
        # no label names goes beside the label whose name starts with most of the same words
        def lead(a, b): return len(os.path.commonprefix([words(a).lower().split(), words(b).lower().split()]))
        def box(c): return kind(types.get(c, '')) in ('text', 'combo', 'num')
        # a label named after a field with "Unit" added stands after that field, where a label of the field's name leads it
        unit = dict((c, l) for l in labels for c in kids if box(c) and
                    stem(l).lower() == stem(c).lower() + 'unit' and any(stem(x).lower() == stem(c).lower() for x in labels))
        labels = [l for l in labels if l not in unit.values()]
        partner = {}
        for step in range(3):
            for c in kids:
                if c in labels or c in partner or kind(types.get(c, '')) in ('strip', 'column', 'tsitem'): continue
                s = stem(c).lower()
                if step == 2:
                    l = max(labels, key=lambda l: lead(l, c)) if labels and box(c) else None
                    if l and lead(l, c): partner[c] = l
                    continue
                for l in labels:
                    sl = stem(l).lower()
                    if l not in partner.values() and (sl == s or step and len(s) >= 4 and len(sl) >= 4 and (sl.startswith(s) or s.startswith(sl))):
                        partner[c] = l; break
        rows, buttons, used, stacked = [], [], set(), set()
        for c in kids:
            if c in used or c in unit.values(): continue
            kc = kind(types.get(c, ''))
            if kc in ('strip', 'column', 'tsitem'): continue
            if kc == 'button' and c not in partner: buttons.append(c); used.add(c); continue
            if c in labels:
                row = [c] + [x for x in kids if partner.get(x) == c]
            elif c in partner:
                row = [partner[c]] + [x for x in kids if partner.get(x) == partner[c]]
            else:
                row = [c]
            row = [y for x in row if x not in used for y in [x] + ([unit[x]] if x in unit else [])]
            used |= set(row)
            # a control the code shows in turn with the ones of an earlier row takes their place
            shared = [r for r in rows if len(row) == 1 and all(x in alt.get(row[0], ()) for x in r)]
            if shared: shared[0].append(row[0]); stacked.add(id(shared[0]))
            else: rows.append(row)
        if buttons: rows.append(buttons)
        labelcol = max([size_of(r[0], w)[0] for r in rows if len(r) > 1 and r[0] in labels] or [0])
        y = 20 if k == 'group' else 8
        for r in rows:
            x, h = 8, 0
            if r is buttons and len(rows) > 1:
                x = max(8, w - 8 - sum(size_of(b, w)[0] + 6 for b in r))
            for i, c in enumerate(r):
                cw, ch = size_of(c, w - 16)
                if id(r) in stacked: x = 8
                if i == 1 and r[0] in labels: x = max(x, 8 + labelcol + 6)
                if x > 8 and x + cw > w - 8: y += h + 6; x, h = 8, 0
                kc = kind(types.get(c, ''))
                put(c, 'Location', '%d, %d' % (x, y + (3 if kc == 'label' else 0)), P)
                put(c, 'Size', '%d, %d' % (cw, ch), S)
                if kc in ('label', 'check', 'radio'): put(c, 'AutoSize', 'True', B)
                x += cw + 6; h = max(h, ch)
            y += h + 6
        return y + 4
    for c, key in applied:
        if c == 'this' or '.' in c: continue
        k = kind(types.get(c, ''))
        if k == 'tsitem':
            put(c, 'Text', ('&' if c in top else '') + words(c))
            if types.get(c, '').endswith('ToolStripButton'):
                put(c, 'ToolTipText', words(c)); put(c, 'Image', png(), 'System.Drawing.Bitmap, System.Drawing')
            elif types.get(c, '').endswith('StatusLabel'): data[-1] = (data[-1][0], '', None)
        elif k == 'column':
            put(c, 'HeaderText' if types[c].endswith('Column') else 'Text', words(c))
            put(c, 'Width', '100', 'System.Int32, mscorlib')
        elif k == 'label': put(c, 'Text', words(c))
        elif k in ('button', 'check', 'radio', 'group', 'page'): put(c, 'Text', words(c))
    form = base.endswith('Form') or base.endswith('FormBase')
    h = place('this', None, width, 'form')
    if base.endswith('Form') or base.endswith('FormBase') or base.endswith('Control') or base == 'UserControl':
        # a dialog taller than a 1024-pixel screen (title and task bar left) shows what fits and scrolls to the rest
        tall = form and not frame and h > MAXH
        data.insert(0, ('$this.ClientSize', '900, 640' if frame else '%d, %d' % (width + 20, MAXH) if tall else '%d, %d' % (width, max(h, 120)), S))
        if form:
            data.insert(1, ('$this.Text', words(re.sub(r'(Form|Control)$', '', name)), None))
            data.insert(2, ('$this.StartPosition', 'CenterScreen' if frame else 'CenterParent', 'System.Windows.Forms.FormStartPosition, System.Windows.Forms'))
            if tall: data.insert(3, ('$this.AutoScroll', 'True', B))
    for k in sorted(set(re.findall(r'GetObject\("([^"]+)"\)', code))):
        if k.endswith('.ImageStream'):
            # 14 blank images: as many as the largest image list (the tree's) has names
            data.append((k, open(os.path.join(here, 'blank-imagelist-14.b64')).read().strip(), 'BIN'))
        elif k.endswith('.SelectedCols') or k.endswith('.SelectedRows'):
            data.append((k, open(os.path.join(here, 'empty-list-int.b64')).read().strip(), 'BIN'))
    for g, t in types.items():
        if kind(t) == 'big' and t.endswith('FlexGrid') and g in keyof and (g, 'ColumnInfo') not in direct:
            # as many columns as the class's code addresses (cells, columns, ranges; literal or named constants)
            g_ = re.escape(g); n = r'(\w+)\s*'
            idx = re.findall(g_ + r'\s*\[[^\[\],]+,\s*' + n + r'\]', whole[name]) + re.findall(g_ + r'\.Cols\s*\[\s*' + n + r'\]', whole[name])
            idx += [x for a in re.findall(g_ + r'\.GetCellRange\(\s*\w+\s*,\s*' + n + r',\s*\w+\s*,\s*' + n + r'\)', whole[name]) for x in a]
            idx += re.findall(g_ + r'\.(?:SetData|GetData|SetValue|GetValue|SetCellEnabled|GetCellEnabled|SetCellCheck|GetCellCheck|SetCellStyle|GetCellStyle|SetCellImage)\(\s*[^,()]+,\s*' + n + r'[,)]', whole[name])
            idx += re.findall(g_ + r'\.Rows\s*\[[^\[\]]+\]\s*\[\s*' + n + r'\]', whole[name])
            cols = [int(x) if x.isdigit() else int(consts[x]) for x in idx if x.isdigit() or x in consts]
            # the columns whose "..." cell button the grid's CellButtonClick handler serves (e.Col == n, or a case of
            # the enum that e.Col is cast to)
            buttons = set()
            for hn in re.findall(g_ + r'\.CellButtonClick\s*\+=\s*new\s+[\w.]+\(\s*(?:this\.)?(\w+)\s*\)', whole[name]):
                hm = re.search(r'void\s+%s\s*\([^)]*RowColEventArgs\s+(\w+)\s*\)\s*\{' % hn, whole[name])
                depth, j = 1, hm.end()
                while depth: depth += {'{': 1, '}': -1}.get(whole[name][j], 0); j += 1
                hb, ea = whole[name][hm.end():j], re.escape(hm.group(1))
                names = [ea + r'\.Col'] + re.findall(r'(\w+)\s*=\s*' + ea + r'\.Col\b', hb)
                buttons |= set(int(x) for x in re.findall(r'\b(?:%s)\s*==\s*(\d+)' % '|'.join(names), hb))
                for et in re.findall(r'\(\s*(\w+)\s*\)\s*' + ea + r'\.Col\b', hb):
                    members, v = {}, -1
                    for mk, mv in re.findall(r'(\w+)\s*(?:=\s*(\d+)\s*)?,?', re.search(r'enum\s+%s\s*\{([^}]*)\}' % et, whole[name]).group(1)):
                        v = int(mv) if mv else v + 1; members[mk] = v
                    buttons |= set(members[x] for x in re.findall(r'case\s+%s\.(\w+)\s*:' % et, hb))
            # the columns the code reads or writes as bool hold bool values (C1 shows them as check boxes)
            bools = set(int(x) for x in re.findall(r'\(bool\)\s*(?:this\.)?' + g_ + r'\s*\[[^\[\],]+,\s*(\d+)\s*\]', whole[name]) +
                        re.findall(g_ + r'\s*\[[^\[\],]+,\s*(\d+)\s*\]\s*=\s*(?:true|false)\b', whole[name]))
            if cols:
                cols += buttons
                put(g, 'ColumnInfo', '%d,0,0,0,0,85,Columns:' % (max(cols) + 1) + ''.join('%d{Width:90;%s%s}\t' % (i, 'DataType:System.Boolean;' if i in bools else '', 'ComboList:"...";' if i in buttons else '') for i in range(max(cols) + 1)))
            elif buttons:
                # columns the code counts by no number: C1's own 10 columns (1 fixed), the button columns only named
                put(g, 'ColumnInfo', '10,1,0,0,0,85,Columns:' + ''.join('%d{ComboList:"...";}\t' % i for i in sorted(buttons)))
    sizes[name] = (width, h)
    return data

def write(name, data):
    ns, code, base, f = classes[name]
    logical = ns + '.' + name
    rel = known.get(logical) or os.path.relpath(os.path.splitext(re.sub(r'\.Designer\.cs$', '.cs', f))[0] + '.resx', part).replace('/', '\\')
    known[logical] = rel
    out = ['<?xml version="1.0" encoding="utf-8"?>', '<root>',
           '  <resheader name="resmimetype"><value>text/microsoft-resx</value></resheader>',
           '  <resheader name="version"><value>2.0</value></resheader>',
           '  <resheader name="reader"><value>System.Resources.ResXResourceReader, System.Windows.Forms, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089</value></resheader>',
           '  <resheader name="writer"><value>System.Resources.ResXResourceWriter, System.Windows.Forms, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089</value></resheader>']
    path = os.path.join(part, rel.replace('\\', '/'))
    # entries written by hand carry <comment>kept</comment>: they stay, in place of the generated ones
    kept = re.findall(r'  <data name="([^"]+)"[^>]*>.*?<comment>kept</comment></data>', open(path, encoding='utf-8').read()) if os.path.exists(path) else []
    keptlines = re.findall(r'  <data name="[^"]+"[^>]*>.*?<comment>kept</comment></data>', open(path, encoding='utf-8').read()) if kept else []
    for k, v, t in data:
        if k in kept: continue
        if t == 'BIN':
            out.append('  <data name="%s" mimetype="application/x-microsoft.net.object.binary.base64"><value>%s</value></data>' % (k, v))
        elif t and t.startswith('System.Drawing.Bitmap'):
            out.append('  <data name="%s" type="%s" mimetype="application/x-microsoft.net.object.bytearray.base64"><value>%s</value></data>' % (k, t, v))
        elif t:
            out.append('  <data name="%s" type="%s"><value>%s</value></data>' % (k, t, v))
        else:
            out.append('  <data name="%s" xml:space="preserve"><value>%s</value></data>' % (k, v.replace('&', '&amp;')))
    out += keptlines + ['</root>']
    open(path, 'w', encoding='utf-8').write('\n'.join(out) + '\n')

# inner user controls first, so that their parents know their heights
todo = sys.argv[1:] or sorted(classes, key=lambda n: (not classes[n][2].endswith('Control') or n.endswith('SummaryControl'), n))
for _ in range(2):
    results = {n: layout(n) for n in todo}
for n, d in results.items(): write(n, d)
out = ['<Project>', '  <!-- Layouts of the forms and pages (tools/make_form_resx.py), with the names their ResourceManagers read. -->', '  <ItemGroup>']
for logical, rel in sorted(known.items(), key=lambda x: x[1]):
    out.append('    <EmbeddedResource Update="%s" LogicalName="%s.resources" />' % (rel, logical))
out += ['  </ItemGroup>', '</Project>']
open(props_path, 'w').write('\n'.join(out) + '\n')
print(len(results), 'resx written')
