/*
 * Runs a terminal's payment request end to end. AshGen reads the request XML into ISO fields
 * through the requestFields table and reflection, stamps the retailer, time and uid, and reads the
 * card on the PIN pad when the request gives no card number. It then packs the fields into an ISO
 * message, asks the host for authorisation, hands the host's answer back to the card and appends
 * the approved transaction to the tran file. Every exit of AshGen passes through setResult, which
 * fills the answer, writes the traces and, on status 0 only, the receipts. AshGenWeb sends the
 * same XML to the web service instead.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Xml;
using EmvPinpad;
using EmvTran;
using TELNOVO.PaymentTransactionEngine;
using TransEMV;
using DES = ModelData.clsConstant.DES_ERROR_GLOBAL;

namespace EmvInterface
{
    /// <summary>
    /// The requests of a terminal: a request XML is turned into ISO fields, the card read through
    /// the PIN pad when the request names none, the authorisation asked from the host, the
    /// approved transaction added to the tran file, and the answer and receipt written beside the
    /// request trace (TracesRequest\yyyyMMdd.xml, intOt\yyyyMMdd.xml, Receipt.txt, Receiptcl.txt).
    /// </summary>
    public partial class clsRequestTreatment
    {
        // Result codes, numbered as the web service's ErrorGlobal numbers them.
        public const int OK = 0;
        /// <summary>
        /// AshGen can also return the host's reason code, the PIN pad's end result or the tran
        /// file's status unchanged, so those numbers share this range.
        /// </summary>
        public const int ERR_COMMUNICATION = 16;
        public const int ERR_INPUT_DATA = 171;
        public const int ERR_NECESSARY_FIELD_MISSING = 174;
        public const int ERR_RETAILER_NUMBER = 173;
        public const int ERR_IN_BUILD_ISO_MESER = 178;

        /// <summary>
        /// The web service's address (AshGenWeb).
        /// </summary>
        public string url { get; set; }

        // Request tag -> ISO field (member path in clsISO).
        private static readonly string[,] requestFields =
        {
            { "Mti", "mti_00" }, { "TranType", "tranType_03" }, { "Amount", "transAmount_04" },
            { "ConversionAmount", "conversionAmount_06" }, { "ExpirationDate", "expirationDate_14" },
            { "PanEntryMode", "posEntryMode_22.panEntryMode" }, { "CardSeqNumber", "cardSeqNumber_23" },
            { "Rrn", "rrn_37" }, { "AuthorizationNo", "authorizationNo_38" },
            { "AuthorizationCodeManpik", "authCode_43.authCodeManpik" },
            { "Cvv2", "additionalData_48.cvv2Number" }, { "Id", "additionalData_48.idNumber" },
            { "SpecialProjectCode", "additionalData_48.specialProjectCode" },
            { "SpecialProjectInfo1", "additionalData_48.specialProjectInfo1" },
            { "Currency", "currency_49" }, { "ConversionCurrency", "conversionCurrency_51" },
            { "CashbackAmount", "additionalAmounts_54.cashbackAmount" }, { "Tip", "additionalAmounts_54.tip" },
            { "Commission", "additionalAmounts_54.commission" }, { "Field55", "emvData_55" },
            { "CreditTerms", "creditTerms_57.CreditTerms" }, { "NoPayments", "creditTerms_57.noPayments" },
            { "FirstPayment", "creditTerms_57.firstPayment" }, { "NotFirstPayment", "creditTerms_57.notFirstPayment" },
            { "IndexPayment", "creditTerms_57.indxPayment" },
            { "SapakMutavNo", "ravSapakMutav_112.sapakMutavNo" },
            { "OriginalUid", "originalData_90.uid" }, { "OriginalTranDate", "originalData_90.tranDate" },
            { "OriginalTranTime", "originalData_90.tranTime" }, { "OriginalAmount", "originalData_90.amount" },
            { "OriginalAuthNum", "originalData_90.authNum" },
            { "Addendum1Settl", "addendum1Settl_104" }, { "Addendum1", "addendum1_111" }, { "Addendum2", "addendum2_113" },
            { "Addendum2Settl", "addendum2Settl_118" }, { "Addendum3Settl", "addendum3Settl_122" },
            { "Addendum4Settl", "addendum4Settl_123" }, { "Addendum5Settl", "addendum5Settl_126" },
            { "GasolineType", "petrol_127.gasolineType" },
            { "Zip", "avs_120.zip" }, { "Address", "avs_120.addr" }, { "City", "avs_120.city" },
        };

        /// <summary>
        /// Runs the request of input.xmlStr at this terminal and returns the answer's status (0:
        /// approved). globalObj gets the request's ISO fields, the answer and the receipt.
        /// </summary>
        public int AshGen(clsInput input, ref clsGlobal globalObj)
        {
            // The passed-in object is replaced, so nothing from an earlier request carries into
            // this one.
            globalObj = new clsGlobal();
            clsISO iso = globalObj.requestObj;
            clsOutput output = globalObj.outputObj;
            string sWorkingDirectory = getWorkingDirectory();
            // The tran folder falls back to the working folder only while unset, so a folder
            // already set on path wins.
            if (path.tran.Equals(""))
                path.tran = sWorkingDirectory;
            // Any exception below, such as a non-numeric amount in Convert.ToInt32, ends as
            // ERR_INPUT_DATA with the exception's message.
            try
            {
                XmlDocument request = new XmlDocument();
                try
                {
                    request.LoadXml(input.xmlStr);
                }
                catch (XmlException ex)
                {
                    // Malformed XML fails before any field is read; setResult still writes the
                    // traces, with the raw text wrapped in a Request element.
                    return setResult(globalObj, input, ERR_INPUT_DATA, DES.ERR_INPUT_DATA + " " + ex.Message);
                }
                // Only direct children of the root are read, and tag names must match the table
                // exactly, case included. Blank values are skipped and leave the field empty; a
                // tag given twice keeps its last non-blank value.
                foreach (XmlNode node in request.DocumentElement.ChildNodes)
                {
                    for (int i = 0; i < requestFields.GetLength(0); i++)
                        if (requestFields[i, 0].Equals(node.Name) && !node.InnerText.Trim().Equals(""))
                            getIsoField(iso, requestFields[i, 1]).value = node.InnerText.Trim();
                }
                // Zeros are padded on the left: an Mti of "200" becomes "0200", a TranType of "1"
                // becomes "01".
                if (!iso.mti_00.isEmpty())
                    iso.mti_00.value = iso.mti_00.value.PadLeft(4, '0');
                if (!iso.tranType_03.isEmpty())
                    iso.tranType_03.value = iso.tranType_03.value.PadLeft(2, '0');
                // Amount is the only tag required here; the PIN pad path also converts it to an
                // integer.
                if (iso.transAmount_04.isEmpty())
                    return setResult(globalObj, input, ERR_NECESSARY_FIELD_MISSING, DES.ERR_NECESSARY_FIELD_MISSING + " Amount");

                clsXmlFile startFile = new clsXmlFile();
                string sRetailer = startFile.getXmlTag("StartInfo", "RetailerNumber", sWorkingDirectory);
                // The retailer number comes from the StartInfo file in the working folder, not
                // from the request. checkRetailerNumber takes it by ref, and the value it leaves
                // is the one used below.
                if (!startFile.status.Equals(0) || !GeneralFunction.checkRetailerNumber(ref sRetailer))
                    return setResult(globalObj, input, ERR_RETAILER_NUMBER, DES.ERR_RETAILER_NUMBER);
                iso.retailer_41.value = sRetailer;
                DateTime now = DateTime.Now;
                iso.transDateTime_07.transDate.value = now.ToString("MMdd");
                iso.transDateTime_07.transTime.value = now.ToString("HHmmss");
                // The uid is the local time to the millisecond (15 digits) followed by the
                // retailer's first 8 characters, 23 characters in all; at 14:05:09.123 the time
                // part ends in 140509123.
                iso.messageSpecs_59.uid.value = now.ToString("yyMMddHHmmssfff") + sRetailer.Substring(0, 8);
                // The card's brand, acquirer and issuer are not looked up here: "00", unknown.
                iso.messageSpecs_59.brand.value = "00";
                iso.messageSpecs_59.solek.value = "00";
                iso.messageSpecs_59.manpik.value = "00";
                iso.softwareDetails_115.manufUse.value = new clsGlobalF(globalObj, path).getManufUse();

                // No card number in the request (or "pinpad"): the card is read on the PIN pad.
                XmlNode panNode = request.DocumentElement.SelectSingleNode("ClientInputPan");
                string sPan = panNode == null ? "" : panNode.InnerText.Trim();
                clsPinPad pinPad = null;
                // The PIN pad is used when ClientInputPan is missing or blank, or holds "pinpad"
                // in any letter case. Any other text goes into field 2 as it stands.
                if (sPan.Equals("") || sPan.ToLower().Equals("pinpad"))
                {
                    // Once stored on path, this folder is what getWorkingDirectory returns from
                    // then on.
                    path.workingDirectory = sWorkingDirectory;
                    // 9F02 is the amount as given, 5F2A the currency or 376 when none is given,
                    // and 9A and 9F21 the date and time as integers, so leading zeros drop. A
                    // TranType of "51" gives Refund; "01", or no type, gives Sale.
                    pinPad = new clsPinPad
                    {
                        tag9F02 = Convert.ToInt32(iso.transAmount_04.value),
                        tag5F2A = iso.currency_49.isEmpty() ? 376 : Convert.ToInt32(iso.currency_49.value),
                        tag9A = Convert.ToInt32(now.ToString("yyMMdd")),
                        tag9F21 = Convert.ToInt32(now.ToString("HHmmss")),
                        // Types from 50 on are credits, as the transmission totals count them.
                        authTxnAuthType = !iso.tranType_03.isEmpty() && Convert.ToInt32(iso.tranType_03.value) >= 50 ? PTxCore.TxnType.Refund : PTxCore.TxnType.Sale
                    };
                    PinPadInit(ref pinPad);
                    // PinPadInit runs before PinPadStart. Both take pinPad by ref, so the values
                    // read below come from the object they leave.
                    PinPadStart(ref input, ref pinPad);
                    iso.softwareDetails_115.pinpadSerialNumber.value = pinPad.pinpadSerialNumber ?? "";
                    iso.softwareDetails_115.pinpadSoftwareVersion.value = pinPad.pinpadSoftwareVersion ?? "";
                    // Reading fails unless the transaction ended in Success and a track 2 came
                    // back. The PIN pad's result text is added to the description.
                    if (pinPad.endTransaction != (int)PTxEngineResult.Success || string.IsNullOrEmpty(pinPad.track2))
                        return setResult(globalObj, input, ERR_COMMUNICATION, DES.ERR_COMMUNICATION + " " + pinPad.sResult);
                    // The start and end sentinels are stripped and '=' becomes 'D':
                    // ";1234567890123456=4912345?" gives "1234567890123456D4912345", so the card
                    // number is "1234567890123456" and the expiry is the first four digits after
                    // D, "4912".
                    string sTrack2 = pinPad.track2.Trim(';', '?').Replace('=', 'D');
                    iso.track2Data_35.value = sTrack2;
                    iso.pan_02.value = sTrack2.Split('D')[0];
                    // Without a separator, the whole track is the card number, and any expiry from
                    // the request stays.
                    if (sTrack2.Contains('D'))
                        iso.expirationDate_14.value = sTrack2.Split('D')[1].Substring(0, 4);
                    // Field 55 is read from pinPad only after pinPadF.processEmv has run; a null
                    // value leaves it empty.
                    pinPadF.processEmv(false);
                    iso.emvData_55.value = pinPad.field55 ?? "";
                }
                else
                    iso.pan_02.value = sPan;
                // Why the transaction goes to the host: the card's reasons, else a forced request.
                iso.ashReason_60.value = (pinPad ?? new clsPinPad { ashReason = ModelData.AshReason.FORCED_POS }).getAshReason();

                string sError = "";
                // Building the message also writes the bitmap into iso's field 1.
                byte[] bRequest = toIsoBytes(iso, ref sError);
                if (bRequest == null)
                    return setResult(globalObj, input, ERR_IN_BUILD_ISO_MESER, DES.ERR_IN_BUILD_ISO_MESER + " " + sError);
                byte[] bAnswer;
                int iReason, iFieldInErr;
                // A nonzero return from AuthReq ends with ERR_COMMUNICATION and that number
                // appended. The host's decision comes back separately in iReason, where 0 means
                // approved.
                int iStatus = new TransEMVDLL(sWorkingDirectory).AuthReq(bRequest, out bAnswer, out iReason, out iFieldInErr);
                if (iStatus != 0)
                    return setResult(globalObj, input, ERR_COMMUNICATION, DES.ERR_COMMUNICATION + " " + iStatus);
                clsISO answer = new clsISO();
                // Only the authorisation number is taken from the host's answer, and only when the
                // answer parses and holds one; otherwise the request's value stays.
                if (bAnswer != null && new clsConvertToISO().convertToIso(bAnswer, ref answer) && !answer.authorizationNo_38.isEmpty())
                    iso.authorizationNo_38.value = answer.authorizationNo_38.value;

                if (pinPad != null)
                {
                    // The host's answer goes back to the card, which takes the transaction's
                    // last decision: the answer's field 55, else its decision as response code
                    // (tag 8A) "00" or "05".
                    pinPad.hostResult = iReason == 0 ? PTxCore.HostResult.Accepted : PTxCore.HostResult.Declined;
                    pinPad.field55 = !answer.emvData_55.isEmpty() ? answer.emvData_55.value : iReason == 0 ? "8A023030" : "8A023035";
                    // The EMV completion runs before the transaction is finished, and
                    // endTransaction is read only after both.
                    pinPadF.processFinishEmv();
                    pinPadF.processFinishTransaction();
                    // A host approval is overruled when the card's final result is not Approved;
                    // that PIN pad result becomes the status.
                    if (iReason == 0 && pinPad.endTransaction != (int)PTxEngineResult.Approved)
                        iReason = pinPad.endTransaction;
                }
                // A nonzero reason from the host or the card is returned as the status itself, not
                // mapped to one of the codes above.
                if (iReason != 0)
                    return setResult(globalObj, input, iReason, "declined");

                clsTran tran = new clsTran(path.tran) { retailerNum = sRetailer };
                // The record is built from a fresh packing of iso, which now holds the host's
                // authorisation number, together with the retailer and uid.
                tran.strRecord = tran.prepareRecord(toIsoBytes(iso, ref sError), sRetailer, iso.messageSpecs_59.uid.value);
                tran.addRecord();
                // If the record can't be added after approval, the tran file's own status and
                // exception text are returned.
                if (!tran.status.Equals(0))
                    return setResult(globalObj, input, tran.status, tran.sException);
                output.tranRecord.valueTag = tran.strRecord;
                return setResult(globalObj, input, OK, "");
            }
            catch (Exception ex)
            {
                return setResult(globalObj, input, ERR_INPUT_DATA, ex.Message);
            }
        }

        /// <summary>
        /// Sends the request to the web service at url (its AshGenXML call) and fills
        /// globalObj.outputObj from the answer XML. Returns the service's status.
        /// </summary>
        public int AshGenWeb(string retailer, string user, string password, clsInput input, ref clsGlobal globalObj)
        {
            // Unlike AshGen, a passed-in globalObj is kept; only the answer tags found in the
            // reply are overwritten. No traces or receipts are written here.
            if (globalObj == null)
                globalObj = new clsGlobal();
            if (path.tran.Equals(""))
                path.tran = getWorkingDirectory();
            string sAnswer;
            // The call can block up to the client's 600000 ms timeout, and the service's status is
            // returned as is.
            int iStatus = new EmvRequestWeb(url).AshGenXML(retailer, user, password, input.xmlStr, out sAnswer);
            if (!string.IsNullOrEmpty(sAnswer))
            {
                XmlDocument answer = new XmlDocument();
                answer.LoadXml(sAnswer);
                foreach (PropertyInfo p in typeof(clsOutput).GetProperties())
                {
                    // Each clsOutput member is looked up by name anywhere in the answer ("//" +
                    // name), and the first match wins. A malformed answer throws out of this
                    // method.
                    XmlNode node = answer.DocumentElement.SelectSingleNode("//" + p.Name);
                    if (node != null)
                        ((OField)p.GetValue(globalObj.outputObj)).valueTag = node.InnerText;
                }
            }
            return iStatus;
        }

        /// <summary>
        /// Writes the request (input.xmlStr) to the day's request trace and the answer to the
        /// day's answer file; the newest entry comes first.
        /// </summary>
        public void BuildFileFromObj(clsGlobal globalObj, clsInput input)
        {
            string sDay = DateTime.Now.ToString("yyyyMMdd") + ".xml";
            XmlDocument request = new XmlDocument();
            try
            {
                request.LoadXml(input.xmlStr);
            }
            catch (XmlException)
            {
                // Text that isn't XML is still traced, as the text of an empty Request element.
                request.LoadXml("<Request/>");
                request.DocumentElement.InnerText = input.xmlStr ?? "";
            }
            addTrace(Path.Combine(getTraceDirectory(), "TracesRequest", sDay), "TracesRequest", request.DocumentElement);

            XmlDocument answer = new XmlDocument();
            answer.LoadXml("<Answer/>");
            // Every member gets an element, empty ones included, so each answer entry carries the
            // same tags.
            foreach (PropertyInfo p in typeof(clsOutput).GetProperties())
            {
                OField field = (OField)p.GetValue(globalObj.outputObj);
                XmlNode node = answer.DocumentElement.AppendChild(answer.CreateElement(field.nameTag));
                if (!string.IsNullOrEmpty(field.valueTag))
                    node.InnerText = field.valueTag;
            }
            addTrace(Path.Combine(getTraceDirectory(), "intOt", sDay), "intOt", answer.DocumentElement);
        }

        /// <summary>
        /// Fills globalObj.receiptObj from the answer (globalObj.outputObj).
        /// </summary>
        public void buildReceiptFromObj(clsGlobal globalObj)
        {
            clsOutput o = globalObj.outputObj;
            clsReceipt r = globalObj.receiptObj;
            string sPan = o.pan.valueTag ?? "";
            // A card "1234567890123456" shows as twelve asterisks then "3456" on the seller line,
            // and as "****3456" on the client line. Four or fewer characters show whole on the
            // seller line.
            string sLast4 = sPan.Length > 4 ? sPan.Substring(sPan.Length - 4) : sPan;
            setReceipt(r.terminalName, "Terminal", o.retailer.valueTag);
            setReceipt(r.transDateTime, "Date", o.dateTime.valueTag);
            setReceipt(r.cardNumber, "Card", sPan.Length > 4 ? new string('*', sPan.Length - 4) + sLast4 : sPan);
            setReceipt(r.clientCardNumber, "Card", "****" + sLast4);
            setReceipt(r.uid, "Uid", o.uid.valueTag);
            setReceipt(r.tranType, "Tran type", o.tranType.valueTag);
            setReceipt(r.creditTerms, "Credit terms", o.creditTerms.valueTag);
            setReceipt(r.panEntryMode, "Entry mode", o.panEntryMode.valueTag);
            setReceipt(r.authNo, "Auth no.", o.authManpikNo.valueTag);
            setReceipt(r.transAmount, "Amount", o.amount.valueTag);
            setReceipt(r.currency, "Currency", o.currency.valueTag);
            // Given clsReceipt's categories, the full masked card number and the signature line
            // print only on the seller receipt.
            setReceipt(r.clientSignature, "Signature", "____________");
        }

        /// <summary>
        /// Builds the client's and the seller's receipt texts from the receipt's lines; with
        /// bWriteFiles they are written to Receiptcl.txt and Receipt.txt in the trace folder.
        /// </summary>
        public void BuildReceiptFromObj(clsReceipt receipt, bool bWriteFiles, ref string clientReceipt, ref string sellerReceipt)
        {
            StringBuilder client = new StringBuilder();
            StringBuilder seller = new StringBuilder();
            // Lines follow index, the order clsReceipt's constructor numbered its members. Empty
            // values are left off both receipts.
            foreach (RField field in typeof(clsReceipt).GetProperties().Select(p => (RField)p.GetValue(receipt)).OrderBy(f => f.index))
            {
                if (string.IsNullOrEmpty(field.valueTag))
                    continue;
                // The description is padded right to lenDes and the value left to lenValue (16 and
                // 24 by default, 40 characters). Longer text is not cut and widens its line.
                string sLine = field.desTag.PadRight(field.lenDes) + field.valueTag.PadLeft(field.lenValue);
                if (field.category != ReceiptCategory.SELLER)
                    client.AppendLine(sLine);
                if (field.category != ReceiptCategory.CLIENT)
                    seller.AppendLine(sLine);
            }
            clientReceipt = client.ToString();
            sellerReceipt = seller.ToString();
            if (bWriteFiles)
            {
                // Both files are overwritten on each call. Characters outside ASCII are written as
                // '?'.
                File.WriteAllText(Path.Combine(getTraceDirectory(), "Receiptcl.txt"), clientReceipt, Encoding.ASCII);
                File.WriteAllText(Path.Combine(getTraceDirectory(), "Receipt.txt"), sellerReceipt, Encoding.ASCII);
            }
        }

        /// <summary>
        /// Opens the tran file (path.tran, or the working folder) for adding records, trying
        /// iTries times while it is busy. Null when it can't be opened.
        /// </summary>
        public StreamWriter OpenTranFile(int iTries)
        {
            clsTran tran = new clsTran(path.tran.Equals("") ? getWorkingDirectory() : path.tran);
            // Each failed open waits 10 ms; iTries of 0 or less returns null without trying. The
            // caller closes the writer with CloseTranFile.
            for (int i = 0; i < iTries; i++)
            {
                tran.openW();
                if (tran.status.Equals(0))
                    return tran.outFile;
                System.Threading.Thread.Sleep(10);
            }
            return null;
        }

        public bool CloseTranFile(StreamWriter tranFile)
        {
            if (tranFile == null)
                return false;
            try
            {
                tranFile.Close();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        private string getWorkingDirectory()
        {
            if (!path.workingDirectory.Equals(""))
                return path.workingDirectory;
            // Falls back to the WorkingDirectory setting, then to the process's current folder.
            string sDir = ConfigurationManager.AppSettings["WorkingDirectory"];
            return string.IsNullOrEmpty(sDir) ? Directory.GetCurrentDirectory() : sDir;
        }

        // The folder of the traces and receipts, as EmvSimulWPF reads them: TraceDirectoryPath,
        // else WorkingDirectory, else the working folder.
        private string getTraceDirectory()
        {
            string sDir = ConfigurationManager.AppSettings["TraceDirectoryPath"];
            if (string.IsNullOrEmpty(sDir))
                sDir = ConfigurationManager.AppSettings["WorkingDirectory"];
            return string.IsNullOrEmpty(sDir) ? getWorkingDirectory() : sDir;
        }

        private static Field getIsoField(clsISO iso, string sPath)
        {
            object obj = iso;
            // Follows a dotted path of property names: "creditTerms_57.noPayments" reads
            // iso.creditTerms_57, then its noPayments.
            foreach (string sName in sPath.Split('.'))
                obj = obj.GetType().GetProperty(sName).GetValue(obj);
            return (Field)obj;
        }

        // The request's ISO form: the MTI, the bitmap of the present fields, then each present
        // field packed by General.ToByte in field order. Null when a field can't be packed.
        private static byte[] toIsoBytes(clsISO iso, ref string sError)
        {
            // Every non-public instance field of clsISO is taken as a General and sorted by
            // fieldIndex, so the message follows field number order.
            List<FieldInfo> members = typeof(clsISO).GetFields(BindingFlags.NonPublic | BindingFlags.Instance)
                .OrderBy(m => (int)((General)m.GetValue(iso)).fieldIndex).ToList();
            // The 128-bit bitmap always sets its first bit (0x80), which in ISO 8583 marks a
            // secondary bitmap.
            byte[] bitmap = new byte[16];
            bitmap[0] = 0x80;
            List<FieldInfo> present = new List<FieldInfo>();
            foreach (FieldInfo m in members)
            {
                General g = (General)m.GetValue(iso);
                int n = (int)g.fieldIndex;
                // Fields 0 and 1, the MTI and the bitmap, are always packed. A plain Field is
                // present when not empty; a composite is present when any of its Field members is
                // not empty.
                if (n < 2 ? true : g is Field ? !((Field)g).isEmpty() : g.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance)
                    .Any(f => f.FieldType == typeof(Field) && !((Field)f.GetValue(g)).isEmpty()))
                {
                    present.Add(m);
                    // Field n sets bit (n-1)%8 from the top of byte (n-1)/8: field 4 sets 0x10 in
                    // byte 0, and field 55 sets 0x80>>6 = 0x02 in byte 6.
                    if (n >= 2)
                        bitmap[(n - 1) / 8] |= (byte)(0x80 >> ((n - 1) % 8));
                }
            }
            // Field 1 holds the 16 byte values in decimal, each followed by a comma. It is set
            // here, before the packing loop, so the finished bitmap is what gets packed.
            iso.bitMap_01.value = string.Join(",", bitmap) + ",";
            List<byte> bytes = new List<byte>();
            foreach (FieldInfo m in present)
            {
                General g = (General)m.GetValue(iso);
                string s = "";
                byte[] b = g.ToByte(g, g.GetType(), m, iso, g.fixSize, g.clsType, ref s);
                // Packing stops at the first field that gives null; the error holds its index and
                // both messages.
                if (b == null)
                {
                    sError = g.fieldIndex + " " + s + " " + g.exception;
                    return null;
                }
                bytes.AddRange(b);
            }
            return bytes.ToArray();
        }

        // Fills the answer from the request, writes the traces and the receipt, and returns the
        // status.
        private int setResult(clsGlobal globalObj, clsInput input, int iStatus, string sDes)
        {
            // The answer copies whatever the request held when the exit was reached, so an early
            // failure reports only the fields set by then.
            clsISO iso = globalObj.requestObj;
            clsOutput o = globalObj.outputObj;
            o.status.valueTag = iStatus.ToString();
            o.ashStatus.valueTag = iStatus.ToString();
            o.ashStatusDes.valueTag = sDes ?? "";
            o.pan.valueTag = iso.pan_02.value;
            o.expirationDate.valueTag = iso.expirationDate_14.value;
            o.amount.valueTag = iso.transAmount_04.value;
            o.tranType.valueTag = iso.tranType_03.value;
            o.mti.valueTag = iso.mti_00.value;
            o.creditTerms.valueTag = iso.creditTerms_57.CreditTerms.value;
            o.currency.valueTag = iso.currency_49.value;
            o.panEntryMode.valueTag = iso.posEntryMode_22.panEntryMode.value;
            o.retailer.valueTag = iso.retailer_41.value;
            o.authManpikNo.valueTag = iso.authorizationNo_38.value;
            o.uid.valueTag = iso.messageSpecs_59.uid.value;
            o.rrn.valueTag = iso.rrn_37.value;
            o.dateTime.valueTag = iso.transDateTime_07.transDate.value + iso.transDateTime_07.transTime.value;
            o.field55.valueTag = iso.emvData_55.value;
            o.track2.valueTag = iso.track2Data_35.value;
            // A failure writing traces or receipts leaves the status unchanged; its message is
            // appended to the description.
            try
            {
                BuildFileFromObj(globalObj, input);
                if (iStatus == OK)
                {
                    string sClient = "", sSeller = "";
                    buildReceiptFromObj(globalObj);
                    BuildReceiptFromObj(globalObj.receiptObj, true, ref sClient, ref sSeller);
                }
            }
            catch (Exception ex)
            {
                o.ashStatusDes.valueTag += " " + ex.Message;
            }
            return iStatus;
        }

        private static void addTrace(string sFile, string sRoot, XmlElement entry)
        {
            // The folder is created when needed. The whole file is loaded and saved on every
            // entry.
            Directory.CreateDirectory(Path.GetDirectoryName(sFile));
            XmlDocument doc = new XmlDocument();
            if (File.Exists(sFile))
                doc.Load(sFile);
            else
                doc.AppendChild(doc.CreateElement(sRoot));
            doc.DocumentElement.PrependChild(doc.ImportNode(entry, true));
            doc.Save(sFile);
        }

        private static void setReceipt(RField field, string sDes, string sValue)
        {
            field.desTag = sDes;
            field.valueTag = sValue ?? "";
        }
    }
}
