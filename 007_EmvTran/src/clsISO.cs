/*
 * Builds a blank transaction record: the constructor gives every member an empty value and sets
 * its type, size and ISO field number, so callers only fill in values. Plain members are Field
 * objects set up by Init. Composite members are General subclasses that take a FixSize, a field
 * number and FieldType.BCD, and store them as fixSize, fieldIndex and clsType. The Init calls that
 * pass no FixSize are the fixed-width fields, while pan_02, track2Data_35, emvData_55 and the
 * addendum fields pass FixSize.FS_VAR.
 */
using System;
using ModelData;

namespace EmvTran {
    /// <summary>
    /// A transaction record as its ISO 8583 fields. Every member is a Field or a General-derived
    /// class whose fieldIndex is its ISO field number; clsConvertToISO reads them by reflection.
    /// </summary>
    [Serializable]
    public class clsISO {
        /// <summary>
        /// Members are declared in ascending field number, and each name's suffix repeats the
        /// number its constructor call passes. Keep the two in step when adding a field.
        /// </summary>
        public Field mti_00 { get; set; }
        public Field bitMap_01 { get; set; }
        public Field pan_02 { get; set; }
        public Field tranType_03 { get; set; }
        public Field transAmount_04 { get; set; }
        public Field conversionAmount_06 { get; set; }
        public clsTransDateTime transDateTime_07 { get; set; }
        public clsConversionRate conversionRate_09 { get; set; }
        public clsSystemTraceNo systemTraceNo_11 { get; set; }
        public Field expirationDate_14 { get; set; }
        public Field mcc_18 { get; set; }
        public clsPosEntryMode posEntryMode_22 { get; set; }
        public Field cardSeqNumber_23 { get; set; }
        public Field responseCode_25 { get; set; }
        public Field track2Data_35 { get; set; }
        public Field rrn_37 { get; set; }
        public Field authorizationNo_38 { get; set; }
        public Field f39Response_39 { get; set; }
        public Field retailer_41 { get; set; }
        public Field compRetailerNum_42 { get; set; }
        public clsAuthCode authCode_43 { get; set; }
        public clsDspMessages dspMessages_47 { get; set; }
        public clsAdditionalData additionalData_48 { get; set; }
        public Field currency_49 { get; set; }
        public Field conversionCurrency_51 { get; set; }
        public clsSecurity security_53 { get; set; }
        public clsAdditionalAmounts additionalAmounts_54 { get; set; }
        public Field emvData_55 { get; set; }
        public clsCreditTerms creditTerms_57 { get; set; }
        public clsSpecialPaymentTerms specialPaymentTerms_58 { get; set; }
        public clsMessageSpecs messageSpecs_59 { get; set; }
        public Field ashReason_60 { get; set; }
        public clsPosData posData_61 { get; set; }
        public clsOriginalData originalData_90 { get; set; }
        /// <summary>
        /// The five settlement addenda sit at 104, 118, 122, 123 and 126. Fields 111 and 113 are
        /// separate addendum fields without Settl in their names.
        /// </summary>
        public Field addendum1Settl_104 { get; set; }
        public Field addendum1_111 { get; set; }
        public clsRavSapakMutav ravSapakMutav_112 { get; set; }
        public Field addendum2_113 { get; set; }
        public clsSpecialInfo specialInfo_114 { get; set; }
        public clsSoftwareDetails softwareDetails_115 { get; set; }
        public clsTestFields testFields_116 { get; set; }
        public Field specialPanEntryDesc_117 { get; set; }
        public Field addendum2Settl_118 { get; set; }
        public Field phaseRequest_119 { get; set; }
        public clsAvs avs_120 { get; set; }
        public Field addendum3Settl_122 { get; set; }
        public Field addendum4Settl_123 { get; set; }
        public Field ashraitDecision_124 { get; set; }
        public Field addendum5Settl_126 { get; set; }
        public clsPetrol petrol_127 { get; set; }

        /// <summary>
        /// Numbers are packed BCD (n), text is one byte a character (an); variable fields carry a
        /// length prefix, composite ones a tag and length before each sub-field.
        /// </summary>
        public clsISO() {
            // The message type and the bitmap take FIELD_0 and FIELD_1, so they are numbered like
            // any other field.
            mti_00 = new Field().Init(4, "", FieldType.FT_NUM, FieldNumber.FIELD_0);
            // This is 16 wide with FT_BITS; ashReason_60 is the only other FT_BITS member, at 7
            // wide.
            bitMap_01 = new Field().Init(16, "", FieldType.FT_BITS, FieldNumber.FIELD_1);
            // The PAN is the first variable field: size 19 and FS_VAR, but with no FieldKind,
            // unlike track 2 (LL_VAR) and field 55 (S_VAR).
            pan_02 = new Field().Init(19, "", FieldType.FT_NUM, FieldNumber.FIELD_2, FixSize.FS_VAR);
            tranType_03 = new Field().Init(2, "", FieldType.FT_NUM, FieldNumber.FIELD_3);
            transAmount_04 = new Field().Init(12, "", FieldType.FT_NUM, FieldNumber.FIELD_4);
            conversionAmount_06 = new Field().Init(12, "", FieldType.FT_NUM, FieldNumber.FIELD_6);
            transDateTime_07 = new clsTransDateTime(FixSize.FixedLen, FieldNumber.FIELD_7, FieldType.BCD);
            conversionRate_09 = new clsConversionRate(FixSize.FixedLen, FieldNumber.FIELD_9, FieldType.BCD);
            systemTraceNo_11 = new clsSystemTraceNo(FixSize.FixedLen, FieldNumber.FIELD_11, FieldType.BCD);
            expirationDate_14 = new Field().Init(4, "", FieldType.FT_NUM, FieldNumber.FIELD_14);
            mcc_18 = new Field().Init(4, "", FieldType.FT_NUM, FieldNumber.FIELD_18);
            posEntryMode_22 = new clsPosEntryMode(FixSize.FixedLen, FieldNumber.FIELD_22, FieldType.BCD);
            cardSeqNumber_23 = new Field().Init(3, "", FieldType.FT_NUM, FieldNumber.FIELD_23);
            responseCode_25 = new Field().Init(2, "", FieldType.FT_NUM, FieldNumber.FIELD_25);
            // Track 2 is packed as hex digits, the separator being 'D'.
            track2Data_35 = new Field().Init(37, "", FieldType.FT_TRACK2, FieldNumber.FIELD_35, FixSize.FS_VAR, FieldKind.LL_VAR);
            // rrn_37, authorizationNo_38 and f39Response_39 are the fixed-width FT_ALNUM fields,
            // 12, 7 and 2 wide.
            rrn_37 = new Field().Init(12, "", FieldType.FT_ALNUM, FieldNumber.FIELD_37);
            authorizationNo_38 = new Field().Init(7, "", FieldType.FT_ALNUM, FieldNumber.FIELD_38);
            f39Response_39 = new Field().Init(2, "", FieldType.FT_ALNUM, FieldNumber.FIELD_39);
            // retailer_41 is 10 numeric digits and compRetailerNum_42 is 7, both fixed width.
            retailer_41 = new Field().Init(10, "", FieldType.FT_NUM, FieldNumber.FIELD_41);
            compRetailerNum_42 = new Field().Init(7, "", FieldType.FT_NUM, FieldNumber.FIELD_42);
            authCode_43 = new clsAuthCode(FixSize.FixedLen, FieldNumber.FIELD_43, FieldType.BCD);
            dspMessages_47 = new clsDspMessages(FixSize.FS_VAR, FieldNumber.FIELD_47, FieldType.BCD);
            additionalData_48 = new clsAdditionalData(FixSize.FS_VAR, FieldNumber.FIELD_48, FieldType.BCD);
            currency_49 = new Field().Init(3, "", FieldType.FT_NUM, FieldNumber.FIELD_49);
            conversionCurrency_51 = new Field().Init(3, "", FieldType.FT_NUM, FieldNumber.FIELD_51);
            security_53 = new clsSecurity(FixSize.FS_VAR, FieldNumber.FIELD_53, FieldType.BCD);
            additionalAmounts_54 = new clsAdditionalAmounts(FixSize.FS_VAR, FieldNumber.FIELD_54, FieldType.BCD);
            // EMV data: hex digits, the length prefix counting bytes.
            emvData_55 = new Field().Init(255, "", FieldType.FT_CHAR, FieldNumber.FIELD_55, FixSize.FS_VAR, FieldKind.S_VAR);
            creditTerms_57 = new clsCreditTerms(FixSize.FS_VAR, FieldNumber.FIELD_57, FieldType.BCD);
            // Each FS_VAR composite class shown here sets maxSize to 99 and gives every sub-field
            // a tag string such as "A0".
            specialPaymentTerms_58 = new clsSpecialPaymentTerms(FixSize.FS_VAR, FieldNumber.FIELD_58, FieldType.BCD);
            // The FixedLen composites clsMessageSpecs, clsRavSapakMutav and clsTestFields pass no
            // tags. Their maxSize equals the sum of their parts' sizes: 29, 11 and 4.
            messageSpecs_59 = new clsMessageSpecs(FixSize.FixedLen, FieldNumber.FIELD_59, FieldType.BCD);
            // The seven reason bytes as clsCommon.getAshReason writes them: "0,8,0,0,0,0,0,".
            ashReason_60 = new Field().Init(7, "", FieldType.FT_BITS, FieldNumber.FIELD_60);
            posData_61 = new clsPosData(FixSize.FS_VAR, FieldNumber.FIELD_61, FieldType.BCD);
            originalData_90 = new clsOriginalData(FixSize.FS_VAR, FieldNumber.FIELD_90, FieldType.BCD);
            // Each addendum field is FT_ALNUM with size 99 and FS_VAR, so its length is variable
            // within that size.
            addendum1Settl_104 = new Field().Init(99, "", FieldType.FT_ALNUM, FieldNumber.FIELD_104, FixSize.FS_VAR);
            addendum1_111 = new Field().Init(99, "", FieldType.FT_ALNUM, FieldNumber.FIELD_111, FixSize.FS_VAR);
            // Field 112 is FixedLen, sitting between the FS_VAR fields 111 and 113. Its two parts,
            // of 1 and 10, fill its maxSize of 11 exactly.
            ravSapakMutav_112 = new clsRavSapakMutav(FixSize.FixedLen, FieldNumber.FIELD_112, FieldType.BCD);
            addendum2_113 = new Field().Init(99, "", FieldType.FT_ALNUM, FieldNumber.FIELD_113, FixSize.FS_VAR);
            specialInfo_114 = new clsSpecialInfo(FixSize.FS_VAR, FieldNumber.FIELD_114, FieldType.BCD);
            softwareDetails_115 = new clsSoftwareDetails(FixSize.FS_VAR, FieldNumber.FIELD_115, FieldType.BCD);
            testFields_116 = new clsTestFields(FixSize.FixedLen, FieldNumber.FIELD_116, FieldType.BCD);
            // Fields 117, 119 and 124 are each a single numeric digit.
            specialPanEntryDesc_117 = new Field().Init(1, "", FieldType.FT_NUM, FieldNumber.FIELD_117);
            addendum2Settl_118 = new Field().Init(99, "", FieldType.FT_ALNUM, FieldNumber.FIELD_118, FixSize.FS_VAR);
            phaseRequest_119 = new Field().Init(1, "", FieldType.FT_NUM, FieldNumber.FIELD_119);
            // The five tagged parts of avs_120 add to 59, within its maxSize of 99.
            avs_120 = new clsAvs(FixSize.FS_VAR, FieldNumber.FIELD_120, FieldType.BCD);
            addendum3Settl_122 = new Field().Init(99, "", FieldType.FT_ALNUM, FieldNumber.FIELD_122, FixSize.FS_VAR);
            addendum4Settl_123 = new Field().Init(99, "", FieldType.FT_ALNUM, FieldNumber.FIELD_123, FixSize.FS_VAR);
            ashraitDecision_124 = new Field().Init(1, "", FieldType.FT_NUM, FieldNumber.FIELD_124);
            addendum5Settl_126 = new Field().Init(99, "", FieldType.FT_ALNUM, FieldNumber.FIELD_126, FixSize.FS_VAR);
            // petrol_127 is the last member, so nothing is set up above field 127.
            petrol_127 = new clsPetrol(FixSize.FS_VAR, FieldNumber.FIELD_127, FieldType.BCD);
        }
    }
}
