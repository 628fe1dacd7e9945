# Makes the input files of the example: bw300.tif: 850x1100, 1 bit, 300 dpi; colour.tif: 300x400 RGB, 300 dpi; noprint.pdf: encrypted (RC4 40-bit, no user password), printing not allowed.
import struct, hashlib
def tiff(path, w, h, dpi, rgb):
    data = bytes([70, 130, 180]) * (w * h) if rgb else bytes((w + 7) // 8 * h)
    tags = [(256, 4, w), (257, 4, h), (258, 3, 8 if rgb else 1), (259, 3, 1), (262, 3, 2 if rgb else 0), (273, 4, 0), (277, 3, 3 if rgb else 1),
            (278, 4, h), (279, 4, len(data)), (282, 5, 0), (283, 5, 0), (296, 3, 2)]
    res = 10 + 12 * len(tags) + 4
    ifd = b''.join(struct.pack('<HHII' if k != 3 else '<HHIHxx', t, k, 1, {273: res + 16, 282: res, 283: res + 8}.get(t, v)) for t, k, v in tags)
    open(path, 'wb').write(b'II*\0' + struct.pack('<IH', 8, len(tags)) + ifd + struct.pack('<I4I', 0, dpi, 1, dpi, 1) + data)
tiff('bw300.tif', 850, 1100, 300, False)
tiff('colour.tif', 300, 400, 300, True)
def rc4(key, data):
    s, j, out = list(range(256)), 0, bytearray()
    for i in range(256): j = (j + s[i] + key[i % len(key)]) % 256; s[i], s[j] = s[j], s[i]
    i = j = 0
    for c in data: i = (i + 1) % 256; j = (j + s[i]) % 256; s[i], s[j] = s[j], s[i]; out.append(c ^ s[(s[i] + s[j]) % 256])
    return bytes(out)
pad, P, fid = bytes.fromhex('28BF4E5E4E758A4164004E56FFFA01082E2E00B6D0683E802F0CA9FE6453697A'), -3904, b'0123456789abcdef'
O = rc4(hashlib.md5(b'owner' + pad[:27]).digest()[:5], pad)
U = rc4(hashlib.md5(pad + O + struct.pack('<i', P) + fid).digest()[:5], pad)
objs = ['<</Type/Catalog/Pages 2 0 R>>', '<</Type/Pages/Kids[3 0 R]/Count 1>>', '<</Type/Page/Parent 2 0 R/MediaBox[0 0 612 792]>>',
        '<</Filter/Standard/V 1/R 2/O<%s>/U<%s>/P %d>>' % (O.hex(), U.hex(), P)]
pdf, offs = b'%PDF-1.4\n', []
for n, o in enumerate(objs, 1): offs.append(len(pdf)); pdf += b'%d 0 obj %s endobj\n' % (n, o.encode())
pdf += b'xref\n0 5\n0000000000 65535 f \n' + b''.join(b'%010d 00000 n \n' % o for o in offs)
open('noprint.pdf', 'wb').write(pdf + b'trailer<</Size 5/Root 1 0 R/Encrypt 4 0 R/ID[<%s><%s>]>>\nstartxref\n%d\n%%%%EOF\n' % (fid.hex().encode(), fid.hex().encode(), len(pdf)))

# Makes tip.ptp, a review payload for TIPService (session id TIPDEMO): two W-2 results and one
# 1099-B result, a PDF whose page 1 holds the scan as a 600x400 image (150 dpi), and the 1099-B
# workbook: a sheet named after the broker, the map's field ids as defined names, two sale rows
# (written in the Office Open XML form, under the .xls name that the session takes).
import zipfile, zlib, struct, io
def w2(ein, name, box1, conf):
    return ('<RecognitionResult DocumentID="W-2" IssuerID="%s" IssuerName="%s" EntityID="111-22-3333" OutputImagePage="1">'
            '<Field ID="W2_EIN"><Value Value="%s" DataConfidence="90" /></Field><Field ID="W2_NAME"><Value Value="%s" DataConfidence="90" /></Field>'
            '<Field ID="W2_SSN"><Value Value="111-22-3333" DataConfidence="90" /></Field>'
            '<Field ID="W2_BOX1"><Value Value="%s" DataConfidence="%d" X1="200" Y1="100" X2="399" Y2="159" /></Field></RecognitionResult>') % (ein, name, ein, name, box1, conf)
w, h = 600, 400
rows = []
for y in range(h):
    row = bytearray(b'\xff' * 3 * w)
    if 50 <= y < 80:
        row[300:450] = b'\x00' * 150          # x 100..149 black
        row[450:600] = b'\x00\xff\x00' * 50   # x 150..199 pure green
    rows.append(bytes(row))
img = zlib.compress(b''.join(rows))
content = b'q 288 0 0 192 0 600 cm /Im1 Do Q'
objs = [b'<</Type/Catalog/Pages 2 0 R>>', b'<</Type/Pages/Kids[3 0 R]/Count 1>>',
        b'<</Type/Page/Parent 2 0 R/MediaBox[0 0 612 792]/Resources<</XObject<</Im1 4 0 R>>>>/Contents 5 0 R>>',
        b'<</Type/XObject/Subtype/Image/Width %d/Height %d/ColorSpace/DeviceRGB/BitsPerComponent 8/Filter/FlateDecode/Length %d>>stream\n' % (w, h, len(img)) + img + b'\nendstream',
        b'<</Length %d>>stream\n' % len(content) + content + b'\nendstream']
pdf, offs = b'%PDF-1.4\n', []
for n, o in enumerate(objs, 1): offs.append(len(pdf)); pdf += b'%d 0 obj ' % n + o + b' endobj\n'
pdf += b'xref\n0 6\n0000000000 65535 f \n' + b''.join(b'%010d 00000 n \n' % o for o in offs)
pdf += b'trailer<</Size 6/Root 1 0 R>>\nstartxref\n%d\n%%%%EOF\n' % len(pdf)
with zipfile.ZipFile('tip.ptp', 'w') as z:
    z.writestr('TIPDEMO/W2A.xml', w2('12-3456789', 'ACME CORP', '52,000.00', 95))
    z.writestr('TIPDEMO/W2B.xml', w2('98-7654321', 'OTHER INC', '11.00', 40))
    z.writestr('TIPDEMO/B.xml', '<RecognitionResult DocumentID="1099-B" IssuerName="BIG BROKER" OutputImagePage="1">'
               '<Field ID="PAYER_NAME"><Value Value="BIG BROKER" /></Field><Field ID="PAYER_TIN"><Value Value="55-5555555" /></Field></RecognitionResult>')
    z.writestr('TIPDEMO/scan.pdf', pdf)
    book = io.BytesIO()
    ns, rel = 'http://schemas.openxmlformats.org/spreadsheetml/2006/main', 'http://schemas.openxmlformats.org/officeDocument/2006/relationships'
    def c(ref, v, s=0): return '<c r="%s" t="inlineStr"><is><t>%s</t></is></c>' % (ref, v) if isinstance(v, str) else '<c r="%s" s="%d"><v>%s</v></c>' % (ref, s, v)
    cells = {1: [c('B1', 'BIG BROKER')], 2: [c('B2', '55-5555555')], 4: [c('A4', '100 XYZ'), c('B4', 40603, 1), c('C4', 1500.5), c('D4', 1000)],
             5: [c('A5', '5 ABC'), c('B5', 40724, 1), c('C5', 200), c('D5', 250)]}
    names = dict(PAYER_NAME='$B$1', PAYER_TIN='$B$2', DESCRIPTION='$A$4:$A$5', DATE_SOLD='$B$4:$B$5', PROCEEDS='$C$4:$C$5', COST='$D$4:$D$5')
    with zipfile.ZipFile(book, 'w') as x:
        x.writestr('[Content_Types].xml', '<Types xmlns="http://schemas.openxmlformats.org/package/2006/content-types">'
                   '<Default Extension="rels" ContentType="application/vnd.openxmlformats-package.relationships+xml"/><Default Extension="xml" ContentType="application/xml"/>'
                   '<Override PartName="/xl/workbook.xml" ContentType="application/vnd.openxmlformats-officedocument.spreadsheetml.sheet.main+xml"/>'
                   '<Override PartName="/xl/worksheets/sheet1.xml" ContentType="application/vnd.openxmlformats-officedocument.spreadsheetml.worksheet+xml"/>'
                   '<Override PartName="/xl/styles.xml" ContentType="application/vnd.openxmlformats-officedocument.spreadsheetml.styles+xml"/></Types>')
        x.writestr('_rels/.rels', '<Relationships xmlns="http://schemas.openxmlformats.org/package/2006/relationships">'
                   '<Relationship Id="r1" Type="%s/officeDocument" Target="xl/workbook.xml"/></Relationships>' % rel)
        x.writestr('xl/_rels/workbook.xml.rels', '<Relationships xmlns="http://schemas.openxmlformats.org/package/2006/relationships">'
                   '<Relationship Id="r1" Type="%s/worksheet" Target="worksheets/sheet1.xml"/><Relationship Id="r2" Type="%s/styles" Target="styles.xml"/></Relationships>' % (rel, rel))
        x.writestr('xl/workbook.xml', '<workbook xmlns="%s" xmlns:r="%s"><sheets><sheet name="BIG BROKER" sheetId="1" r:id="r1"/></sheets><definedNames>%s</definedNames></workbook>'
                   % (ns, rel, ''.join('<definedName name="%s">\'BIG BROKER\'!%s</definedName>' % n for n in names.items())))
        x.writestr('xl/styles.xml', '<styleSheet xmlns="%s"><fonts count="1"><font/></fonts><fills count="1"><fill/></fills><borders count="1"><border/></borders>'
                   '<cellXfs count="2"><xf numFmtId="0"/><xf numFmtId="14" applyNumberFormat="1"/></cellXfs></styleSheet>' % ns)
        x.writestr('xl/worksheets/sheet1.xml', '<worksheet xmlns="%s"><sheetData>%s</sheetData></worksheet>'
                   % (ns, ''.join('<row r="%d">%s</row>' % (r, ''.join(v)) for r, v in cells.items())))
    z.writestr('TIPDEMO/broker.xls', book.getvalue())
