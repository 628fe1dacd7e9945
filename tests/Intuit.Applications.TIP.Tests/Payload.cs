// Builds the inputs of a review session in the system temp folder: a payload zip with
// recognition-result XMLs, a two-page PDF of page scans (150 dpi images) and a 1099-B workbook.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using ICSharpCode.SharpZipLib.Zip;
using Intuit.Applications.TIP;
using Intuit.Applications.TIP.Inputs;
using NPOI.HSSF.UserModel;
using UglyToad.PdfPig.Content;
using UglyToad.PdfPig.Core;
using UglyToad.PdfPig.Writer;

static class Payload
{
    /// <summary>
    /// Entity id shared by both W-2 XMLs and by every issuer and prior-year value below, so the
    /// engine assigns them to the taxpayer rather than the spouse.
    /// </summary>
    public const string Ssn = "111-22-3333";

    /// <summary>
    /// Both test projects put their session folders and payloads under this one temp folder, and
    /// rebuild paths from it to find a session folder or its Session.xml.
    /// </summary>
    public static string Root = Path.Combine(Path.GetTempPath(), "tip-tests");

    /// <summary>
    /// EIN and name carry confidence 90, above the threshold of 50 set below, while box 1 carries
    /// 40, so only box 1 gets the data-confidence flag; box 1 is also the only field with
    /// coordinates, so only it yields a cut image. Values are inserted into the XML as given.
    /// </summary>
    static string W2(string ein, string name, string box1) =>
        "<RecognitionResult DocumentID=\"W-2\" IssuerID=\"" + ein + "\" IssuerName=\"" + name + "\" EntityID=\"" + Ssn + "\" OutputImagePage=\"1\">" +
        "<Field ID=\"W2_EIN\"><Value Value=\"" + ein + "\" DataConfidence=\"90\" /></Field><Field ID=\"W2_NAME\"><Value Value=\"" + name + "\" DataConfidence=\"90\" /></Field>" +
        "<Field ID=\"W2_BOX1\"><Value Value=\"" + box1 + "\" DataConfidence=\"40\" X1=\"200\" Y1=\"100\" X2=\"399\" Y2=\"159\" /></Field>" +
        "</RecognitionResult>";

    /// <summary>Sets the singletons as 005 does, with last year's issuers and amounts, and writes the payload.</summary>
    public static string NewSession()
    {
        // S plus the first ten hex digits of a new GUID, upper-cased (e.g. S3F9A0C1B2D), so every
        // call gets its own payload file and session folder.
        string id = "S" + Guid.NewGuid().ToString("N").Substring(0, 10).ToUpper();
        var config = Configuration.Instance;
        config.RootSessionDataPath = Root;
        config.CustomerAccountNumber = "CAN1";
        config.CurrentYear = "2011";
        config.PriorYear = "2010";
        config.Product = Product.Lacerte;
        config.LogMetrics = false;
        Options.Instance.ShowPriorYearDiagnostic = true;
        Options.Instance.ShowDataConfidenceDiagnostic = true;
        Options.Instance.DataConfidenceThreshhold = 50;
        var inputs = TaxInputs.Instance;
        inputs.TaxPayerSSN = Ssn;
        inputs.SpouseSSN = "222-33-4444";
        inputs.ClientName = "Ann Lee";
        inputs.SessionId = id;
        inputs.PTIPayloadFilename = Path.Combine(Root, id + ".ptp");
        // The singletons outlive each test, so both lists are emptied before this session's
        // issuers and amounts are added.
        inputs.Issuers.Clear();
        inputs.PriorYearValues.Clear();
        inputs.AddIssuer(new IssuerPayer { IssuerId = "12-3456789", IssuerName = "ACME CORP", EntityId = Ssn, DocumentId = "W-2" });
        inputs.AddIssuer(new IssuerPayer { IssuerId = "98-7654321", IssuerName = "OTHER INC", EntityId = Ssn, DocumentId = "W-2" });
        // ACME CORP gets box 1 and box 2 amounts and OTHER INC only box 1; the tests rely on box 2
        // having a prior amount but no current field, and on relinking to OTHER INC leaving box 2
        // without one.
        inputs.AddPriorYearValue(new PriorYearValue { IssuerId = "12-3456789", IssuerName = "ACME CORP", EntityId = Ssn, DocumentId = "W-2", FieldId = "W2_BOX1", Amount = "50,000.00" });
        inputs.AddPriorYearValue(new PriorYearValue { IssuerId = "12-3456789", IssuerName = "ACME CORP", EntityId = Ssn, DocumentId = "W-2", FieldId = "W2_BOX2", Amount = "5,000.00" });
        inputs.AddPriorYearValue(new PriorYearValue { IssuerId = "98-7654321", IssuerName = "OTHER INC", EntityId = Ssn, DocumentId = "W-2", FieldId = "W2_BOX1", Amount = "10.00" });

        // The 1098 (U.xml) is unknown to the map and is dropped on load; the 1099-B (B.xml)
        // carries only payer fields and takes its sale rows from broker.xls.
        var entries = new Dictionary<string, byte[]>
        {
            { id + "/W2A.xml", Text(W2("12-3456789", "ACME CORP", "52,000.00")) },
            { id + "/W2B.xml", Text(W2("98-7654321", "OTHER INC", "11.00")) },
            { id + "/B.xml", Text("<RecognitionResult DocumentID=\"1099-B\" IssuerName=\"BIG BROKER\" OutputImagePage=\"2\">" +
                "<Field ID=\"PAYER_NAME\"><Value Value=\"BIG BROKER\" /></Field><Field ID=\"PAYER_TIN\"><Value Value=\"55-5555555\" /></Field></RecognitionResult>") },
            { id + "/U.xml", Text("<RecognitionResult DocumentID=\"1098\" IssuerName=\"BANK\" OutputImagePage=\"2\" />") },
            { id + "/scan.pdf", Pdf() },
            { id + "/broker.xls", Workbook() },
        };
        // Disposing the stream finishes the zip and closes the file, which has to happen before
        // the engine opens the payload.
        using (var zip = new ZipOutputStream(File.Create(inputs.PTIPayloadFilename)))
        {
            foreach (var entry in entries)
            {
                zip.PutNextEntry(new ZipEntry(entry.Key));
                zip.Write(entry.Value, 0, entry.Value.Length);
            }
        }
        return id;
    }

    public static Dictionary<string, string> ReadPayload()
    {
        var result = new Dictionary<string, string>();
        // Every entry is decoded as UTF-8 text and keyed by its stored name, PDF and workbook
        // included; Add throws if two entries share a name.
        using (var zip = new ZipFile(TaxInputs.Instance.PTIPayloadFilename))
        {
            foreach (ZipEntry entry in zip)
            {
                result.Add(entry.Name, new StreamReader(zip.GetInputStream(entry)).ReadToEnd());
            }
        }
        return result;
    }

    static byte[] Text(string s) => System.Text.Encoding.UTF8.GetBytes(s);

    // Page 1: at 150 dpi the W2_BOX1 box is (100,50) 100x30; its left half black, right half pure green.
    static byte[] Pdf()
    {
        var builder = new PdfDocumentBuilder();
        // Both pages get the same image; page 2 is the one the 1099-B and 1098 results point to.
        for (int page = 1; page <= 2; page++)
        {
            using (var bmp = new Bitmap(600, 400))
            using (var g = Graphics.FromImage(bmp))
            using (var png = new MemoryStream())
            {
                g.Clear(Color.White);
                g.FillRectangle(Brushes.Black, 100, 50, 50, 30);
                g.FillRectangle(new SolidBrush(Color.FromArgb(0, 255, 0)), 150, 50, 50, 30);
                bmp.Save(png, ImageFormat.Png);
                // 288x192 points is 4 by 2.667 inches, so rendering the 600x400 image at 150 dpi
                // gives back 600x400 pixels and the box keeps its pixel position.
                builder.AddPage(PageSize.Letter).AddPng(png.ToArray(), new PdfRectangle(0, 0, 288, 192));
            }
        }
        return builder.Build();
    }

    // Sheet named after the issuer; the map's field ids are defined names of it; two sale rows.
    static byte[] Workbook()
    {
        var book = new HSSFWorkbook();
        var sheet = book.CreateSheet("BIG BROKER");
        var dateStyle = book.CreateCellStyle();
        // The date format makes the cells read as dates rather than as bare serial numbers.
        dateStyle.DataFormat = book.CreateDataFormat().GetFormat("m/d/yy");
        sheet.CreateRow(0).CreateCell(1).SetCellValue("BIG BROKER");
        sheet.CreateRow(1).CreateCell(1).SetCellValue("55-5555555");
        object[][] rows = { new object[] { "100 XYZ", new DateTime(2011, 3, 1), 1500.5, 1000.0 }, new object[] { "5 ABC", new DateTime(2011, 6, 30), 200.0, 250.0 } };
        for (int r = 0; r < rows.Length; r++)
        {
            // Sheet rows 3 and 4 are rows 4 and 5 in A1 notation, the ranges the defined names
            // refer to.
            var row = sheet.CreateRow(3 + r);
            row.CreateCell(0).SetCellValue((string)rows[r][0]);
            row.CreateCell(1).SetCellValue((DateTime)rows[r][1]);
            row.GetCell(1).CellStyle = dateStyle;
            row.CreateCell(2).SetCellValue((double)rows[r][2]);
            row.CreateCell(3).SetCellValue((double)rows[r][3]);
        }
        string[,] names = { { "PAYER_NAME", "$B$1" }, { "PAYER_TIN", "$B$2" }, { "DESCRIPTION", "$A$4:$A$5" }, { "DATE_SOLD", "$B$4:$B$5" }, { "PROCEEDS", "$C$4:$C$5" }, { "COST", "$D$4:$D$5" } };
        for (int i = 0; i < names.GetLength(0); i++)
        {
            var name = book.CreateName();
            name.NameName = names[i, 0];
            // The sheet name is quoted because it contains a space, e.g. PROCEEDS becomes 'BIG
            // BROKER'!$C$4:$C$5.
            name.RefersToFormula = "'BIG BROKER'!" + names[i, 1];
        }
        using (var stream = new MemoryStream())
        {
            book.Write(stream);
            return stream.ToArray();
        }
    }
}
