/*
 * Turns a raw response buffer into a filled clsISO object in two passes. checkResponseObj walks
 * the buffer with one shared position. It reads field 0, then the bitmap, then each flagged field
 * that clsISO declares, in ascending order. Each field goes to its member's FromByte through
 * getField, and the raw bytes are collected per FieldNumber. convertToIso, the public entry point,
 * then decodes those bytes into strings with getStr. Composite fields are split either into
 * fixed-width subfields sized by reflection in getSubFieldDictionary, or into two-character tag,
 * two-character length, value entries. Failures are reported through the shared status and
 * sException members instead of being thrown.
 */
#region

using System;
using System.Collections.Concurrent;
using System.Reflection;
using ModelData;
using DAL;

#endregion

namespace EmvTran
{
    /// <summary>
    ///     this class represents response from POS and convert it to ISO
    /// </summary>

    public class clsConvertToISO
    {
        /// <summary>
        /// Created by the constructor and exposed through isoObj. convertToIso does not touch this
        /// instance; it fills the object passed to it by reference instead.
        /// </summary>
        private clsISO _isoObj;
        private byte[] _bRecord;
        /// <summary>
        /// Outcome code of the last conversion. checkResponseObj resets it to ErrorGlobal.OK when
        /// it starts. Caught exceptions, a null result from a field's FromByte and a failed read
        /// inside getStr all set it to ERROR_MSG_RESP. Nothing sets it back to OK between those
        /// points, so one recorded failure anywhere in a run leaves it at the error value.
        /// </summary>
        private ErrorGlobal _status;
        /// <summary>
        /// Text describing problems found during a conversion. Unrecognised tags append to it.
        /// getField replaces it with each field parser's own message, and catch blocks replace it
        /// with the exception message. After a run it therefore holds the last replacement plus any
        /// tags appended after that.
        /// </summary>
        private string _sException;

        /// <summary>
        /// Only the owned clsISO is created here; status and sException keep their default values
        /// until a conversion assigns them.
        /// </summary>
        public clsConvertToISO()
        {
            _isoObj = new clsISO();
        }
        public clsISO isoObj
        {
            get { return _isoObj; }
            set { _isoObj = value; }
        }

        public byte[] bRecord
        {
            get { return _bRecord; }
            set { _bRecord = value; }
        }
        public ErrorGlobal status
        {
            get { return _status; }
            set { _status = value; }
        }

        public string sException
        {
            get { return _sException; }
            set { _sException = value; }
        }


        /// <summary> 
        ///this method convert responce to Request structure    
        /// </summary>  
        /// <param name="bResponse">buffer contain responce</param>  
        /// <param name="RequestObj">ref: object of request with null value</param>  
        /// <returns>true if convert sucessfuly else false </returns>
        public bool convertToIso(byte[] bResponse, ref clsISO RequestObj)
        {
            // Drives the whole conversion. checkResponseObj first slices bResponse into raw byte
            // arrays keyed by field number. This method then visits the known fields in ascending
            // order, decoding each present one into its member's value and marking absent ones
            // with bIsExist = false. It returns false when slicing fails, when a fixed subfield
            // width cannot be found, or when an exception escapes the decoding. A true result can
            // still come with status set to ERROR_MSG_RESP by an error trapped earlier, such as a
            // short read inside getStr.
            bool ret = true;
            try
            {
                // Raw bytes of the field being decoded, reassigned by every TryGetValue below.
                byte[] c = null;
                // This empty dictionary is replaced by the result of checkResponseObj before it is
                // used.
                ConcurrentDictionary<FieldNumber, byte[]> dFields = new ConcurrentDictionary<FieldNumber, byte[]>();
                // Maps subfield index (1, 2, 3 and so on) to its fixed byte width for the
                // composite field being decoded; it is rebuilt for every such field.
                ConcurrentDictionary<int, int> dSubFields = new ConcurrentDictionary<int, int>();
                // Receives getStr's per-byte binary trace. Every getStr call clears it first, so
                // it only ever holds the trace of the most recent call.
                string sCurrField = "";
                // Both flags stay false for the whole method, so getStr applies its character
                // mapping to every byte and inserts no commas.
                bool bWithComma = false;
                bool bIsBinary = false;
                // Width of the current fixed subfield, as reported by getSubFieldDictionary for
                // the index being looked up.
                int iMaxSize = -1;
                String sStr;
                Type tType;
                // Read offset inside the current field's bytes. Each composite field resets it to
                // 0 and moves it past every subfield or tagged entry it reads.
                int iStart = -1;
                String sTag;
                int iLength;

                // Loads this assembly by name so the composite subfield classes can be looked up
                // from their full type names. GetType returns null for a name it cannot find.
                // getSubFieldDictionary then records an error and returns an empty dictionary, and
                // the lookup of subfield 1 fails with a false result.
                var currentAssembly = Assembly.Load("EmvTran");

                // RequestObj is handed to checkResponseObj as well, so the field parsers see the
                // same object that is filled below. A null result means the bitmap, or one of the
                // flagged fields read after it, produced no bytes.
                dFields = checkResponseObj(bResponse, RequestObj); //extract the response fields from byte array 
                // On a failed slice the caller's reference is cleared, so a caller has to test for
                // null before using RequestObj after a false result.
                if (dFields == null)
                {
                    RequestObj = null;
                    return false;
                }
                #region create ISO obj
                // FIELD_59  message specs
                #region subfields
                if (dFields.TryGetValue(FieldNumber.FIELD_59, out c))
                {
                    // Field 59 is decoded before field 0 and is split into four consecutive
                    // fixed-width pieces. The widths come from the maxSize of each subfield
                    // member, keyed by its fieldIndex. The pieces therefore follow fieldIndex 1 to
                    // 4, not the order in which reflection lists the members.
                    iStart = 0;
                    // The type is found by its full name string, so this string has to match the
                    // class of messageSpecs_59 exactly, namespace included.
                    tType = currentAssembly.GetType("EmvTran.clsMessageSpecs");
                    dSubFields = getSubFieldDictionary(tType, RequestObj.messageSpecs_59);

                    // For example, if brand has maxSize 2 and solek has maxSize 3, brand takes
                    // bytes 0-1 of c and solek takes bytes 2-4, and so on. A missing index returns
                    // false at once and leaves RequestObj partly filled.
                    if (dSubFields.TryGetValue(1, out iMaxSize))
                    {// brand
                        RequestObj.messageSpecs_59.brand.value = getStr(c, ref sCurrField, bWithComma, bIsBinary, iStart, iMaxSize);
                        // Advancing by the full width, not by the length of the decoded string,
                        // keeps the next subfield aligned even when getStr expands one byte into
                        // several characters, such as byte 200 becoming "200".
                        iStart = iStart + iMaxSize;
                    }
                    else
                        return false; // Error

                    // Solek starts where brand ended. If c is shorter than the summed widths,
                    // getStr stops at the end of the array, records ERROR_MSG_RESP, returns what
                    // it read so far, and this method carries on.
                    if (dSubFields.TryGetValue(2, out iMaxSize))
                    {// solek
                        RequestObj.messageSpecs_59.solek.value = getStr(c, ref sCurrField, bWithComma, bIsBinary, iStart, iMaxSize);
                        iStart = iStart + iMaxSize;
                    }
                    else
                        return false; // Error

                    if (dSubFields.TryGetValue(3, out iMaxSize))
                    {// manpik
                        RequestObj.messageSpecs_59.manpik.value = getStr(c, ref sCurrField, bWithComma, bIsBinary, iStart, iMaxSize);
                        iStart = iStart + iMaxSize;
                    }
                    else
                        return false; // Error

                    // Uid is the last of the four pieces; any bytes in c beyond the summed widths
                    // are not read.
                    if (dSubFields.TryGetValue(4, out iMaxSize))
                    {// uid
                        RequestObj.messageSpecs_59.uid.value = getStr(c, ref sCurrField, bWithComma, bIsBinary, iStart, iMaxSize);
                        iStart = iStart + iMaxSize;
                    }
                    else
                        return false; // Error


                }
                #endregion

                // Single-value fields are decoded over their whole byte array. Each byte maps
                // through getStr, so ASCII "0200" and the raw bytes 0, 2, 0, 0 both give the
                // string "0200". When the bitmap does not flag a field, only bIsExist is set
                // false; value keeps whatever the object already held.
                if (dFields.TryGetValue(FieldNumber.FIELD_0, out c))
                    RequestObj.mti_00.value = getStr(c, ref sCurrField, bWithComma, bIsBinary);
                else RequestObj.mti_00.bIsExist = false;

                if (dFields.TryGetValue(FieldNumber.FIELD_2, out c))
                    RequestObj.pan_02.value = getStr(c, ref sCurrField, bWithComma, bIsBinary);
                else RequestObj.pan_02.bIsExist = false;

                if (dFields.TryGetValue(FieldNumber.FIELD_3, out c))
                    RequestObj.tranType_03.value = getStr(c, ref sCurrField, bWithComma, bIsBinary);
                else RequestObj.tranType_03.bIsExist = false;

                // Amounts stay as decoded digit text: ASCII "000000012500" becomes that same
                // string. No numeric conversion or decimal point is applied here.
                if (dFields.TryGetValue(FieldNumber.FIELD_4, out c))
                    RequestObj.transAmount_04.value = getStr(c, ref sCurrField, bWithComma, bIsBinary);
                else RequestObj.transAmount_04.bIsExist = false;

                if (dFields.TryGetValue(FieldNumber.FIELD_6, out c))
                    RequestObj.conversionAmount_06.value = getStr(c, ref sCurrField, bWithComma, bIsBinary);
                else RequestObj.conversionAmount_06.bIsExist = false;

                #region subfields
                // Field 7 uses the same fixed-width scheme as field 59 with two pieces, date then
                // time. For instance, widths of 4 and 6 over ten bytes give bytes 0-3 and 4-9.
                if (dFields.TryGetValue(FieldNumber.FIELD_7, out c))
                {
                    // The reset matters because iStart still holds the end offset of the previous
                    // composite field.
                    iStart = 0;
                    tType = currentAssembly.GetType("EmvTran.clsTransDateTime");
                    // Subfield widths are read from this instance's members, so transDateTime_07
                    // and its subfield objects must already exist when conversion starts. A null
                    // member makes getSubFieldDictionary record an error and return only what it
                    // gathered before it.
                    dSubFields = getSubFieldDictionary(tType, RequestObj.transDateTime_07);

                    if (dSubFields.TryGetValue(1, out iMaxSize))
                    {// transDate
                        RequestObj.transDateTime_07.transDate.value = getStr(c, ref sCurrField, bWithComma, bIsBinary, iStart, iMaxSize);
                        iStart = iStart + iMaxSize;
                    }
                    else return false;// Error

                    if (dSubFields.TryGetValue(2, out iMaxSize))
                    {// transTime
                        RequestObj.transDateTime_07.transTime.value = getStr(c, ref sCurrField, bWithComma, bIsBinary, iStart, iMaxSize);
                        iStart = iStart + iMaxSize;
                    }
                    else return false; // Error


                }
                else RequestObj.transDateTime_07.bIsExist = false;
                #endregion
                #region subfields
                // Field 9 splits into a decimal indicator followed by the rate. Both remain
                // strings, and this method does not combine them into a number.
                if (dFields.TryGetValue(FieldNumber.FIELD_9, out c))
                {
                    iStart = 0;
                    tType = currentAssembly.GetType("EmvTran.clsConversionRate");
                    dSubFields = getSubFieldDictionary(tType, RequestObj.conversionRate_09);

                    if (dSubFields.TryGetValue(1, out iMaxSize))
                    {// decimalInd
                        RequestObj.conversionRate_09.decimalInd.value = getStr(c, ref sCurrField, bWithComma, bIsBinary, iStart, iMaxSize);
                        iStart = iStart + iMaxSize;
                    }
                    else return false; // Error

                    if (dSubFields.TryGetValue(2, out iMaxSize))
                    {// changeRate
                        RequestObj.conversionRate_09.changeRate.value = getStr(c, ref sCurrField, bWithComma, bIsBinary, iStart, iMaxSize);
                        iStart = iStart + iMaxSize;
                    }
                    else return false;// Error
                }
                else RequestObj.conversionRate_09.bIsExist = false;
                #endregion
                #region subfields
                // Field 11 has three fixed pieces. A missing width for any of them returns false
                // after the earlier pieces were already stored.
                if (dFields.TryGetValue(FieldNumber.FIELD_11, out c))
                {
                    iStart = 0;
                    tType = currentAssembly.GetType("EmvTran.clsSystemTraceNo");
                    dSubFields = getSubFieldDictionary(tType, RequestObj.systemTraceNo_11);

                    if (dSubFields.TryGetValue(1, out iMaxSize))
                    {// fileNo
                        RequestObj.systemTraceNo_11.fileNo.value = getStr(c, ref sCurrField, bWithComma, bIsBinary, iStart, iMaxSize);
                        iStart = iStart + iMaxSize;
                    }
                    else return false; // Error

                    if (dSubFields.TryGetValue(2, out iMaxSize))
                    {// termNo
                        RequestObj.systemTraceNo_11.termNo.value = getStr(c, ref sCurrField, bWithComma, bIsBinary, iStart, iMaxSize);
                        iStart = iStart + iMaxSize;
                    }
                    else return false; // Error

                    if (dSubFields.TryGetValue(3, out iMaxSize))
                    {// termSeq
                        RequestObj.systemTraceNo_11.termSeq.value = getStr(c, ref sCurrField, bWithComma, bIsBinary, iStart, iMaxSize);
                        iStart = iStart + iMaxSize;
                    }
                    else return false; // Error

                }
                else RequestObj.systemTraceNo_11.bIsExist = false;
                #endregion 

                // Expiry date, merchant category and the other plain fields below use the same
                // whole-array decode as field 0.
                if (dFields.TryGetValue(FieldNumber.FIELD_14, out c))
                    RequestObj.expirationDate_14.value = getStr(c, ref sCurrField, bWithComma, bIsBinary);
                else RequestObj.expirationDate_14.bIsExist = false;

                if (dFields.TryGetValue(FieldNumber.FIELD_18, out c))
                    RequestObj.mcc_18.value = getStr(c, ref sCurrField, bWithComma, bIsBinary);
                else RequestObj.mcc_18.bIsExist = false;

                #region subfields
                // Field 22 splits into two fixed pieces in fieldIndex order, PAN entry mode first.
                if (dFields.TryGetValue(FieldNumber.FIELD_22, out c))
                {
                    iStart = 0;
                    tType = currentAssembly.GetType("EmvTran.clsPosEntryMode");
                    dSubFields = getSubFieldDictionary(tType, RequestObj.posEntryMode_22);
                    if (dSubFields.TryGetValue(1, out iMaxSize))
                    {// panEntryMode
                        RequestObj.posEntryMode_22.panEntryMode.value = getStr(c, ref sCurrField, bWithComma, bIsBinary, iStart, iMaxSize);
                        iStart = iStart + iMaxSize;
                    }
                    else return false;  // Error

                    if (dSubFields.TryGetValue(2, out iMaxSize))
                    {// pinEntryMode
                        RequestObj.posEntryMode_22.pinEntryMode.value = getStr(c, ref sCurrField, bWithComma, bIsBinary, iStart, iMaxSize);
                        iStart = iStart + iMaxSize;
                    }
                    else return false; // Error
                }
                else RequestObj.posEntryMode_22.bIsExist = false;
                #endregion

                if (dFields.TryGetValue(FieldNumber.FIELD_23, out c))
                    RequestObj.cardSeqNumber_23.value = getStr(c, ref sCurrField, bWithComma, bIsBinary);
                else RequestObj.cardSeqNumber_23.bIsExist = false;

                // Fields 25 and 39 are decoded independently of each other; this method neither
                // compares nor merges them.
                if (dFields.TryGetValue(FieldNumber.FIELD_25, out c))
                    RequestObj.responseCode_25.value = getStr(c, ref sCurrField, bWithComma, bIsBinary);
                else RequestObj.responseCode_25.bIsExist = false;

                if (dFields.TryGetValue(FieldNumber.FIELD_35, out c))
                    RequestObj.track2Data_35.value = getStr(c, ref sCurrField, bWithComma, bIsBinary);
                else RequestObj.track2Data_35.bIsExist = false;

                if (dFields.TryGetValue(FieldNumber.FIELD_37, out c))
                    RequestObj.rrn_37.value = getStr(c, ref sCurrField, bWithComma, bIsBinary);
                else RequestObj.rrn_37.bIsExist = false;

                if (dFields.TryGetValue(FieldNumber.FIELD_38, out c))
                    RequestObj.authorizationNo_38.value = getStr(c, ref sCurrField, bWithComma, bIsBinary);
                else RequestObj.authorizationNo_38.bIsExist = false;

                if (dFields.TryGetValue(FieldNumber.FIELD_39, out c))
                    RequestObj.f39Response_39.value = getStr(c, ref sCurrField, bWithComma, bIsBinary);
                else RequestObj.f39Response_39.bIsExist = false;

                if (dFields.TryGetValue(FieldNumber.FIELD_41, out c))
                    RequestObj.retailer_41.value = getStr(c, ref sCurrField, bWithComma, bIsBinary);
                else RequestObj.retailer_41.bIsExist = false;

                if (dFields.TryGetValue(FieldNumber.FIELD_42, out c))
                    RequestObj.compRetailerNum_42.value = getStr(c, ref sCurrField, bWithComma, bIsBinary);
                else RequestObj.compRetailerNum_42.bIsExist = false;

                #region subfields
                // Field 43 splits into two fixed pieces in fieldIndex order, the same way field 7
                // does.
                if (dFields.TryGetValue(FieldNumber.FIELD_43, out c))
                {
                    iStart = 0;
                    tType = currentAssembly.GetType("EmvTran.clsAuthCode");
                    dSubFields = getSubFieldDictionary(tType, RequestObj.authCode_43);

                    if (dSubFields.TryGetValue(1, out iMaxSize))
                    {// authCodeSolek
                        RequestObj.authCode_43.authCodeSolek.value = getStr(c, ref sCurrField, bWithComma, bIsBinary, iStart, iMaxSize);
                        iStart = iStart + iMaxSize;
                    }
                    else return false; // Error

                    if (dSubFields.TryGetValue(2, out iMaxSize))
                    { // authCodeManpik
                        RequestObj.authCode_43.authCodeManpik.value = getStr(c, ref sCurrField, bWithComma, bIsBinary, iStart, iMaxSize);
                        iStart = iStart + iMaxSize;
                    }
                    else return false;// Error
                }
                else RequestObj.authCode_43.bIsExist = false;
                #endregion
                #region subfields
                // Field 47 is a run of tag-length-value entries: two bytes of tag, two bytes of
                // length, then that many value bytes. For example, the bytes "A305" followed by
                // "12345" give tag "A3", length 5 and value "12345". iStart is then 9, and the
                // loop reads another entry if bytes remain.
                if (dFields.TryGetValue(FieldNumber.FIELD_47, out c))
                {
                    iStart = 0;
                    // The loop ends once iStart reaches or passes the end of c, so an empty field
                    // assigns nothing. A length that overshoots the array leaves iStart past the
                    // end, and the loop stops after getStr has stored a short value.
                    while (c != null && iStart < c.Length)
                    {
                        // The tag is decoded with the same mapping as values, so the raw bytes 10
                        // and 3 also yield "A3".
                        sTag = getStr(c, ref sCurrField, bWithComma, bIsBinary, iStart, 2);
                        iStart = iStart + 2;
                        // The length is decimal text converted with Convert.ToInt32, so "05" is 5.
                        // A length byte in the range 10 to 35 decodes to a letter and throws
                        // FormatException, which the outer catch turns into a false result.
                        iLength = Convert.ToInt32(getStr(c, ref sCurrField, bWithComma, bIsBinary, iStart, 2));
                        iStart = iStart + 2;
                        // A length of zero gives an empty string and still consumes the four
                        // header bytes.
                        sStr = getStr(c, ref sCurrField, bWithComma, bIsBinary, iStart, iLength);

                        // Tags are matched as exact, case-sensitive strings. A tag that appears
                        // twice overwrites the earlier value with the later one.
                        switch (sTag)
                        {
                            case "A2":
                                RequestObj.dspMessages_47.addDspBalance.value = sStr;
                                break;
                            case "A3":
                                RequestObj.dspMessages_47.dspBalance.value = sStr;
                                break;
                            case "A4":
                                RequestObj.dspMessages_47.addDspF111.value = sStr;
                                break;
                            case "A5":
                                RequestObj.dspMessages_47.zData.value = sStr;
                                break;

                            // An unknown tag is noted in sException and its value is skipped;
                            // conversion continues with the next entry.
                            default:
                                sException = sException + " unrecognized  FIELD_47 - tag " + sTag;
                                break;
                        }

                        // Skipping by iLength, not by the length of the decoded value, keeps the
                        // next tag aligned however getStr expanded the bytes.
                        iStart = iStart + iLength;
                    }
                }
                else RequestObj.dspMessages_47.bIsExist = false;
                #endregion
                #region subfields
                // Field 48 uses the same entry layout. Its tags are matched only inside this
                // switch, so "C0" here and "C0" in field 53 fill different members.
                if (dFields.TryGetValue(FieldNumber.FIELD_48, out c))
                {
                    iStart = 0;
                    while (c != null && iStart < c.Length)
                    {
                        sTag = getStr(c, ref sCurrField, bWithComma, bIsBinary, iStart, 2);
                        iStart = iStart + 2;
                        iLength = Convert.ToInt32(getStr(c, ref sCurrField, bWithComma, bIsBinary, iStart, 2));
                        iStart = iStart + 2;
                        sStr = getStr(c, ref sCurrField, bWithComma, bIsBinary, iStart, iLength);

                        switch (sTag)
                        {
                            case "B0":
                                RequestObj.additionalData_48.mustCvv.value = sStr;
                                break;
                            case "B1":
                                RequestObj.additionalData_48.cvv2Number.value = sStr;
                                break;
                            case "B2":
                                RequestObj.additionalData_48.flagCvv2.value = sStr;
                                break;
                            case "B3":
                                RequestObj.additionalData_48.responseCvv2.value = sStr;
                                break;
                            case "B4":
                                RequestObj.additionalData_48.mustTz.value = sStr;
                                break;
                            case "B5":
                                RequestObj.additionalData_48.flagId.value = sStr;
                                break;
                            case "B6":
                                RequestObj.additionalData_48.idNumber.value = sStr;
                                break;
                            case "B7":
                                RequestObj.additionalData_48.responseId.value = sStr;
                                break;
                            case "B8":
                                RequestObj.additionalData_48.authValidation.value = sStr;
                                break;
                            case "C0":
                                RequestObj.additionalData_48.specialProjectCode.value = sStr;
                                break;
                            case "C1":
                                RequestObj.additionalData_48.specialProjectInfo1.value = sStr;
                                break;
                            case "D1":
                                RequestObj.additionalData_48.conversionProvider.value = sStr;
                                break;
                            case "D2":
                                RequestObj.additionalData_48.solekAuthNo.value = sStr;
                                break;

                            default:
                                sException = sException + " unrecognized  FIELD_48 - tag " + sTag;
                                break;
                        }

                        iStart = iStart + iLength;
                    }
                }
                else RequestObj.additionalData_48.bIsExist = false;
                #endregion


                // Currency codes are taken as decoded text; field 51 below is handled the same
                // way.
                if (dFields.TryGetValue(FieldNumber.FIELD_49, out c))
                    RequestObj.currency_49.value = getStr(c, ref sCurrField, bWithComma, bIsBinary);
                else RequestObj.currency_49.bIsExist = false;

                if (dFields.TryGetValue(FieldNumber.FIELD_51, out c))
                    RequestObj.conversionCurrency_51.value = getStr(c, ref sCurrField, bWithComma, bIsBinary);
                else RequestObj.conversionCurrency_51.bIsExist = false;
                #region subfields
                // Field 53 entries are walked exactly like those of field 47. A value that runs
                // past the end is cut short inside getStr, and the tag is still stored.
                if (dFields.TryGetValue(FieldNumber.FIELD_53, out c))
                {
                    iStart = 0;
                    while (c != null && iStart < c.Length)
                    {
                        sTag = getStr(c, ref sCurrField, bWithComma, bIsBinary, iStart, 2);
                        iStart = iStart + 2;
                        iLength = Convert.ToInt32(getStr(c, ref sCurrField, bWithComma, bIsBinary, iStart, 2));
                        iStart = iStart + 2;
                        sStr = getStr(c, ref sCurrField, bWithComma, bIsBinary, iStart, iLength);

                        switch (sTag)
                        {
                            case "C0":
                                RequestObj.security_53.eci.value = sStr;
                                break;
                            case "C1":
                                RequestObj.security_53.cavvUcaf.value = sStr;
                                break;
                            case "C3":
                                RequestObj.security_53.xid.value = sStr;
                                break;
                            case "C4":
                                RequestObj.security_53.cavvUcafResult.value = sStr;
                                break;
                            case "D0":
                                RequestObj.security_53.otp.value = sStr;
                                break;
                            case "E0":
                                RequestObj.security_53.capDpa.value = sStr;
                                break;
                            case "E1":
                                RequestObj.security_53.capResults.value = sStr;
                                break;
                            case "E3":
                                RequestObj.security_53.infoTranCode.value = sStr;
                                break;

                            default:
                                sException = sException + " unrecognized  FIELD_53 - tag " + sTag;
                                break;
                        }

                        iStart = iStart + iLength;
                    }
                }
                else RequestObj.security_53.bIsExist = false;
                #endregion
                #region subfields
                // Field 54 accepts three tags. Any other tag in this field is reported through
                // sException and skipped.
                if (dFields.TryGetValue(FieldNumber.FIELD_54, out c))
                {
                    iStart = 0;
                    while (c != null && iStart < c.Length)
                    {
                        sTag = getStr(c, ref sCurrField, bWithComma, bIsBinary, iStart, 2);
                        iStart = iStart + 2;
                        iLength = Convert.ToInt32(getStr(c, ref sCurrField, bWithComma, bIsBinary, iStart, 2));
                        iStart = iStart + 2;
                        sStr = getStr(c, ref sCurrField, bWithComma, bIsBinary, iStart, iLength);

                        switch (sTag)
                        {
                            case "A0":
                                RequestObj.additionalAmounts_54.cashbackAmount.value = sStr;
                                break;
                            case "A1":
                                RequestObj.additionalAmounts_54.tip.value = sStr;
                                break;
                            case "A2":
                                RequestObj.additionalAmounts_54.commission.value = sStr;
                                break;

                            default:
                                sException = sException + " unrecognized  FIELD_54 - tag " + sTag;
                                break;
                        }

                        iStart = iStart + iLength;
                    }
                }
                else RequestObj.additionalAmounts_54.bIsExist = false;
                #endregion

                // Field 55 goes through the same mapping. Bytes outside letters, digits and the
                // range 10 to 35 appear as their decimal values run together with no separator,
                // because bWithComma is false: bytes 159 and 2 give "1592".
                if (dFields.TryGetValue(FieldNumber.FIELD_55, out c))
                    RequestObj.emvData_55.value = getStr(c, ref sCurrField, bWithComma, bIsBinary);
                else RequestObj.emvData_55.bIsExist = false;
                #region subfields
                // Field 57 carries credit and standing-order entries in the same tag-length-value
                // form.
                if (dFields.TryGetValue(FieldNumber.FIELD_57, out c))
                {
                    iStart = 0;
                    while (c != null && iStart < c.Length)
                    {
                        sTag = getStr(c, ref sCurrField, bWithComma, bIsBinary, iStart, 2);
                        iStart = iStart + 2;
                        iLength = Convert.ToInt32(getStr(c, ref sCurrField, bWithComma, bIsBinary, iStart, 2));
                        iStart = iStart + 2;
                        sStr = getStr(c, ref sCurrField, bWithComma, bIsBinary, iStart, iLength);

                        switch (sTag)
                        {
                            case "A0":
                                RequestObj.creditTerms_57.CreditTerms.value = sStr;
                                break;
                            case "B0":
                                RequestObj.creditTerms_57.firstPayment.value = sStr;
                                break;
                            case "B1":
                                RequestObj.creditTerms_57.notFirstPayment.value = sStr;
                                break;
                            case "B2":
                                RequestObj.creditTerms_57.noPayments.value = sStr;
                                break;
                            case "C0":
                                RequestObj.creditTerms_57.creditNoPayments.value = sStr;
                                break;
                            case "D1":
                                RequestObj.creditTerms_57.indxPayment.value = sStr;
                                break;
                            case "E0":
                                RequestObj.creditTerms_57.stndOrdrNo.value = sStr;
                                break;
                            case "E1":
                                RequestObj.creditTerms_57.stndOrdrTotalNo.value = sStr;
                                break;
                            case "E2":
                                RequestObj.creditTerms_57.stndOrdrTotalSum.value = sStr;
                                break;
                            case "E3":
                                RequestObj.creditTerms_57.stndOrdrUniqueRef.value = sStr;
                                break;
                            case "E5":
                                RequestObj.creditTerms_57.stndOrdrFreq.value = sStr;
                                break;

                            default:
                                sException = sException + "unrecognized  FIELD_57 - tag " + sTag;
                                break;
                        }

                        iStart = iStart + iLength;
                    }
                }
                else RequestObj.creditTerms_57.bIsExist = false;
                #endregion
                #region subfields
                // Field 58 entries follow the same walk. Tags A1, A4 and A8 are not listed, so
                // they land in the default branch.
                if (dFields.TryGetValue(FieldNumber.FIELD_58, out c))
                {
                    iStart = 0;
                    while (c != null && iStart < c.Length)
                    {
                        sTag = getStr(c, ref sCurrField, bWithComma, bIsBinary, iStart, 2);
                        iStart = iStart + 2;
                        iLength = Convert.ToInt32(getStr(c, ref sCurrField, bWithComma, bIsBinary, iStart, 2));
                        iStart = iStart + 2;
                        sStr = getStr(c, ref sCurrField, bWithComma, bIsBinary, iStart, iLength);

                        switch (sTag)
                        {
                            case "A0":
                                RequestObj.specialPaymentTerms_58.deferMonths.value = sStr;
                                break;
                            case "A2":
                                RequestObj.specialPaymentTerms_58.ipayAmount.value = sStr;
                                break;
                            case "A3":
                                RequestObj.specialPaymentTerms_58.ipayNumber.value = sStr;
                                break;
                            case "A5":
                                RequestObj.specialPaymentTerms_58.offerCode.value = sStr;
                                break;
                            case "A6":
                                RequestObj.specialPaymentTerms_58.dueDate.value = sStr;
                                break;
                            case "A7":
                                RequestObj.specialPaymentTerms_58.ipayCode.value = sStr;
                                break;
                            case "A9":
                                RequestObj.specialPaymentTerms_58.moadonCheck.value = sStr;
                                break;
                            case "B1":
                                RequestObj.specialPaymentTerms_58.ipayPercent.value = sStr;
                                break;
                            case "B2":
                                RequestObj.specialPaymentTerms_58.productCode.value = sStr;
                                break;

                            default:
                                sException = sException + "unrecognized  FIELD_58 - tag " + sTag;
                                break;
                        }

                        iStart = iStart + iLength;
                    }
                }
                else RequestObj.specialPaymentTerms_58.bIsExist = false;
                #endregion

                // Field 60 is a single value decoded over its whole array.
                if (dFields.TryGetValue(FieldNumber.FIELD_60, out c))
                    RequestObj.ashReason_60.value = getStr(c, ref sCurrField, bWithComma, bIsBinary);
                else RequestObj.ashReason_60.bIsExist = false;
                #region subfields
                // Field 61 entries use tags A0 to A4; anything else is reported and skipped.
                if (dFields.TryGetValue(FieldNumber.FIELD_61, out c))
                {
                    iStart = 0;
                    while (c != null && iStart < c.Length)
                    {
                        sTag = getStr(c, ref sCurrField, bWithComma, bIsBinary, iStart, 2);
                        iStart = iStart + 2;
                        iLength = Convert.ToInt32(getStr(c, ref sCurrField, bWithComma, bIsBinary, iStart, 2));
                        iStart = iStart + 2;
                        sStr = getStr(c, ref sCurrField, bWithComma, bIsBinary, iStart, iLength);

                        switch (sTag)
                        {
                            case "A0":
                                RequestObj.posData_61.selfServiceTrans.value = sStr;
                                break;
                            case "A1":
                                RequestObj.posData_61.ppStatus.value = sStr;
                                break;
                            case "A2":
                                RequestObj.posData_61.catLevel.value = sStr;
                                break;
                            case "A3":
                                RequestObj.posData_61.ashTermType.value = sStr;
                                break;
                            case "A4":
                                RequestObj.posData_61.mposDeviceType.value = sStr;
                                break;

                            default:
                                sException = sException + "unrecognized  FIELD_61 - tag " + sTag;
                                break;
                        }

                        iStart = iStart + iLength;
                    }
                }
                else RequestObj.posData_61.bIsExist = false;
                #endregion
                #region subfields
                // Field 90 entries fill the originalData_90 members by tags A1 to A9. Tag A0 is
                // not listed and goes to the default branch.
                if (dFields.TryGetValue(FieldNumber.FIELD_90, out c))
                {
                    iStart = 0;
                    while (c != null && iStart < c.Length)
                    {
                        sTag = getStr(c, ref sCurrField, bWithComma, bIsBinary, iStart, 2);
                        iStart = iStart + 2;
                        iLength = Convert.ToInt32(getStr(c, ref sCurrField, bWithComma, bIsBinary, iStart, 2));
                        iStart = iStart + 2;
                        sStr = getStr(c, ref sCurrField, bWithComma, bIsBinary, iStart, iLength);

                        switch (sTag)
                        {
                            case "A1":
                                RequestObj.originalData_90.uid.value = sStr;
                                break;
                            case "A2":
                                RequestObj.originalData_90.tranDate.value = sStr;
                                break;
                            case "A3":
                                RequestObj.originalData_90.tranTime.value = sStr;
                                break;
                            case "A4":
                                RequestObj.originalData_90.amount.value = sStr;
                                break;
                            case "A5":
                                RequestObj.originalData_90.authorizedAmount.value = sStr;
                                break;
                            case "A6":
                                RequestObj.originalData_90.authNum.value = sStr;
                                break;
                            case "A7":
                                RequestObj.originalData_90.authCode.value = sStr;
                                break;
                            case "A8":
                                RequestObj.originalData_90.pinkIncrAuth.value = sStr;
                                break;
                            case "A9":
                                RequestObj.originalData_90.authSolekNum.value = sStr;
                                break;

                            default:
                                sException = sException + "unrecognized  FIELD_90 - tag " + sTag;
                                break;
                        }

                        iStart = iStart + iLength;
                    }
                }
                else RequestObj.originalData_90.bIsExist = false;
                #endregion

                // Fields 104 and 111 are plain values decoded over their whole arrays.
                if (dFields.TryGetValue(FieldNumber.FIELD_104, out c))
                    RequestObj.addendum1Settl_104.value = getStr(c, ref sCurrField, bWithComma, bIsBinary);
                else RequestObj.addendum1Settl_104.bIsExist = false;

                if (dFields.TryGetValue(FieldNumber.FIELD_111, out c))
                    RequestObj.addendum1_111.value = getStr(c, ref sCurrField, bWithComma, bIsBinary);
                else RequestObj.addendum1_111.bIsExist = false;
                #region subfields
                // Field 112 splits into two fixed pieces. As with the other fixed layouts, a
                // missing width returns false without clearing what was already filled.
                if (dFields.TryGetValue(FieldNumber.FIELD_112, out c))
                {
                    iStart = 0;
                    tType = currentAssembly.GetType("EmvTran.clsRavSapakMutav");
                    dSubFields = getSubFieldDictionary(tType, RequestObj.ravSapakMutav_112);

                    if (dSubFields.TryGetValue(1, out iMaxSize))
                    {//sapakMutav
                        RequestObj.ravSapakMutav_112.sapakMutav.value = getStr(c, ref sCurrField, bWithComma, bIsBinary, iStart, iMaxSize);
                        iStart = iStart + iMaxSize;
                    }
                    else return false;// Error

                    if (dSubFields.TryGetValue(2, out iMaxSize))
                    {// sapakMutavNo
                        RequestObj.ravSapakMutav_112.sapakMutavNo.value = getStr(c, ref sCurrField, bWithComma, bIsBinary, iStart, iMaxSize);
                        iStart = iStart + iMaxSize;
                    }
                    else return false;// Error

                }
                else RequestObj.ravSapakMutav_112.bIsExist = false;
                #endregion

                if (dFields.TryGetValue(FieldNumber.FIELD_113, out c))
                    RequestObj.addendum2_113.value = getStr(c, ref sCurrField, bWithComma, bIsBinary);
                else RequestObj.addendum2_113.bIsExist = false;
                #region subfields
                // Field 114 entries use tags A1 to A5 in the same tag-length-value form.
                if (dFields.TryGetValue(FieldNumber.FIELD_114, out c))
                {
                    iStart = 0;
                    while (c != null && iStart < c.Length)
                    {
                        sTag = getStr(c, ref sCurrField, bWithComma, bIsBinary, iStart, 2);
                        iStart = iStart + 2;
                        iLength = Convert.ToInt32(getStr(c, ref sCurrField, bWithComma, bIsBinary, iStart, 2));
                        iStart = iStart + 2;
                        sStr = getStr(c, ref sCurrField, bWithComma, bIsBinary, iStart, iLength);

                        switch (sTag)
                        {
                            case "A1":
                                RequestObj.specialInfo_114.infoRequest.value = sStr;
                                break;
                            case "A2":
                                RequestObj.specialInfo_114.cardName.value = sStr;
                                break;
                            case "A3":
                                RequestObj.specialInfo_114.moadonNumber.value = sStr;
                                break;
                            case "A4":
                                RequestObj.specialInfo_114.cardType.value = sStr;
                                break;
                            case "A5":
                                RequestObj.specialInfo_114.currencyAlfaCode.value = sStr;
                                break;

                            default:
                                sException = sException + "unrecognized  FIELD_114 - tag " + sTag;
                                break;
                        }

                        iStart = iStart + iLength;
                    }
                }
                else RequestObj.specialInfo_114.bIsExist = false;
                #endregion
                #region subfields
                // Field 115 lists tags A0 to A3, A5 and A6. Tag A4 is not listed and is reported
                // as unrecognised.
                if (dFields.TryGetValue(FieldNumber.FIELD_115, out c))
                {
                    iStart = 0;
                    while (c != null && iStart < c.Length)
                    {
                        sTag = getStr(c, ref sCurrField, bWithComma, bIsBinary, iStart, 2);
                        iStart = iStart + 2;
                        iLength = Convert.ToInt32(getStr(c, ref sCurrField, bWithComma, bIsBinary, iStart, 2));
                        iStart = iStart + 2;
                        sStr = getStr(c, ref sCurrField, bWithComma, bIsBinary, iStart, iLength);

                        switch (sTag)
                        {
                            case "A0":
                                RequestObj.softwareDetails_115.manufId.value = sStr;
                                break;
                            case "A1":
                                RequestObj.softwareDetails_115.manufUse.value = sStr;
                                break;
                            case "A2":
                                RequestObj.softwareDetails_115.termSerialNumber.value = sStr;
                                break;
                            case "A3":
                                RequestObj.softwareDetails_115.ashVersion.value = sStr;
                                break;
                            case "A5":
                                RequestObj.softwareDetails_115.pinpadSerialNumber.value = sStr;
                                break;
                            case "A6":
                                RequestObj.softwareDetails_115.pinpadSoftwareVersion.value = sStr;
                                break;

                            default:
                                sException = sException + "unrecognized  FIELD_115 - tag " + sTag;
                                break;
                        }

                        iStart = iStart + iLength;
                    }
                }
                else RequestObj.softwareDetails_115.bIsExist = false;
                #endregion
                #region subfields
                // Field 116 splits into two fixed pieces sized by the members of testFields_116.
                if (dFields.TryGetValue(FieldNumber.FIELD_116, out c))
                {
                    iStart = 0;
                    tType = currentAssembly.GetType("EmvTran.clsTestFields");
                    dSubFields = getSubFieldDictionary(tType, RequestObj.testFields_116);

                    if (dSubFields.TryGetValue(1, out iMaxSize))
                    {// ashtsi
                        RequestObj.testFields_116.ashtsi.value = getStr(c, ref sCurrField, bWithComma, bIsBinary, iStart, iMaxSize);
                        iStart = iStart + iMaxSize;
                    }
                    else return false;// Error

                    if (dSubFields.TryGetValue(2, out iMaxSize))
                    {// ashtvr
                        RequestObj.testFields_116.ashtvr.value = getStr(c, ref sCurrField, bWithComma, bIsBinary, iStart, iMaxSize);
                        iStart = iStart + iMaxSize;
                    }
                    else return false; // Error
                }
                else RequestObj.testFields_116.bIsExist = false;
                #endregion

                // Fields 117 to 119 are plain values decoded over their whole arrays.
                if (dFields.TryGetValue(FieldNumber.FIELD_117, out c))
                    RequestObj.specialPanEntryDesc_117.value = getStr(c, ref sCurrField, bWithComma, bIsBinary);
                else RequestObj.specialPanEntryDesc_117.bIsExist = false;

                if (dFields.TryGetValue(FieldNumber.FIELD_118, out c))
                    RequestObj.addendum2Settl_118.value = getStr(c, ref sCurrField, bWithComma, bIsBinary);
                else RequestObj.addendum2Settl_118.bIsExist = false;

                if (dFields.TryGetValue(FieldNumber.FIELD_119, out c))
                    RequestObj.phaseRequest_119.value = getStr(c, ref sCurrField, bWithComma, bIsBinary);
                else RequestObj.phaseRequest_119.bIsExist = false;
                #region subfields 
                // Field 120 entries use tags A0 to A4 in the same tag-length-value form.
                if (dFields.TryGetValue(FieldNumber.FIELD_120, out c))
                {
                    iStart = 0;
                    while (c != null && iStart < c.Length)
                    {
                        sTag = getStr(c, ref sCurrField, bWithComma, bIsBinary, iStart, 2);
                        iStart = iStart + 2;
                        iLength = Convert.ToInt32(getStr(c, ref sCurrField, bWithComma, bIsBinary, iStart, 2));
                        iStart = iStart + 2;
                        sStr = getStr(c, ref sCurrField, bWithComma, bIsBinary, iStart, iLength);

                        switch (sTag)
                        {
                            case "A0":
                                RequestObj.avs_120.mustAvs.value = sStr;
                                break;
                            case "A1":
                                RequestObj.avs_120.zip.value = sStr;
                                break;
                            case "A2":
                                RequestObj.avs_120.addr.value = sStr;
                                break;
                            case "A3":
                                RequestObj.avs_120.city.value = sStr;
                                break;
                            case "A4":
                                RequestObj.avs_120.responseAvs.value = sStr;
                                break;

                            default:
                                sException = sException + "unrecognized  FIELD_120 - tag " + sTag;
                                break;
                        }

                        iStart = iStart + iLength;
                    }
                }
                else RequestObj.avs_120.bIsExist = false;
                #endregion

                // Fields 122 to 126 are plain values decoded over their whole arrays.
                if (dFields.TryGetValue(FieldNumber.FIELD_122, out c))
                    RequestObj.addendum3Settl_122.value = getStr(c, ref sCurrField, bWithComma, bIsBinary);
                else RequestObj.addendum3Settl_122.bIsExist = false;

                if (dFields.TryGetValue(FieldNumber.FIELD_123, out c))
                    RequestObj.addendum4Settl_123.value = getStr(c, ref sCurrField, bWithComma, bIsBinary);
                else RequestObj.addendum4Settl_123.bIsExist = false;

                if (dFields.TryGetValue(FieldNumber.FIELD_124, out c))
                    RequestObj.ashraitDecision_124.value = getStr(c, ref sCurrField, bWithComma, bIsBinary);
                else RequestObj.ashraitDecision_124.bIsExist = false;

                if (dFields.TryGetValue(FieldNumber.FIELD_126, out c))
                    RequestObj.addendum5Settl_126.value = getStr(c, ref sCurrField, bWithComma, bIsBinary);
                else RequestObj.addendum5Settl_126.bIsExist = false;
                #region subfields
                // Field 127 accepts only tags A0 and A1; every other tag is reported and skipped.
                if (dFields.TryGetValue(FieldNumber.FIELD_127, out c))
                {
                    iStart = 0;
                    while (c != null && iStart < c.Length)
                    {
                        sTag = getStr(c, ref sCurrField, bWithComma, bIsBinary, iStart, 2);
                        iStart = iStart + 2;
                        iLength = Convert.ToInt32(getStr(c, ref sCurrField, bWithComma, bIsBinary, iStart, 2));
                        iStart = iStart + 2;
                        sStr = getStr(c, ref sCurrField, bWithComma, bIsBinary, iStart, iLength);

                        switch (sTag)
                        {
                            case "A0":
                                RequestObj.petrol_127.tidluk.value = sStr;
                                break;
                            case "A1":
                                RequestObj.petrol_127.gasolineType.value = sStr;
                                break;

                            default:
                                sException = sException + "unrecognized  FIELD_127 - tag " + sTag;
                                break;
                        }

                        iStart = iStart + iLength;
                    }
                }
                else RequestObj.petrol_127.bIsExist = false;
                #endregion

                #endregion
            }
            catch (Exception exc)
            {
                // An exception in the decoding, such as a non-numeric length in a tagged field,
                // ends the conversion with false. RequestObj keeps whatever was filled before the
                // failure.
                status = ErrorGlobal.ERROR_MSG_RESP;
                sException = exc.Message;
                ret = false;
            }

            // True here means no exception escaped the steps above, not that status is OK.
            return ret;
        }

        /// <summary> 
        ///  Return string build from byte array buffer    
        /// </summary>  
        /// <param name="b">source tag's buffer</param>  
        /// <param name="sRepresentBinary">ref: binary representation string</param> 
        /// <param name="bWithComma">boolean: if true ==> add commas between results</param>
        /// <param name="bIsBinary">boolean: cancels tag </param>
        /// <returns>string representation of buffer </returns>
        private string getStr(byte[] b, ref string sRepresentBinary, bool bWithComma, bool bIsBinary)
        {
            // Decodes the whole array. A null array throws here, outside the callee's try, so the
            // exception reaches the caller; one case is field 0's slice having been stored as
            // null.
            return getStr(b, ref sRepresentBinary, bWithComma, bIsBinary, 0, b.Length);
        }

        /// <summary> 
        ///  Return string build from byte array buffer    
        /// </summary>  
        /// <param name="b">source tag's buffer</param>  
        /// <param name="sRepresentBinary">ref: binary representation string</param> 
        /// <param name="bWithComma">boolean: if true ==> add commas between results</param>
        /// <param name="bIsBinary">boolean: cancels tag </param>
        /// <param name="iFromPos">tag's position</param>
        /// <param name="iToPos">tag's length</param>
        /// <returns>string representation of buffer </returns>
        private string getStr(byte[] b, ref string sRepresentBinary, bool bWithComma, bool bIsBinary, int iFromPos, int iToPos)
        {
            // The text is built by appending per byte, so its length differs from the byte count
            // whenever a byte becomes several digits.
            string sStr = "";
            try
            {
                sRepresentBinary = "";
                // iToPos is a count, not an end index: bytes iFromPos to iFromPos + iToPos - 1 are
                // read, so (4, 3) reads indexes 4, 5 and 6. A zero or negative count reads nothing
                // and returns an empty string.
                for (int i = iFromPos; i < iFromPos + iToPos; i++)
                {
                    // With bIsBinary false, each byte maps by range. ASCII letters and space are
                    // copied as characters. ASCII digits 48 to 57 become the digit, so 55 gives
                    // "7". Values 10 to 35 become letters A to Z by adding 55, so 12 gives "C".
                    // Every other byte, including 0 to 9, is written as its decimal value, so 5
                    // gives "5" and 200 gives "200". With bIsBinary true, every byte takes that
                    // last form.
                    if ((((b[i] >= 65) && (b[i] <= 90)) || ((b[i] >= 97) && (b[i] <= 122)) || (b[i] == 32)) && !bIsBinary)
                        sStr = sStr + (char)b[i];
                    else if ((b[i] >= 48) && (b[i] <= 57) && !bIsBinary)
                        sStr = sStr + (b[i] - 48);
                    else if ((b[i] > 9) && (b[i] < 36) && !bIsBinary)
                        sStr = sStr + (char)(b[i] + 55);
                    else
                        sStr += b[i];
                    // When set, a comma follows every byte, including the last, as in "1,2,".
                    if (bWithComma)
                        sStr += ",";
                    // The trace lists each index with its byte in base 2 without leading zeros:
                    // byte 5 at index 3 adds "(3)101,".
                    sRepresentBinary += "(" + i + ")" + Convert.ToString(b[i], 2) + "," ;
                }
            }
            catch (Exception exc)
            {
                // A read past the end of b lands here. The characters built so far are still
                // returned, and the failure shows only through status and sException.
                status = ErrorGlobal.ERROR_MSG_RESP;
                sException = exc.Message;
            }


            return sStr;
        }

        /// <summary> 
        ///when a field is a complexed the subFields arranged in a specific order   
        /// </summary>  
        /// <param name="t">subfield object class type </param>  
        /// <param name="obj">instance of object </param>  
        /// <returns>concurrent dictionary contain assembly subfields</returns>
        private ConcurrentDictionary<int, int> getSubFieldDictionary(Type t, object obj)
        {


            // Collects, for a composite field object, the fieldIndex and maxSize of each of its
            // non-public instance members, keyed by fieldIndex. Keying by index lets the caller
            // read subfields in index order, since reflection does not guarantee any member order.
            ConcurrentDictionary<int, int> dFields = new ConcurrentDictionary<int, int>();
            try
            {
                int m, iFieldIndex = -1;
                // Every such member must be a General object. A member of another type throws
                // InvalidCastException and a null member throws NullReferenceException. Both are
                // trapped below, leaving only the members handled before the failure.
                FieldInfo[] iFieldInfo = t.GetFields(BindingFlags.NonPublic | BindingFlags.Instance);
                for (int j = 0; j < iFieldInfo.Length; j++)
                {
                    // fieldIndex is cast to int, and convertToIso looks up that number as 1, 2, 3
                    // and so on.
                    iFieldIndex = (int)((General)iFieldInfo[j].GetValue(obj)).fieldIndex;
                    m = ((General)iFieldInfo[j].GetValue(obj)).maxSize;
                    // TryAdd keeps the first member seen for a repeated index, so two members
                    // sharing an index yield one entry; which one wins depends on reflection
                    // order.
                    dFields.TryAdd(iFieldIndex, m);
                }
            }
            catch (Exception exc)
            {
                
                // The partial dictionary is still returned; the caller notices only when a needed
                // index is missing.
                status = ErrorGlobal.ERROR_MSG_RESP;
                sException = exc.Message;
            }
            return dFields;
        }

        /// <summary> 
        ///this method check that asemble object and check for ecxess field      
        /// </summary>  
        /// <param name="bResponse">buffer contain responce</param>  
        /// <param name="ResponseObj">ref: object of response with null value</param>  
       
        private ConcurrentDictionary<FieldNumber, byte[]> checkResponseObj(byte[] bResponse, clsISO ResponseObj)
        {
            // Walks bResponse from position 0 and returns the raw bytes of each field present,
            // keyed by FieldNumber. It returns null when the bitmap or a flagged field yields no
            // bytes. An exception caught here instead returns whatever was collected up to that
            // point.
            ConcurrentDictionary<FieldNumber, byte[]> dFields = new ConcurrentDictionary<FieldNumber, byte[]>();
            FieldNumber eIndex = FieldNumber.NotSupported;
            try
            {
                // byteBitMap starts as 16 zero bytes, so if clsISO has no field 1 member the loop
                // below sees no flags. The 500-byte c is replaced by the first getField result.
                byte[] byteBitMap = new byte[16], c = new byte[500];
                // A single cursor is shared by every getField call. Each field's FromByte moves it
                // forward, so fields have to be read strictly in bitmap order.
                int iPos = 0;

                Type currentType;
                // This is the only place status is reset, so each conversion starts from OK.
                status = ErrorGlobal.OK;
                var currentAssembly = Assembly.Load("EmvTran");


                FieldInfo[] iFieldInfo;


                currentType = currentAssembly.GetType("EmvTran.clsISO");
                // The members of clsISO are enumerated so that each field number can be tied to
                // the FieldInfo that getField needs.
                iFieldInfo = currentType.GetFields(BindingFlags.NonPublic | BindingFlags.Instance);
                ConcurrentDictionary<FieldNumber, int> dFieldTypes = new ConcurrentDictionary<FieldNumber, int>();
                FieldNumber eFieldIndex;
                int iPosInInfo = 0;
                // build dictionary of fields
                for (int j = 0; j < iFieldInfo.Length; j++)
                {
                    // Values are read from ResponseObj, so every member must be non-null and a
                    // General. Otherwise the cast throws, the catch runs, and an empty dictionary
                    // comes back, which convertToIso treats as every field being absent.
                    eFieldIndex = (FieldNumber)((General)iFieldInfo[j].GetValue(ResponseObj)).fieldIndex;
                    // The value is the member's position in iFieldInfo: if field 2's member is
                    // listed third, FIELD_2 maps to 2. A repeated fieldIndex keeps its first
                    // position.
                    dFieldTypes.TryAdd(eFieldIndex, iPosInInfo);
                    iPosInInfo++;
                }
                iPosInInfo = 0;
                // must be fieldIndex 0
                if (dFieldTypes.TryGetValue(FieldNumber.FIELD_0, out iPosInInfo))
                {
                    // Field 0 is read first, at position 0, and is stored even when its bytes come
                    // back null.
                    c = getField(FieldNumber.FIELD_0, ResponseObj, bResponse, iFieldInfo[iPosInInfo], ref iPos);
                    dFields.TryAdd(FieldNumber.FIELD_0, c);
                }
                // must be fieldIndex 1 - parts array
                if (dFieldTypes.TryGetValue(FieldNumber.FIELD_1, out iPosInInfo))
                {
                    // The bitmap read is treated as 16 bytes, primary then secondary.
                    byteBitMap = getField(FieldNumber.FIELD_1, ResponseObj, bResponse, iFieldInfo[iPosInInfo], ref iPos);
                    // Bit 1 is the top bit (value 128) of the first byte. When it is clear there
                    // is no secondary bitmap, so the last 8 bytes taken belong to the next field.
                    // pos is stepped back 8, and bytes 8 to 15 are zeroed so that no field above
                    // 64 counts as present. A first byte of 0x72 has the top bit clear and takes
                    // this branch; 0xF2 does not.
                    if (byteBitMap != null && ((byteBitMap[0] & Convert.ToInt32(Math.Pow(2, 7))) == 0))
                    {
                        iPos -= 8;
                        for (int iPart = 8; iPart < 16; iPart++)
                            byteBitMap[iPart] = 0;
                    }
                    // The bitmap is stored under FIELD_1 after any zeroing.
                    dFields.TryAdd(FieldNumber.FIELD_1, byteBitMap);
                }

                // A null bitmap means the message cannot be walked, so the caller gets null; this
                // covers getField returning null for field 1.
                if (byteBitMap == null)
                    return null;
                int k, k1, k2;

                // k runs from 1 to 126 and stands for field k + 1, so fields 2 to 127 are checked.
                // Bit 1 was handled above and field 128 is not examined.
                for (k = 1; k < byteBitMap.Length * 8 - 1; k++)
                {
                    eIndex = (FieldNumber)(k + 1);
                    // Bits are numbered from the top of each byte. For field 55, k is 54, so k1 =
                    // 6 and k2 = 7 - 6 = 1, which tests mask 2 in byte 6. For field 3, k is 2,
                    // which gives byte 0 and mask 32.
                    k1 = k / 8;
                    k2 = 7 - (k % 8);
                    // A field is read only if its bit is set and clsISO declares a member for it.
                    // A set bit without a member is skipped without moving pos.
                    if (((byteBitMap[k1] & Convert.ToInt32(Math.Pow(2, k2))) != 0) && dFieldTypes.TryGetValue(eIndex, out iPosInInfo))
                    {
                        // Fields are read in ascending field number, which is the order their
                        // bytes must appear in bResponse, since pos only moves forward apart from
                        // the bitmap step back.
                        c = getField(eIndex, ResponseObj, bResponse, iFieldInfo[iPosInInfo], ref iPos);
                        dFields.TryAdd(eIndex, c);

                        // The null entry is added before this check, but the dictionary is dropped
                        // because null is returned.
                        if (c == null)
                            return null;
                    }
                }
            }
            catch (Exception exc)
            {
                // An exception ends the walk, for example a bitmap shorter than 16 bytes hitting
                // the zeroing loop. The fields gathered so far are still returned, not null.
                status = ErrorGlobal.ERROR_MSG_RESP;
                sException = exc.Message;
            }
            return dFields;
        }

        /// <summary> 
        ///call virtual method fromBystes for every field of object - correspnse to  according response's field    
        /// </summary>  
        /// <param name="fieldIndex">field index</param>  
        /// <param name="ResponseObj">ref: object of response with null value</param>  
        /// <param name="bResponse">buffer contain responce</param>  
        /// <param name="fieldInfo">field information</param>  
        /// <param name="pos">ref: position in the buffer</param>  
        /// <returns>byte array of tag value for ll-lllvar , otherwise value</returns>
        private byte[] getField(FieldNumber fieldIndex, clsISO ResponseObj, byte[] bResponse, FieldInfo fieldInfo, ref int pos)
        {

            // Reads one field from bResponse at pos using the parser of the matching clsISO
            // member, and returns the bytes it produced or null. The first switch picks the member
            // object from the field number. The second dispatches on the declared type name of
            // fieldInfo, so both must describe the same member or the cast throws and null is
            // returned.
            byte[] c = null;
            // obj stays a plain object for a field number with no case, and any type case's cast
            // on it then throws.
            object obj = new object();
            // This instance is replaced by getDetailField before it is used.
            clsDetailField p = new clsDetailField();
            try
            {

                // Maps each supported field number to the clsISO member of that number; the bitmap
                // member is reached here under FIELD_1.
                switch (fieldIndex)
                {
                    case FieldNumber.FIELD_0:
                        obj = ResponseObj.mti_00;
                        break;
                    case FieldNumber.FIELD_1:
                        obj = ResponseObj.bitMap_01;
                        break;
                    case FieldNumber.FIELD_2:
                        obj = ResponseObj.pan_02;
                        break;
                    case FieldNumber.FIELD_3:
                        obj = ResponseObj.tranType_03;
                        break;
                    case FieldNumber.FIELD_4:
                        obj = ResponseObj.transAmount_04;
                        break;
                    case FieldNumber.FIELD_6:
                        obj = ResponseObj.conversionAmount_06;
                        break;
                    case FieldNumber.FIELD_7:
                        obj = ResponseObj.transDateTime_07;
                        break;
                    case FieldNumber.FIELD_9:
                        obj = ResponseObj.conversionRate_09;
                        break;
                    case FieldNumber.FIELD_11:
                        obj = ResponseObj.systemTraceNo_11;
                        break;
                    case FieldNumber.FIELD_14:
                        obj = ResponseObj.expirationDate_14;
                        break;
                    case FieldNumber.FIELD_18:
                        obj = ResponseObj.mcc_18;
                        break;
                    case FieldNumber.FIELD_22:
                        obj = ResponseObj.posEntryMode_22;
                        break;
                    case FieldNumber.FIELD_23:
                        obj = ResponseObj.cardSeqNumber_23;
                        break;
                    case FieldNumber.FIELD_25:
                        obj = ResponseObj.responseCode_25;
                        break;
                    case FieldNumber.FIELD_35:
                        obj = ResponseObj.track2Data_35;
                        break;
                    case FieldNumber.FIELD_37:
                        obj = ResponseObj.rrn_37;
                        break;
                    case FieldNumber.FIELD_38:
                        obj = ResponseObj.authorizationNo_38;
                        break;
                    case FieldNumber.FIELD_39:
                        obj = ResponseObj.f39Response_39;
                        break;
                    case FieldNumber.FIELD_41:
                        obj = ResponseObj.retailer_41;
                        break;
                    case FieldNumber.FIELD_42:
                        obj = ResponseObj.compRetailerNum_42;
                        break;
                    case FieldNumber.FIELD_43:
                        obj = ResponseObj.authCode_43;
                        break;
                    case FieldNumber.FIELD_47:
                        obj = ResponseObj.dspMessages_47;
                        break;
                    case FieldNumber.FIELD_48:
                        obj = ResponseObj.additionalData_48;
                        break;
                    case FieldNumber.FIELD_49:
                        obj = ResponseObj.currency_49;
                        break;
                    case FieldNumber.FIELD_51:
                        obj = ResponseObj.conversionCurrency_51;
                        break;
                    case FieldNumber.FIELD_53:
                        obj = ResponseObj.security_53;
                        break;
                    case FieldNumber.FIELD_54:
                        obj = ResponseObj.additionalAmounts_54;
                        break;
                    case FieldNumber.FIELD_55:
                        obj = ResponseObj.emvData_55;
                        break;
                    case FieldNumber.FIELD_57:
                        obj = ResponseObj.creditTerms_57;
                        break;
                    case FieldNumber.FIELD_58:
                        obj = ResponseObj.specialPaymentTerms_58;
                        break;
                    case FieldNumber.FIELD_59:
                        obj = ResponseObj.messageSpecs_59;
                        break;
                    case FieldNumber.FIELD_60:
                        obj = ResponseObj.ashReason_60;
                        break;
                    case FieldNumber.FIELD_61:
                        obj = ResponseObj.posData_61;
                        break;
                    case FieldNumber.FIELD_90:
                        obj = ResponseObj.originalData_90;
                        break;
                    case FieldNumber.FIELD_104:
                        obj = ResponseObj.addendum1Settl_104;
                        break;
                    case FieldNumber.FIELD_111:
                        obj = ResponseObj.addendum1_111;
                        break;
                    case FieldNumber.FIELD_112:
                        obj = ResponseObj.ravSapakMutav_112;
                        break;
                    case FieldNumber.FIELD_113:
                        obj = ResponseObj.addendum2_113;
                        break;
                    case FieldNumber.FIELD_114:
                        obj = ResponseObj.specialInfo_114;
                        break;
                    case FieldNumber.FIELD_115:
                        obj = ResponseObj.softwareDetails_115;
                        break;
                    case FieldNumber.FIELD_116:
                        obj = ResponseObj.testFields_116;
                        break;
                    case FieldNumber.FIELD_117:
                        obj = ResponseObj.specialPanEntryDesc_117;
                        break;
                    case FieldNumber.FIELD_118:
                        obj = ResponseObj.addendum2Settl_118;
                        break;
                    case FieldNumber.FIELD_119:
                        obj = ResponseObj.phaseRequest_119;
                        break;
                    case FieldNumber.FIELD_120:
                        obj = ResponseObj.avs_120;
                        break;
                    case FieldNumber.FIELD_122:
                        obj = ResponseObj.addendum3Settl_122;
                        break;
                    case FieldNumber.FIELD_123:
                        obj = ResponseObj.addendum4Settl_123;
                        break;
                    case FieldNumber.FIELD_124:
                        obj = ResponseObj.ashraitDecision_124;
                        break;
                    case FieldNumber.FIELD_126:
                        obj = ResponseObj.addendum5Settl_126;
                        break;
                    case FieldNumber.FIELD_127:
                        obj = ResponseObj.petrol_127;
                        break;
                    // Unlisted numbers leave obj as the placeholder object.
                    default:
                        break;
                }
                // Dispatch uses the declared type's short name, not obj's runtime type, so a
                // member declared as a base type but holding a subclass follows the base type's
                // case.
                switch (fieldInfo.FieldType.Name)
                {
                    case "Field":
                        // The descriptor passes the field's clsType, fixSize, runtime type and
                        // maxSize to FromByte together; every case below builds it the same way
                        // for its own class.
                        p = getDetailField(((Field)obj).clsType, ((Field)obj).fixSize, ((Field)obj).GetType(), ((Field)obj).maxSize);
                        // FromByte gets the object, its FieldInfo, the whole message, the
                        // descriptor and the shared cursor by reference, so the next field starts
                        // wherever this call leaves pos.
                        c = ((Field)obj).FromByte(((Field)obj), fieldInfo, ResponseObj, p, bResponse, ref pos);
                        // Each case copies the parser's own message into sException, replacing
                        // whatever was there.
                        sException = ((Field)obj).exception;
                        break;
                    case "clsTransDateTime":
                        p = getDetailField(((clsTransDateTime)obj).clsType, ((clsTransDateTime)obj).fixSize, ((clsTransDateTime)obj).GetType(), ((clsTransDateTime)obj).maxSize);
                        c = ((clsTransDateTime)obj).FromByte(((clsTransDateTime)obj), fieldInfo, ResponseObj, p, bResponse, ref pos);
                        sException = ((clsTransDateTime)obj).exception;
                        break;
                    case "clsConversionRate":
                        p = getDetailField(((clsConversionRate)obj).clsType, ((clsConversionRate)obj).fixSize, ((clsConversionRate)obj).GetType(), ((clsConversionRate)obj).maxSize);
                        c = ((clsConversionRate)obj).FromByte(((clsConversionRate)obj), fieldInfo, ResponseObj, p, bResponse, ref pos);
                        sException = ((clsConversionRate)obj).exception;
                        break;
                    case "clsSystemTraceNo":
                        p = getDetailField(((clsSystemTraceNo)obj).clsType, ((clsSystemTraceNo)obj).fixSize, ((clsSystemTraceNo)obj).GetType(), ((clsSystemTraceNo)obj).maxSize);
                        c = ((clsSystemTraceNo)obj).FromByte(((clsSystemTraceNo)obj), fieldInfo, ResponseObj, p, bResponse, ref pos);
                        sException = ((clsSystemTraceNo)obj).exception;
                        break;

                    case "clsPosEntryMode":
                        p = getDetailField(((clsPosEntryMode)obj).clsType, ((clsPosEntryMode)obj).fixSize, ((clsPosEntryMode)obj).GetType(), ((clsPosEntryMode)obj).maxSize);
                        c = ((clsPosEntryMode)obj).FromByte(((clsPosEntryMode)obj), fieldInfo, ResponseObj, p, bResponse, ref pos);
                        sException = ((clsPosEntryMode)obj).exception;
                        break;
                    case "clsAuthCode":
                        p = getDetailField(((clsAuthCode)obj).clsType, ((clsAuthCode)obj).fixSize, ((clsAuthCode)obj).GetType(), ((clsAuthCode)obj).maxSize);
                        c = ((clsAuthCode)obj).FromByte(((clsAuthCode)obj), fieldInfo, ResponseObj, p, bResponse, ref pos);
                        sException = ((clsAuthCode)obj).exception;
                        break;
                    case "clsDspMessages":
                        p = getDetailField(((clsDspMessages)obj).clsType, ((clsDspMessages)obj).fixSize, ((clsDspMessages)obj).GetType(), ((clsDspMessages)obj).maxSize);
                        c = ((clsDspMessages)obj).FromByte(((clsDspMessages)obj), fieldInfo, ResponseObj, p, bResponse, ref pos);
                        sException = ((clsDspMessages)obj).exception;
                        break;

                    case "clsAdditionalData":
                        p = getDetailField(((clsAdditionalData)obj).clsType, ((clsAdditionalData)obj).fixSize, ((clsAdditionalData)obj).GetType(), ((clsAdditionalData)obj).maxSize);
                        c = ((clsAdditionalData)obj).FromByte(((clsAdditionalData)obj), fieldInfo, ResponseObj, p, bResponse, ref pos);
                        sException = ((clsAdditionalData)obj).exception;
                        break;
                    case "clsSecurity":
                        p = getDetailField(((clsSecurity)obj).clsType, ((clsSecurity)obj).fixSize, ((clsSecurity)obj).GetType(), ((clsSecurity)obj).maxSize);
                        c = ((clsSecurity)obj).FromByte(((clsSecurity)obj), fieldInfo, ResponseObj, p, bResponse, ref pos);
                        sException = ((clsSecurity)obj).exception;
                        break;
                    case "clsAdditionalAmounts":
                        p = getDetailField(((clsAdditionalAmounts)obj).clsType, ((clsAdditionalAmounts)obj).fixSize, ((clsAdditionalAmounts)obj).GetType(), ((clsAdditionalAmounts)obj).maxSize);
                        c = ((clsAdditionalAmounts)obj).FromByte(((clsAdditionalAmounts)obj), fieldInfo, ResponseObj, p, bResponse, ref pos);
                        sException = ((clsAdditionalAmounts)obj).exception;
                        break;
                    case "clsCreditTerms":
                        p = getDetailField(((clsCreditTerms)obj).clsType, ((clsCreditTerms)obj).fixSize, ((clsCreditTerms)obj).GetType(), ((clsCreditTerms)obj).maxSize);
                        c = ((clsCreditTerms)obj).FromByte(((clsCreditTerms)obj), fieldInfo, ResponseObj, p, bResponse, ref pos);
                        sException = ((clsCreditTerms)obj).exception;
                        break;
                    case "clsSpecialPaymentTerms":
                        p = getDetailField(((clsSpecialPaymentTerms)obj).clsType, ((clsSpecialPaymentTerms)obj).fixSize, ((clsSpecialPaymentTerms)obj).GetType(), ((clsSpecialPaymentTerms)obj).maxSize);
                        c = ((clsSpecialPaymentTerms)obj).FromByte(((clsSpecialPaymentTerms)obj), fieldInfo, ResponseObj, p, bResponse, ref pos);
                        sException = ((clsSpecialPaymentTerms)obj).exception;
                        break;
                    case "clsMessageSpecs":
                        p = getDetailField(((clsMessageSpecs)obj).clsType, ((clsMessageSpecs)obj).fixSize, ((clsMessageSpecs)obj).GetType(), ((clsMessageSpecs)obj).maxSize);
                        c = ((clsMessageSpecs)obj).FromByte(((clsMessageSpecs)obj), fieldInfo, ResponseObj, p, bResponse, ref pos);
                        sException = ((clsMessageSpecs)obj).exception;
                        break;
                    case "clsPosData":
                        p = getDetailField(((clsPosData)obj).clsType, ((clsPosData)obj).fixSize, ((clsPosData)obj).GetType(), ((clsPosData)obj).maxSize);
                        c = ((clsPosData)obj).FromByte(((clsPosData)obj), fieldInfo, ResponseObj, p, bResponse, ref pos);
                        sException = ((clsPosData)obj).exception;
                        break;
                    case "clsOriginalData":
                        p = getDetailField(((clsOriginalData)obj).clsType, ((clsOriginalData)obj).fixSize, ((clsOriginalData)obj).GetType(), ((clsOriginalData)obj).maxSize);
                        c = ((clsOriginalData)obj).FromByte(((clsOriginalData)obj), fieldInfo, ResponseObj, p, bResponse, ref pos);
                        sException = ((clsOriginalData)obj).exception;
                        break;

                    case "clsRavSapakMutav":
                        p = getDetailField(((clsRavSapakMutav)obj).clsType, ((clsRavSapakMutav)obj).fixSize, ((clsRavSapakMutav)obj).GetType(), ((clsRavSapakMutav)obj).maxSize);
                        c = ((clsRavSapakMutav)obj).FromByte(((clsRavSapakMutav)obj), fieldInfo, ResponseObj, p, bResponse, ref pos);
                        sException = ((clsRavSapakMutav)obj).exception;
                        break;
                    case "clsSpecialInfo":
                        p = getDetailField(((clsSpecialInfo)obj).clsType, ((clsSpecialInfo)obj).fixSize, ((clsSpecialInfo)obj).GetType(), ((clsSpecialInfo)obj).maxSize);
                        c = ((clsSpecialInfo)obj).FromByte(((clsSpecialInfo)obj), fieldInfo, ResponseObj, p, bResponse, ref pos);
                        sException = ((clsSpecialInfo)obj).exception;
                        break;
                    case "clsSoftwareDetails":
                        p = getDetailField(((clsSoftwareDetails)obj).clsType, ((clsSoftwareDetails)obj).fixSize, ((clsSoftwareDetails)obj).GetType(), ((clsSoftwareDetails)obj).maxSize);
                        c = ((clsSoftwareDetails)obj).FromByte(((clsSoftwareDetails)obj), fieldInfo, ResponseObj, p, bResponse, ref pos);
                        sException = ((clsSoftwareDetails)obj).exception;
                        break;
                    case "clsTestFields":
                        p = getDetailField(((clsTestFields)obj).clsType, ((clsTestFields)obj).fixSize, ((clsTestFields)obj).GetType(), ((clsTestFields)obj).maxSize);
                        c = ((clsTestFields)obj).FromByte(((clsTestFields)obj), fieldInfo, ResponseObj, p, bResponse, ref pos);
                        sException = ((clsTestFields)obj).exception;
                        break;

                    case "clsAvs":
                        p = getDetailField(((clsAvs)obj).clsType, ((clsAvs)obj).fixSize, ((clsAvs)obj).GetType(), ((clsAvs)obj).maxSize);
                        c = ((clsAvs)obj).FromByte(((clsAvs)obj), fieldInfo, ResponseObj, p, bResponse, ref pos);
                        sException = ((clsAvs)obj).exception;
                        break;
                    case "clsPetrol":
                        p = getDetailField(((clsPetrol)obj).clsType, ((clsPetrol)obj).fixSize, ((clsPetrol)obj).GetType(), ((clsPetrol)obj).maxSize);
                        c = ((clsPetrol)obj).FromByte(((clsPetrol)obj), fieldInfo, ResponseObj, p, bResponse, ref pos);
                        sException = ((clsPetrol)obj).exception;
                        break;
                    // A declared type not listed here leaves c null, which is reported as an error
                    // for this field.
                    default:
                        break;
                }
                // Appends the field number so the message names the field that failed, as in " in
                // field number FIELD_35".
                if (c == null)
                {
                    status = ErrorGlobal.ERROR_MSG_RESP;
                    sException += " in field number " + fieldIndex;

                }
            }
            catch (Exception exc)
            {
                // A cast or parser exception is reported with the field number and null is
                // returned. For the bitmap or any flagged field, that makes checkResponseObj
                // return null.
                status = ErrorGlobal.ERROR_MSG_RESP;
                sException = exc.Message + " in field number " + fieldIndex;

            }

            return c;
        }

        /// <summary> 
        ///create object of detailField
        /// </summary>  
        /// <param name="t">field type alfaNumSpecial/alfaSpecial/numeric/binary/field</param>  
        /// <param name="bFixSize">fix size-or-llvar/lllvar/ size</param>  
        /// <param name="tCls">clr of field</param>  
        /// <param name="maxSize">field maximum size</param>  

        private clsDetailField getDetailField(FieldType t, FixSize bFixSize, Type tCls, int maxSize)
        {
            // Packs the four values it is handed into a new clsDetailField.
            clsDetailField ret = new clsDetailField();
            try
            {
                ret.fType = t;
                ret.fFixSize = bFixSize;
                ret.fClsType = tCls;
                ret.fMaxSize = maxSize;
            }
            catch (Exception exc)
            {
                status = ErrorGlobal.ERROR_MSG_RESP;
                sException = exc.Message;
                // Unlike the other helpers, this one rethrows after recording the error, so a
                // failure here reaches getField's catch.
                throw;
            }
            return ret;
        }



    }
}
