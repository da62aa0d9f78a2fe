#!/usr/bin/env python3
"""Writes the blank placeholder art of ELTEDEX (the original images are not in the repository):
one solid, non-transparent PNG per bitmap, sized like the control that shows it, the icons, and
the .resx files that name them. Run from the repository root: python3 ELTEDEX/Resources/placeholders.py"""
import os, re, struct, zlib

HERE = os.path.dirname(os.path.abspath(__file__))
DESIGNER = os.path.join(HERE, '../Properties/Resources.Designer.cs')

# Sizes of the controls that show each bitmap (from the forms' InitializeComponent).
SIZES = {
    'AddCommand': (20, 20), 'DelCommand': (20, 20), 'MoreBtn': (20, 20),
    'ApplyBtn': (83, 29), 'CancelBtn': (83, 29), 'SureBtn': (83, 29), 'RestoreBtn': (150, 31),
    'back': (23, 19), 'go': (23, 19), 'CloseDown': (19, 16), 'CloseHover': (19, 16), 'CloseNormal': (19, 16),
    'MinDown': (19, 16), 'MinHover': (19, 16), 'MinNormal': (19, 16), 'closeNormal2': (18, 20), 'closePoint': (18, 20),
    'CofigIconBack': (34, 34), 'ConfigBtn': (34, 34), 'NewConfig': (35, 34),
    'CommandBtn': (36, 182), 'HelpBtn': (36, 173), 'SetupBtn': (36, 173),
    'CommandEditForm': (250, 396), 'CommandtabBack': (765, 516), 'HelptabBack': (765, 516), 'SetuptabBack': (765, 516),
    'ConfigFormBtn': (101, 24), 'ConfigFormClose': (11, 12),
    'DoubleClick': (237, 256), 'DownBtn': (13, 7), 'UpBtn': (13, 7),
    'FourBtn': (220, 27), 'LeftBtn': (220, 27), 'MidBtn': (220, 27), 'OneBtn': (220, 27), 'RightBtn': (220, 27),
    'OtherOneBtn': (220, 27), 'OtherTwoBtn': (220, 27), 'ThreeBtn': (220, 27), 'TwoBtn': (220, 27),
    'gif': (70, 70), 'LED': (70, 70),
    'HelpHome': (22, 27), 'HomeSearch': (22, 27), 'HelpIcon': (26, 27), 'HelpLine': (14, 269),
    'HookForm': (516, 363), 'LEDForm': (303, 476), 'LeftLight': (78, 78), 'RightLight': (78, 78),
    'lineback': (50, 20), 'LittleBtn': (60, 20), 'LoadConfig': (21, 20), 'PutConfig': (21, 20),
    'LookMessage': (40, 20), 'MessageMain': (610, 310), 'Msg': (300, 150), 'MsgOk': (58, 21), 'MsgCancel': (58, 21),
    'qqmessagebox': (49, 48), 'NoFindUSB': (873, 691), 'MainImg': (873, 691), 'main': (873, 691),
    'PrintConfig': (29, 12), 'searchText': (144, 30), 'Seven_Color': (18, 18),
    'btn': (102, 19), 'small': (32, 32), 'Hong': (16, 16),
    'DetailBtn': (120, 40), 'UpdataBtn': (120, 40), 'AddConfig': (120, 40), 'EditConfig': (120, 40),
    'PutinConfig': (120, 40), 'PutoutConfig': (120, 40), 'TextForm': (330, 330), 'SetOpenForm': (330, 330),
    'Update': (460, 291), 'UpdateNoraml': (135, 40), 'UpdateHover': (135, 40), 'Process': (37, 37),
}
LED = {'Red': (220, 40, 40), 'Yellow': (230, 210, 40), 'Green': (40, 190, 60), 'Cyan': (40, 200, 210),
       'Blue': (40, 80, 220), 'Purple': (150, 60, 200), 'White': (235, 235, 235), 'Seven': (200, 120, 200)}


def size_of(name):
    base = re.sub(r'(ing|ed|Hover|Normal|Down|Closing|Closed)?\d*$', '', name)
    for key in (name, base, re.sub(r'\d+$', '', name)):
        if key in SIZES:
            return SIZES[key]
    for key in sorted(SIZES, key=len, reverse=True):
        if name.startswith(key):
            return SIZES[key]
    for c in LED:
        if name.startswith(c) or name.startswith('gif' + c):
            return SIZES['LED']
    return (16, 16)


# The double-click test's three pictures differ, so that each double-click is seen.
CLICK_TEST = {'DoubleClick1': (60, 140, 80), 'DoubleClick2': (40, 90, 150), 'DoubleClick3': (150, 80, 40)}


def colour_of(name):
    if name in CLICK_TEST:
        return CLICK_TEST[name]
    for c, rgb in LED.items():
        if name.startswith(c) or name.startswith('gif' + c) or name.startswith(c + '_'):
            return rgb
    w, h = size_of(name)
    if w * h >= 200 * 200:
        return (38, 42, 50)                      # window and tab backgrounds
    if re.search(r'(ing|Hover)\d*$', name):
        return (96, 118, 150)                    # hovered
    if re.search(r'(ed|Down)\d*$', name):
        return (52, 62, 82)                      # pressed
    return (72, 86, 110)                         # normal


def png(w, h, rgb):
    # RGBA with full alpha: Mono's libgdiplus does not draw 24-bit RGB PNGs
    row = b'\x00' + bytes(rgb + (255,)) * w
    def chunk(t, d):
        return struct.pack('>I', len(d)) + t + d + struct.pack('>I', zlib.crc32(t + d) & 0xffffffff)
    return (b'\x89PNG\r\n\x1a\n' + chunk(b'IHDR', struct.pack('>IIBBBBB', w, h, 8, 6, 0, 0, 0))
            + chunk(b'IDAT', zlib.compress(row * h, 9)) + chunk(b'IEND', b''))


def ico(rgb, n=32):
    # one 32x32 32-bit BMP image: header, XOR pixels (bottom-up BGRA), AND mask
    bmp = struct.pack('<IiiHHIIiiII', 40, n, n * 2, 1, 32, 0, 0, 0, 0, 0, 0)
    bmp += bytes((rgb[2], rgb[1], rgb[0], 255)) * (n * n) + b'\x00' * (4 * n)
    return struct.pack('<HHH', 0, 1, 1) + struct.pack('<BBBBHHII', n, n, 0, 0, 1, 32, len(bmp), 22) + bmp


RESX_HEAD = '''<?xml version="1.0" encoding="utf-8"?>
<root>
  <resheader name="resmimetype"><value>text/microsoft-resx</value></resheader>
  <resheader name="version"><value>2.0</value></resheader>
  <resheader name="reader"><value>System.Resources.ResXResourceReader, System.Windows.Forms, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089</value></resheader>
  <resheader name="writer"><value>System.Resources.ResXResourceWriter, System.Windows.Forms, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089</value></resheader>
  <assembly alias="System.Windows.Forms" name="System.Windows.Forms, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089" />
'''
TYPES = {'png': 'System.Drawing.Bitmap, System.Drawing, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a',
         'ico': 'System.Drawing.Icon, System.Drawing, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a',
         'bin': 'System.Byte[], mscorlib, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089'}


def write(path, data):
    with open(path, 'wb') as f:
        f.write(data)


def resx(path, entries, extra=''):
    """entries: (resource name, file name relative to the resx, kind)"""
    out = RESX_HEAD
    for name, rel, kind in entries:
        out += ('  <data name="%s" type="System.Resources.ResXFileRef, System.Windows.Forms">\n'
                '    <value>%s;%s</value>\n  </data>\n') % (name, rel.replace('/', '\\'), TYPES[kind])
    out += extra + '</root>\n'
    with open(path, 'w', encoding='utf-8') as f:
        f.write(out)


def main():
    img = os.path.join(HERE, 'Images')
    os.makedirs(img, exist_ok=True)
    designer = open(DESIGNER, encoding='utf-8').read()
    entries = []
    for typ, name in re.findall(r'internal static (System\.Drawing\.Bitmap|System\.Drawing\.Icon|byte\[\]) (\w+) \{', designer):
        if typ.endswith('Bitmap'):
            w, h = size_of(name)
            write(os.path.join(img, name + '.png'), png(w, h, colour_of(name)))
            entries.append((name, '../Resources/Images/%s.png' % name, 'png'))
        elif typ.endswith('Icon'):
            write(os.path.join(img, name + '.ico'), ico((72, 86, 110)))
            entries.append((name, '../Resources/Images/%s.ico' % name, 'ico'))
        else:
            write(os.path.join(img, name + '.bin'), b'')
            entries.append((name, '../Resources/Images/%s.bin' % name, 'bin'))
    os.makedirs(os.path.join(HERE, '../Properties'), exist_ok=True)
    resx(os.path.join(HERE, '../Properties/Resources.resx'), entries)

    # The forms' own resources (what their InitializeComponent reads).
    write(os.path.join(img, 'form.ico'), ico((72, 86, 110)))
    forms = {
        'FrmMain': [('$this.Icon', 'ico', None), ('MainIcon.Icon', 'ico', None)],
        'CommandEditForm': [('$this.Icon', 'ico', None)],
        'SetHookForm': [('$this.Icon', 'ico', None)],
        'MessageBoxEx': [('$this.Icon', 'ico', None)],
        'HelpForm': [('$this.Icon', 'ico', None), ('btn_close.BackImg', 'png', (22, 16)),
                     ('btnMessage.NormalImage', 'png', (40, 35)), ('btnMessage.HoverImage', 'png', (40, 35)),
                     ('imBtnUpdate.NormalImage', 'png', (35, 35)), ('imBtnUpdate.HoverImage', 'png', (35, 35))],
        'SetupForm': [('$this.BackgroundImage', 'png', (765, 516)), ('pictBack.Image', 'png', (765, 516)),
                      ('pictBack.InitialImage', 'png', (765, 516))],
        'LedSet': [('LeftLight.NormalImage', 'png', (78, 78)), ('RightLight.NormalImage', 'png', (78, 78))],
        'LightSet': [('LeftLight.NormalImage', 'png', (78, 78)), ('RightLight.NormalImage', 'png', (78, 78))],
    }
    os.makedirs(os.path.join(HERE, 'Forms'), exist_ok=True)
    for form, items in forms.items():
        entries = []
        for key, kind, size in items:
            if kind == 'ico':
                entries.append((key, '../Images/form.ico', 'ico'))
                continue
            fname = '%s.%s.png' % (form, key.replace('$this.', ''))
            rgb = (38, 42, 50) if size[0] * size[1] >= 200 * 200 else (96, 118, 150) if 'Hover' in key else (72, 86, 110)
            write(os.path.join(img, fname), png(size[0], size[1], rgb))
            entries.append((key, '../Images/' + fname, 'png'))
        extra = open(os.path.join(HERE, 'Forms', form + '.extra.xml'), encoding='utf-8').read() \
            if os.path.exists(os.path.join(HERE, 'Forms', form + '.extra.xml')) else ''
        resx(os.path.join(HERE, 'Forms', form + '.resx'), entries, extra)


if __name__ == '__main__':
    main()
