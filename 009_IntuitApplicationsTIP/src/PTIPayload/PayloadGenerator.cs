/*
 * Packages a scanning session into an existing import zip archive. The archive's entries are
 * loaded into memory streams keyed by upper-cased entry name, replaced or removed per document,
 * and then written back in one update. PayloadGenerator.Execute drives the whole path: it copies
 * the session PDF and spreadsheet in under "SESSIONID/name" and drops documents not marked for
 * import. It reserializes every other document's RecognitionResult XML with modified fields and
 * issuer details, and for "1099-B" documents writes one new XML per worksheet row read by
 * ExcelExtractor. The required order is Load, then the stream updates, then Save, with the streams
 * kept open until Save commits because the zip data source reads them directly.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Intuit.Applications.TIP.Interfaces;
using Intuit.Applications.TIP.MapData;
using Intuit.Applications.TIP.Session;
using Intuit.Applications.TIP.Utilities;
using ICSharpCode.SharpZipLib.Zip;
using Excel = Microsoft.Office.Interop.Excel;

namespace Intuit.Applications.TIP.PTIPayload
{
    #region ExcelExtractor

    /// <summary>
    /// The ExcelExtractor class is used to extract tax form Excel document fields for tax form types
    /// that support dynamic data entry in the TIP.
    /// </summary>
    internal class ExcelExtractor
    {
        #region Member Variables

        /// <summary>
        /// The Excel Application that will be used to access the Workbook file.
        /// </summary>
        private Excel.Application _XLSApplication;

        /// <summary>
        /// The workbook that contains the 1099-B data.
        /// </summary>
        private Excel.Workbook _XLSWorkbook;

        /// <summary>
        /// The tax form type that we are working with.  This is currently the only tax form type that
        /// is supported by the TIP for dynamic data entry.
        /// </summary>
        private MapDocument _MapDoc;

        #endregion

        #region Private Methods...

        /// <summary>
        /// Cleans any invalid characters out of the worksheet name as the
        /// Excel API will raise an exception for any illegal characters.
        /// </summary>
        /// <param name="sheetName"></param>
        /// <returns></returns>
        private string CleanSheetName(string sheetName)
        {
            //  Get the name (truncated to the max length supported by Excel which is 31 chars).
            sheetName = sheetName.Substring(0, Math.Min(sheetName.Length, 31));

            //  Replace any invalid characters with a space.
            string invalidChars = ":\\/?*[]";
            // Truncation runs before replacement, so the result never exceeds 31 characters. Each
            // of : \ / ? * [ ] becomes a space, so "Q1/Q2: Sales" gives "Q1 Q2  Sales" and keeps
            // the doubled space.
            foreach (char badChar in invalidChars.ToCharArray())
            {
                sheetName = sheetName.Replace(badChar, ' ');
            }

            // Trim drops spaces left at either end, so "[Main]" returns "Main". The result can be
            // shorter than 31 characters, and callers compare this trimmed form, not the raw name.
            return sheetName.Trim();
        }

        /// <summary>
        /// Gets the desired Worksheet from the Excel Workbook.
        /// </summary>
        /// <param name="worksheetName">The name of the worksheet to fetch.</param>
        private Excel.Worksheet GetWorksheet(string worksheetName)
        {
            //  Clean the sheet name to strip out any illegal characters.
            worksheetName = CleanSheetName(worksheetName);

            //  Search the Excel Worksheet collection for the desired Worksheet.
            foreach (Excel.Worksheet sheet in _XLSWorkbook.Sheets)
            {
                // String.Equals here is ordinal and case-sensitive, so the cleaned name must match
                // the tab name exactly; "main" does not find a sheet named "Main".
                if (worksheetName.Equals(sheet.Name))
                {
                    //  Found it.  Now get a handle to it through the Worksheets collection.
                    Excel.Worksheet retSheet = (Excel.Worksheet)_XLSWorkbook.Worksheets[worksheetName];

                    //  Active the Worksheet so we can work with it.
                    retSheet.Activate();
                    // The first matching sheet is activated and returned at once. Falling out of
                    // the loop returns null, which GetDataRowsForSheet turns into an empty row
                    // list.
                    return retSheet;
                }
            }

            //  We didn't find it.
            return null;
        }

        /// <summary>
        /// Fetches a validated string from the specified
 /// object supplied from the Excel spreadsheet.  Validation is done
 /// based on the specified FieldDataType.
        /// </summary>
        /// <param name="cellValue">The Excel cell value for which the data should be fetched.</param>
        /// <param name="dataType">The DataType of the cell.</param>
        /// <returns>Returns a validated string containing the value of the field from the specified
        /// cell based on the specified FieldDataType.</returns>
        private String GetValidatedCellData(object cellValue, FieldDataType dataType)
        {
            //  Declare the variable that will be returned by this function.
            string retValue = String.Empty;

            //  Make sure we don't have a null reference during type value checks.
            if (cellValue == null)
            {
                // A null cell value, which is what an empty Excel cell yields, becomes an empty
                // string before the data type is even examined.
                return retValue;
            }

            //  Retrieve the cell value as a string.
            retValue = cellValue.ToString();

            switch (dataType)
            {
                // Convert.ToDateTime parses with the current culture. A date cell arrives as a
                // DateTime, is turned into text by ToString and parsed back, so the round trip
                // depends on one culture throughout.
                case FieldDataType.Date:
                    {
                        //  Validiate that the 'value' is a date.
                        try
                        {
                            // In the MM/dd/yyyy pattern the '/' stands for the current culture's
                            // date separator, so the slash form appears only under a culture that
                            // uses '/'.
                            DateTime dtValue = Convert.ToDateTime(retValue);
                            //  Format it.
                            retValue = string.Format("{0:MM/dd/yyyy}", dtValue);
                        }
                        catch
                        {
                            // Text that does not parse, such as "n/a", becomes empty instead of
                            // raising an error, so a bad cell quietly loses its value.
                            retValue = String.Empty;
                        }
                        break;
                    }
                case FieldDataType.Amount:
                    {
                        //  Validate that the 'value' is an number.
                        try
                        {
                            //  Convert to a double to strip off any formatting, and then convert back to a string.
                            Double numValue = Convert.ToDouble(retValue);
                            // Round-tripping through Double strips formatting. Under a culture
                            // with ',' grouping and '.' decimals, "1,234.50" becomes "1234.5", and
                            // the output again uses the current culture's decimal separator.
                            retValue = numValue.ToString();
                        }
                        catch
                        {
                            // Non-numeric text such as "abc" ends up as an empty string.
                            retValue = String.Empty;
                        }
                        break;
                    }
                // Text keeps the cell's ToString result unchanged, including any leading or
                // trailing spaces.
                case FieldDataType.Text:
                    {
                        //  The value is already of text type.
                        break;
                    }
                default:
                    {
                        // Any FieldDataType member not handled above raises ArgumentException,
                        // which propagates out through GetDataRowsForSheet and Execute.
                        throw new
                            ArgumentException(
                            string.Format("Unhandled value {0} for enumeration type {1}",
                                dataType.ToString(),
                                typeof(FieldDataType).FullName));
                    }
            }

            return retValue;
        }

        /// <summary>
        /// Fills the MapDocument fields from the indicated Excel
        /// Worksheet.  Only the first row of data will be processed in this method.
        /// </summary>
        /// <param name="worksheet">The worksheet that the data will be populated from.</param>
        /// <param name="dataRows">The results rows of data that will be summarized onto the CopyB.</param>
        /// <returns>None</returns>
        private void FillDocumentFieldsFromSheet(Excel.Worksheet worksheet, List<List<Field>> dataRows)
        {
            // Without document-level map fields there is nothing to copy, and the rows keep only
            // their per-row fields.
            if (_MapDoc.DocumentFields == null)
            {
                return;
            }

            foreach (MapField mapField in _MapDoc.DocumentFields)
            {
                Excel.Range fieldRange;
                // get_Range takes the FieldID as an address or name. An ID that Excel cannot
                // resolve throws a COM exception, which is caught so that field is skipped.
                try
                {
                    fieldRange =
                        worksheet.get_Range(mapField.FieldID, System.Type.Missing);
                }
                catch
                {
                    fieldRange = null;
                }
                if (fieldRange != null)
                {
                    // Each document-level value is appended to every row already built, so this
                    // must run after FillDataRowFieldsFromSheet, and with zero rows nothing is
                    // added. A cell holding 500 with two rows gives each row its own Field holding
                    // "500".
                    foreach (List<Field> row in dataRows)
                    {
                        Field field = new Field();
                        field.FieldID = mapField.FieldID;
                        // Unlike row fields, an empty document-level cell adds no Field to any
                        // row.
                        if (fieldRange.Value != null)
                        {
                            field.Value =
                                GetValidatedCellData(fieldRange.Value,
                                                     mapField.DataType);
                            row.Add(field);
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Fills the MapDocument data row fields (for multiple row scenario) from the
        /// indicated Excel Worksheet.  Processing is done until there are no more rows
        /// in the range of a given field.
        /// </summary>
        /// <param name="worksheet">The worksheet that the data will be populated from.</param>
        /// <param name="dataRows">The results rows of data that will be summarized onto the CopyB.</param>
        /// <returns>None</returns>
        private void FillDataRowFieldsFromSheet(Excel.Worksheet worksheet, List<List<Field>> dataRows)
        {
            // The n-th cell of every row field's range lands in row n. Fields therefore line up by
            // cell position, not by any key column.
            foreach (MapField mapField in _MapDoc.RowFields)
            {
                //  Try to get the cell range; if it can't be fetched, the range is treated as null.
                Excel.Range fieldRange;
                try
                {
                    // The FieldID is upper-cased for the lookup here, unlike in
                    // FillDocumentFieldsFromSheet. The stored Field keeps the FieldID as mapped.
                    fieldRange = 
                        worksheet.get_Range(mapField.FieldID.ToUpper(), 
                            System.Type.Missing);
                }
                catch
                {
                    fieldRange = null;
                }
                if (fieldRange != null)
                {
                    int row = 1;
                    foreach (Excel.Range fieldCell in fieldRange.Cells)
                    {
                        // Rows are created on demand. If the first field covers B2:B4, three rows
                        // are made; a later field covering C2:C3 fills only rows 1 and 2, so rows
                        // can differ in length.
                        if (row > dataRows.Count)
                        {
                            dataRows.Add(new List<Field>());
                        }

                        Field field = new Field();
                        field.FieldID = mapField.FieldID;
                        // Empty cells still produce a Field with an empty value. The row count
                        // therefore equals the cell count of the longest range.
                        field.Value = 
                            GetValidatedCellData(fieldCell.Value, mapField.DataType);
                        // row is one-based, hence the minus one when indexing the list.
                        dataRows[row - 1].Add(field);
                        row += 1;
                    }
                }
            }
        }

        #endregion

        #region Public methods...

        /// <summary>
        /// Constructor do the work of opening the Excel application, as well as the XLS workbook.
        /// </summary>
        /// <param name="xlsFileName">The xls file name</param>
        public ExcelExtractor(string xlsFileName)
        {
            //  Open the Excel Application, and fetch a handle to the Workbook.
            _XLSApplication = new Excel.ApplicationClass();
            // The instance stays hidden and keeps running until Close calls Quit, so every
            // extractor must be closed or an Excel process is left running.
            _XLSApplication.Visible = false;
            // Every optional argument of Workbooks.Open is passed as Type.Missing so Excel applies
            // its defaults. A missing or unreadable file makes Open throw out of the constructor.
            try
            {
                _XLSWorkbook = _XLSApplication.Workbooks.Open(xlsFileName,
                                                              Type.Missing, Type.Missing,
                                                              Type.Missing, Type.Missing,
                                                              Type.Missing, Type.Missing,
                                                              Type.Missing, Type.Missing,
                                                              Type.Missing, Type.Missing,
                                                              Type.Missing, Type.Missing,
                                                              Type.Missing, Type.Missing);
            }
            catch
            {
                Close();
                throw;
            }
            //  Open the 1099-B MapDocType.
            _MapDoc = MapLoader.Instance.DocumentMappings.GetMapDocumentByID("1099-B");
        }

        #endregion

        /// <summary>
        /// Gets all the DataRows for the indicated session
        /// summarized into groups for their respective issuer worksheets.
        /// </summary>
        /// <param name="worksheetName">The worksheet to extract the row fields from.</param>
        /// <remarks>In the 1099-B dynamic implementation, each Excel Worksheet for a session contains the data
        /// for a given issuer.  Each row of data from a worksheet will result in a separate file for use
        /// in the PTI payload.</remarks>
        public List<List<Field>> GetDataRowsForSheet(String worksheetName)
        {
            // The map is looked up once, in the constructor. A missing "1099-B" mapping is
            // reported here, on every call, as ArgumentNullException.
            if (_MapDoc == null)
            {
                throw new
                    ArgumentNullException("MapDocument");
            }

            //  Declare the DataRows element that will be filled.
            List<List<Field>> retListOfRows = new List<List<Field>>();

            //  Get the desired worksheet (this will yield an Excel.Worksheet object).
            Excel.Worksheet dataWorksheet = GetWorksheet(worksheetName);

            // A sheet that cannot be found yields an empty list instead of an error, so the caller
            // writes no copies for that issuer.
            if (dataWorksheet != null)
            {
                // Row fields must be read first, because they create the rows that the
                // document-level fields are then appended to.
                FillDataRowFieldsFromSheet(dataWorksheet, retListOfRows);
                FillDocumentFieldsFromSheet(dataWorksheet, retListOfRows);
            }

            return retListOfRows;
        }

        /// <summary>
        /// Closes the Excel application and workbook that were opened during the constructor.
        /// </summary>
        public void Close()
        {
            //  Close the _XLSWorkbook, if it's not already been closed.
            if (_XLSWorkbook != null)
            {
                //  Mark the SaveFlag of the Workbook so it won't pester us about saving it.
                _XLSWorkbook.Saved = true;
                //  Close it.
                _XLSWorkbook.Close(
                    System.Type.Missing, System.Type.Missing, System.Type.Missing);
                //  Clear our handle so we don't try to Close it again.
                _XLSWorkbook = null;
            }

            //  Release the Excel application.
            if (_XLSApplication != null)
            {
                //  Quit the Excel application.
                _XLSApplication.Quit();
                //  Release the native object explicity (a managed stand-in has none).
                if (System.Runtime.InteropServices.Marshal.IsComObject(_XLSApplication))
                {
                    System.Runtime.InteropServices.Marshal.FinalReleaseComObject(_XLSApplication);
                }
                //  Clear our handle so we don't try to Quit it again.
                _XLSApplication = null;
            }
        }
    }

    #endregion

    #region PayloadGenerator

    /// <summary>
    /// Writes one session into an existing payload archive. Per-run state is kept in fields: the
    /// file paths, the session ID, the copy counter and a lazily created Excel extractor. Execute
    /// sets all of these before any private method reads them.
    /// </summary>
    internal class PayloadGenerator
    {
        #region Member Variables

        /// <summary>
        /// The full path of the PTI payload filename.
        /// </summary>
        private string _PayloadFileName;

        /// <summary>
        /// The full path of the PDF filename. May be NULL.
        /// </summary>
        private string _PDFFileName;

        /// <summary>
        /// The full path of the Excel filename. May be NULL.
        /// </summary>
        private string _XLSFileName;

        /// <summary>
        /// Keeps a running counter of the number of copies of 1099-B's generated from the Excel data.
        /// </summary>
        private int _1099BCount;

        /// <summary>
        /// The session for which the PDF was generated.
        /// </summary>
        private string _SessionId;

        /// <summary>
        /// The instance of the Excel data extractor.
        /// </summary>
        private ExcelExtractor _ExcelExtractor;

        #endregion

        #region private methods...

        /// <summary>
        /// Removes all of the given document's entries from the payload, including
        /// the option (copy) files.
        /// </summary>
        /// <param name="ptiPayload">The PTI payload to process.</param>
        /// <param name="document">The document for which to remove all entries from the payload.</param>
        /// <returns>None</returns>
        private void RemoveFromPayload(PTIPayload ptiPayload, SourceDocument document)
        {
            // XmlFileName may list several entry names separated by ';'. Empty pieces are dropped,
            // so "A.XML;;B.XML;" yields two names.
            string[] xmlFiles = document.XmlFileName.Split(";".ToCharArray(),
                StringSplitOptions.RemoveEmptyEntries);
            foreach (string xmlFile in xmlFiles)
            {
                // Every listed name must already be a key in Files, or the indexer throws
                // KeyNotFoundException. The stream is disposed before removal because removing the
                // key does not close it.
                ptiPayload.Files[xmlFile].Dispose();
                ptiPayload.Files.Remove(xmlFile);
            }
        }

        /// <summary>
        /// Safely deletes the stream in the Files dictionary (if it exists) for the given filename,
        /// and adds the new stream in the DynamicResult's serialized XML. If the filename does not exist, it is added.
        /// </summary>
        /// <param name="ptiPayload">The PTI payload to process.</param>
        /// <param name="xmlFileName">The name of the XML file that contains the data for the stream.</param>
        /// <param name="recognitionResult">The serialized results to convert into a stream.</param>
        /// <remarks>Specifying a null for the recognitionResult parameter will result in non-operation
        /// of this method.</remarks>
        /// <returns>None</returns>
        private void UpdatePayloadStream(PTIPayload ptiPayload, String xmlFileName,
            RecognitionResult recognitionResult)
        {
            //  Make sure there is something to do first!!!
            if (recognitionResult == null)
            {
                // A null result leaves any existing entry for xmlFileName untouched.
                return;
            }

            //  Serialize into the stream for the file (we don't think of it as a file though because
            //  it resides within the PTI payload).
            Stream fileStream = new MemoryStream();
            SerializeHelper.Serialize(fileStream, recognitionResult);
            // Rewinding leaves the new stream readable from its first byte, for example by a later
            // Deserialize of the same entry.
            fileStream.Seek(0, SeekOrigin.Begin);

            //  Try to update the existing copy in case it exists.
            if (ptiPayload.Files.ContainsKey(xmlFileName))
            {
                // Replacing through the indexer keeps the key in place. The old stream is disposed
                // first because the dictionary does not close values it drops.
                ptiPayload.Files[xmlFileName].Dispose();
                ptiPayload.Files[xmlFileName] = fileStream;
            }
            else
            {
                //  Nothing to update.  Add it.
                ptiPayload.Files.Add(xmlFileName, fileStream);
            }
        }

        /// <summary>
        /// Updates the payload stream for a given filename by attempting
        /// to dispose any old streams for the given file name before updating it.
        /// </summary>
        /// <param name="ptiPayload">The PTI payload to process.</param>
        /// <param name="fileName">The fully-qualified name of the file to update in the payload.</param>
        /// <returns>None</returns>
        private void UpdatePayloadStream(PTIPayload ptiPayload, String fileName)
        {
            //  Update the stream for the data that's present already in the payload.
            using (FileStream fileStream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                // The file is copied fully into memory so the FileStream can close at the end of
                // the using block while the payload keeps the bytes until Save. FileMode.Open
                // throws if the file does not exist.
                Stream memStream = new MemoryStream();
                FileUtils.CopyStream(fileStream, memStream);
                // Entry names take the form "SESSIONID/FILENAME", wholly upper-cased to match the
                // keys from Load. Session "ab12" and file "C:\data\scan.pdf" give "AB12/SCAN.PDF".
                fileName = (_SessionId + "/" + Path.GetFileName(fileName)).ToUpper();
                // An existing entry of the same name is disposed and removed first, so Add cannot
                // throw on a duplicate key.
                if (ptiPayload.Files.ContainsKey(fileName))
                {
                    ptiPayload.Files[fileName].Dispose();
                    ptiPayload.Files.Remove(fileName);
                }
                ptiPayload.Files.Add(fileName, memStream);
            }
        }

        /// <summary>
        /// Updates the indicated recognition field based on the given value.  If the field does not exist, it
        /// will be added.
        /// </summary>
        private void UpdateRecognitionField(RecognitionResult recognitionResult, String fieldID, String fieldValue)
        {
            // Lookup is a linear, case-sensitive match on ID. With duplicate IDs only the first
            // match is changed, and only its first Value entry, so a matched field must hold at
            // least one Value.
            bool foundField = false;
            //  Look for the field in the recognitionResult.Field array and update its value.
            if (recognitionResult.Field != null)
            {
                foreach (ResultField field in recognitionResult.Field)
                {
                    if (field.ID.Equals(fieldID))
                    {
                        field.Value[0].Value = fieldValue;
                        foundField = true;
                        break;
                    }
                }
            }

            if (!foundField)
            {
                //  We couldn't find it.
                //  Create objects to add to our fields collection.
                if (recognitionResult.Field == null)
                {
                    // A null Field array is treated as empty, so the append path below also works
                    // for a freshly created RecognitionResult.
                    recognitionResult.Field = new ResultField[0];
                }
                ResultField[] newFields = (ResultField[])recognitionResult.Field.Clone();
                // The copy is grown by one slot, so 3 fields become a 4-slot array whose last slot
                // is filled below. The array originally held by recognitionResult is not modified.
                Array.Resize<ResultField>(ref newFields, recognitionResult.Field.Length + 1);
                ResultField fieldObject = new ResultField();
                fieldObject.ID = fieldID;
                fieldObject.FieldConfidence = 100;
                fieldObject.Value = new ResultValue[1];
                fieldObject.Value[0] = new ResultValue();
                fieldObject.Value[0].Value = fieldValue;
                fieldObject.Value[0].DataConfidence = 100;
                fieldObject.Value[0].DescriptorConfidence = 100;
                fieldObject.Value[0].Line = 1;
                fieldObject.Value[0].OriginalValue = fieldValue;

                //  Add this object to the Field array and update the recognitionResult's collection.
                recognitionResult.Field = newFields;
                // The new field goes into the final slot after all existing fields, so field order
                // in the XML follows insertion order.
                recognitionResult.Field[recognitionResult.Field.Length - 1] = fieldObject;
            }
        }

        /// <summary>
        /// Updates the Field elements of the payload document
        /// from the collection for the session.
        /// </summary>
        private void UpdateRecognitionFields(List<Field> fields, RecognitionResult recognitionResult)
        {
            // Only fields whose ValueModified() returns true are written. Other fields leave the
            // recognized value as it is, and a modified field not yet in the XML is appended.
            foreach (Field field in fields)
            {
                //  Update the value in the recognitionResult (XML) object if the user's updated the value.
                if (field.ValueModified())
                {
                    UpdateRecognitionField(recognitionResult, field.FieldID, field.Value);
                }
            }
        }

        /// <summary>
        /// Updates the issuer ID, issuer name and entity ID in the recognition result and its assignment fields.
        /// </summary>
        /// <param name="document">The source document holding the issuer details.</param>
        /// <param name="recognitionResult">The recognition result to update.</param>
        /// <returns>None</returns>
        private void UpdateIssuerPayerFields(SourceDocument document,
            RecognitionResult recognitionResult)
        {
            //  Update the issuer ID, entity ID and issuer name of the recognitionResult.
            recognitionResult.IssuerID = document.IssuerPayer.IssuerId;
            recognitionResult.IssuerName = document.IssuerPayer.IssuerName;
            recognitionResult.EntityID = document.IssuerPayer.EntityId;

            //  Get the tax form type.
            MapDocument taxForm = MapLoader.Instance.DocumentMappings.GetMapDocumentByID(document.DocumentID);
            // Without a map for DocumentID, the top-level issuer attributes set above still stand,
            // but no per-field copies of the issuer details are written.
            if (taxForm == null)
                return;

            //  Update the assignemnt fields.
            foreach (MapAssignmentField field in taxForm.AssignmentFields)
            {
                // Each assignment field also stores its issuer value as an ordinary Field. The
                // same value then appears both as an attribute and as a field entry, and missing
                // fields are appended.
                switch (field.AssignmentFieldID)
                {
                    case AssignmentFieldType.IssuerID:
                        UpdateRecognitionField(recognitionResult, field.FieldID, document.IssuerPayer.IssuerId);
                        break;
                    case AssignmentFieldType.IssuerName:
                        UpdateRecognitionField(recognitionResult, field.FieldID, document.IssuerPayer.IssuerName);
                        break;
                    case AssignmentFieldType.EntityID:
                        UpdateRecognitionField(recognitionResult, field.FieldID, document.IssuerPayer.EntityId);
                        break;
                    default:
                        // An unhandled assignment type throws ArgumentException, which aborts
                        // Execute before the payload is saved.
                        throw new ArgumentException(
                            string.Format("Unhandled value {0} for enumeration type {1}",
                            field.AssignmentFieldID.ToString(),
                            typeof(AssignmentFieldType).FullName));
                }
            }
        }

        /// <summary>
        /// Updates the payload with the data from the Excel document.
        /// </summary>
        /// <param name="ptiPayload">The PTI payload that will be updated.</param>
        /// <param name="document">The source document.</param>
        private void UpdateXmlFromExcel(PTIPayload ptiPayload, SourceDocument document)
        {
            //  Make sure we have Excel installed.
            if (!ExcelHelper.IsInstalled())
            {
                //  If it's not installed we'll just skip any attempt get to the data
                //  and return.
                return;
            }

            //  Create a handle on the Excel extractor to get the worksheet data.
            if (_ExcelExtractor == null)
            {
                // The extractor is created once and reused for every 1099-B document in the run,
                // so the workbook is opened only once; Execute's finally block closes it. When
                // Excel is not installed the method has already returned without removing
                // anything, so the document's existing entries stay in the payload.
                _ExcelExtractor = new ExcelExtractor(_XLSFileName);
            }

            //  To start out, we are going to remove all instances of this document in the payload.
            RemoveFromPayload(ptiPayload, document);

            //  We expect multiple data rows to be returned for each worksheet.
            //  Each row outputs a copy of the 1099-B.
            List<List<Field>> dataRows = _ExcelExtractor.GetDataRowsForSheet(document.OrgIssuerPayer.IssuerName);
            // The worksheet is found by OrgIssuerPayer.IssuerName, while the copies receive
            // IssuerPayer values, so a renamed issuer still reads its original sheet. An empty row
            // list leaves this document with no entries at all.
            foreach (List<Field> row in dataRows)
            {
                RecognitionResult recResult = new RecognitionResult();
                // The counter is incremented before naming and is reset only in Execute, so
                // numbers start at 1 and continue across documents. A first sheet with 2 rows
                // gives copies 1 and 2, and the next sheet starts at 3.
                _1099BCount += 1;

                //  The document ID is 1099-B for this tax form type.
                recResult.DocumentID = "1099-B";
                // Each copy starts as a new RecognitionResult. It holds only what is set here plus
                // what UpdateIssuerPayerFields and UpdateRecognitionFields add.
                recResult.Method = RecZoningMethod.Dynamic;
                // OutputImagePage is copied from the source document, so every copy of the
                // document refers to the same page.
                recResult.OutputImagePage = document.OutputImagePage;
                recResult.OutputImagePageSpecified = true;

                //  Update the issuer name, ID and IssuerID.
                UpdateIssuerPayerFields(document, recResult);

                //  Update the fields in the reecognitionResult.Field array to update other fields.
                UpdateRecognitionFields(row, recResult);

                //  Build a unique XML file name for this copy from the document ID, the copy number and the session.
                String xmlFileName = String.Format("{0}_{1}_{2}.XML", document.DocumentID, _1099BCount, _SessionId);

                //  If the document's XML file resides in a folder, prepend the name with the session folder.
                if (document.XmlFileName.Contains("/"))
                    xmlFileName = String.Format("{0}/{1}", _SessionId, xmlFileName);
                //  Update the payload stream.
                UpdatePayloadStream(ptiPayload, xmlFileName, recResult);
            }

            //  Done.
        }

        /// <summary>
        /// Updates the field elements of the payload document from the collection
        /// specified in the given document.
        /// </summary>
        /// <param name="ptiPayload"></param>
        /// <param name="document"></param>
        private void UpdateXmlFromFields(PTIPayload ptiPayload, SourceDocument document)
        {
            //  Get the xml document that needs to be updated.
            Stream xmlStream = ptiPayload.Files[document.XmlFileName];
            // Here XmlFileName is used as a single key, unlike in RemoveFromPayload, which splits
            // it on ';'. A name not present in Files makes the indexer throw KeyNotFoundException.
            object dataObject = SerializeHelper.Deserialize(xmlStream, typeof(RecognitionResult));
            // A null result is reported as ArgumentNullException and aborts the whole run before
            // Save.
            if (dataObject == null)
            {
                throw new
                    ArgumentNullException("obj", "Error deserializing PTI payload xml stream.");
            }
            RecognitionResult recognitionResult =
                (RecognitionResult)dataObject;

            //  Update the issuer details (issuerID, entityID and issuerName).
            UpdateIssuerPayerFields(document, recognitionResult);

            //  Update the recongition result fields based on the document fields collection.
            UpdateRecognitionFields(document.Fields, recognitionResult);

            //  Update the payload stream.
             UpdatePayloadStream(ptiPayload, document.XmlFileName, recognitionResult);
        }

        #endregion

        #region Public methods...

        /// <summary>
        /// Only the target path is stored; nothing is opened until Execute runs.
        /// </summary>
        public PayloadGenerator(string payloadFileName)
        {
            _PayloadFileName = payloadFileName;
        }

        /// <summary>
        /// Executes the generator to create the PTI payload. The payload object generator must have a session
        /// and generated PDF and/or XLSX file. The session must also have 1..n source documents in
        /// the SessionElements collection.
        /// </summary>
        /// <returns>Returns true if successful, false otherwise.</returns>
        public bool Execute(Session.Session session)
        {
            // Exceptions propagate to the caller after the finally block closes Excel. The method
            // returns true whenever it completes and never returns false.
            try
            {
                //  Get the Excel file (if there is one) for the session so the payload
                //  can be updated.
                SessionFile xlsSessionFile = session.SessionElements.XLSFile;
                // Each path is the session's data folder combined with the stored file name. A
                // missing SessionFile or an empty name leaves the path unset, and that file is not
                // added.
                if (xlsSessionFile != null)
                {
                    //  The 1099-B data is stored in Excel, so get the XLSX file for the session.
                    if (!String.IsNullOrEmpty(xlsSessionFile.Filename))
                    {
                        _XLSFileName = SessionManager.GetSessionDataPath(session.SessionId);
                        _XLSFileName = Path.Combine(_XLSFileName, xlsSessionFile.Filename);
                    }
                }

                //  Get the PDF file name.
                SessionFile pdfSessionFile = session.SessionElements.PDFFile;
                if (pdfSessionFile != null)
                {
                    if (!String.IsNullOrEmpty(pdfSessionFile.Filename))
                    {
                        _PDFFileName = SessionManager.GetSessionDataPath(session.SessionId);
                        _PDFFileName = Path.Combine(_PDFFileName, pdfSessionFile.Filename);
                    }
                }

                //  Initialize the 1099-B counter.
                _1099BCount = 0;

                //  Save off our session ID for later use.
                _SessionId = session.SessionId;

                //  Begin the creation of the PTI payload.
                using (PTIPayload ptiPayload = new PTIPayload(_PayloadFileName))
                {
                    // Load reads the existing archive at the payload path, so that file must
                    // already exist. Its entries become upper-cased keys in Files.
                    ptiPayload.Load();

                    //  Add/update the PDF to the structure.
                    if (!String.IsNullOrEmpty(_PDFFileName))
                    {
                        // The PDF and spreadsheet are added before any document is processed, and
                        // an existing entry with the same name is replaced.
                        UpdatePayloadStream(ptiPayload, _PDFFileName);
                    }

                    //  Add the Excel file as well, assuming we have one.
                    if (!String.IsNullOrEmpty(_XLSFileName))
                    {
                        UpdatePayloadStream(ptiPayload, _XLSFileName);
                    }

                    //  Cycle through each source document and update the payload accordingly.
                    foreach (SourceDocument sourceDoc in session.SessionElements.Documents)
                    {
                        // Documents not marked for import lose all their entries, including every
                        // name listed in XmlFileName.
                        if (!sourceDoc.ImportDocument)
                        {
                            //  Remove this document from the payload and go on to the next one.
                            RemoveFromPayload(ptiPayload, sourceDoc);
                            continue;
                        }

                        //  Is this a 1099-B? If so, we need to do some extra processing including
                        //  deleting the document from the payload, and recreating the copy documents from the Excel data.
                        if (sourceDoc.DocumentID == "1099-B")
                        {
                            // 1099-B documents are rebuilt from spreadsheet rows and skip the
                            // per-field XML update.
                            UpdateXmlFromExcel(ptiPayload, sourceDoc);
                            continue;
                        }

                        //  Update the XmlFileName stream for the document to reflect the field updates.
                        UpdateXmlFromFields(ptiPayload, sourceDoc);
                    }

                    //  Done.
                    ptiPayload.Save();
                }
            }
            finally
            {
                //  Cleanup if there is something to cleanup on the way out.
                if (_ExcelExtractor != null)
                {
                    // Close runs on both success and failure and quits the hidden Excel instance.
                    // This point is reached only if a 1099-B document created the extractor.
                    _ExcelExtractor.Close();
                }
            }
            return true;
        }

        #endregion
    }
    #endregion


    #region Class PTIPayload

    /// <summary>
    /// The PTIPayload class represents a TurboTax import payload .ptp file. It is a ZIP file, containing 1..n dynamic XML
    /// package files and other files, such as PDFs or images that correspond to the XML files. When used with the
    /// TaxImportPacket utility, the payload structure is organized as follows:
    /// 
    /// file.ptp
    /// ---
    /// file-1.xml
    /// file-1.pdf
    /// file-1.jpg
    /// file-2.xml
    /// file-2.pdf
    /// file-2.jpg
    /// </summary>
    public class PTIPayload : IDisposable
    {
        /// <summary>
        /// Name of the PTI payload file on disk.
        /// </summary>
        private string _Filename = null;

        /// <summary>
        /// Contains a Dictionary of filenames and an IO.Stream for each.
        /// </summary>
        private Dictionary<string, Stream> _Files = new Dictionary<string, Stream>();

        /// <summary>
        /// Returns a dictionary of files keyed by file name and containing a valid Stream object for each fiel.
        /// </summary>
        public Dictionary<string, Stream> Files { get { return _Files; } }

        /// <summary>
        /// Guards Dispose(bool) so that a second Dispose call does nothing.
        /// </summary>
        private bool _Disposed = false;

        /// <summary>
        /// Constructs a PTIPayload.
        /// </summary>
        /// <param name="fileName">The file name.</param>
        public PTIPayload(string fileName)
        {
            // Only the name is stored; Load and Save each open the archive themselves.
            _Filename = fileName;
        }

        /// <summary>
        /// Destructor. The Dispose() method is called here.
        /// </summary>
        ~PTIPayload()
        {
            // Runs the same cleanup as Dispose when the object was never disposed explicitly.
            Dispose();
        }
        /// <summary>
        /// Safely disposes of resources retained by this object.
        /// </summary>
        /// <remarks>This method suppresses the invocation of the finalizer for this class.</remarks>
        public void Dispose()
        {
            Dispose(true);
            // The finalizer is suppressed because all cleanup has already run.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Safely disposes of resources retained by this object.
        /// </summary>
        /// <param name="disposing">True to allow disposal of Managed resources for this object, false
        /// to avoid disposing Managed resources.</param>
        private void Dispose(bool disposing)
        {
            if (!_Disposed)
            {
                if (disposing)
                {
                    // Get rid of the file streams.
                    if (_Files != null)
                    {
                        // Closing every stream releases the in-memory entry data. Save must
                        // already have read the streams by this point, which the using block in
                        // Execute ensures.
                        foreach (Stream stream in _Files.Values)
                        {
                            stream.Close();
                            stream.Dispose();
                        }
                    }
                }
                _Disposed = true;
            }
        }

        /// <summary>
        /// Loads a PTI payload for read/write.
        /// </summary>
        public void Load()
        {
            _Files.Clear();
            using (ZipFile zipFile = new ZipFile(_Filename))
            {
                foreach (ZipEntry zipEntry in zipFile)
                {
                    // Directory entries are skipped; only file entries get a stream.
                    if (zipEntry.IsFile)
                    {
                        // Keys are upper-cased, so "ab12/Scan.pdf" becomes "AB12/SCAN.PDF".
                        // Callers must build names in upper case to find loaded entries.
                        string entryName = zipEntry.Name.ToUpper();
                        // The entry is copied into a MemoryStream so its data outlives the ZipFile
                        // closed at the end of the using block.
                        Stream s = zipFile.GetInputStream(zipEntry);
                        MemoryStream stream = new MemoryStream();
                        FileUtils.CopyStream(s, stream);
                        // Add throws on a duplicate key, so two archive entries that differ only
                        // in letter case make Load fail.
                        _Files.Add(entryName, stream);
                    }
                }
            }
        }

        /// <summary>
        /// Saves the existing payload in the payload file.
        /// </summary>
        public void Save()
        {
            // The existing archive is updated in place. IsStreamOwner makes closing the ZipFile
            // also close its underlying file.
            using (ZipFile zipFile = new ZipFile(_Filename))
            {
                zipFile.IsStreamOwner = true;

                if (String.IsNullOrEmpty(_Filename))
                {
                    throw new
                        ArgumentNullException("_Filename");
                }

                //  Begin the update process.
                zipFile.BeginUpdate();

                try
                {
                    // Every stream in Files is queued as an entry under its key, whether or not it
                    // changed during the run.
                    foreach (KeyValuePair<string, Stream> pair in _Files)
                    {
                        //  Force the Stream to the beginning.
                        pair.Value.Seek(0, SeekOrigin.Begin);

                        // Create the data source for the zip file using the Stream.
                        ZipDataSource ds = new ZipDataSource(pair.Value);

                        //  Creates a new entry in the target payload file with the specified
                        //  stream as the data source.
                        zipFile.Add(ds, pair.Key);
                    }

                    //  Now remove any entries in the payload file that aren't also
                    //  represented by an entry in our PTIPayload object.
                    foreach (ZipEntry z in zipFile)
                    {
                        // Entries not represented in Files are deleted. The dictionary's default
                        // comparer is case-sensitive, so an entry name must match a key exactly,
                        // letter case included.
                        if (!Files.ContainsKey(z.Name))
                        {
                            zipFile.Delete(z);
                        }
                    }
                }
                finally
                {
                    // CommitUpdate runs in finally, so entries queued before an exception are
                    // still written. The streams are read at this point, which is why they must
                    // stay open until Save returns.
                    zipFile.CommitUpdate();

                    //  Close the file.
                    zipFile.Close();
                }
            }
        }

        /// <summary>
        /// Inner Class ZipDataSource. Allows Zip library to extract file streams into  zip entry.
        /// </summary>
        internal class ZipDataSource : IStaticDataSource
        {
            /// <summary>
            /// The input stream from which the data is fetched.
            /// </summary>
            private Stream _Stream;

            /// <summary>
            /// ZipDataSource constructor.
            /// </summary>
            /// <param name="stream">The input stream from which the data will be written.</param>
            /// <remarks>Lets the SharpZipLib library take a zip entry's data from a Stream.</remarks>
            public ZipDataSource(Stream stream)
            {
                // The stream is held by reference, not copied, so the PTIPayload stream must stay
                // open until CommitUpdate has read it.
                _Stream = stream;
            }

            /// <summary>
            /// Implementation of the GetSource() method, which fetches the input stream for a given ZipEntry
            /// </summary>
            /// <returns>Always returns the input stream.</returns>
            Stream IStaticDataSource.GetSource()
            {
                //  Make sure we are in the right place.
                _Stream.Seek(0, SeekOrigin.Begin);

                //  Return the handle on the stream we've supplied without copying the data.
                return _Stream;
            }
        }
    }
    #endregion
}
