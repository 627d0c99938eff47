/*
 * Collects thirteen tagged sub-fields under one General entry with a maximum size of 99, numbered
 * FN_1 to FN_13 in the order they are declared. All are numeric except conversionProvider, which
 * is FT_CHAR of up to 25 characters, and solekAuthNo, which is FT_ALNUM of up to seven. Only the
 * mustCvv getter normalizes, by trimming and writing back through Field.value; the other getters
 * return the stored field unchanged.
 */
using System;
using ModelData;

namespace EmvTran {
    [Serializable]
    public class clsAdditionalData : General {
        private Field _mustCvv;
        private Field _cvv2Number;
        private Field _flagCvv2;
        private Field _responseCvv2;
        private Field _mustTz;
        private Field _flagId;
        private Field _idNumber;
        private Field _responseId;
        private Field _authValidation;
        private Field _specialProjectCode;
        private Field _specialProjectInfo1;
        private Field _conversionProvider;
        private Field _solekAuthNo;
        /// <summary>
        /// Every sub-field is marked as existing. All start empty except flagCvv2, which starts as
        /// "0", and conversionProvider, which starts as a single space. Digit limits: idNumber
        /// nine, specialProjectInfo1 ten, cvv2Number four, specialProjectCode two, and one for each
        /// remaining numeric field. The limits are enforced only when a value is later written
        /// through Field.value.
        /// </summary>
        public  clsAdditionalData(FixSize bFixSize, FieldNumber curIndex, FieldType t) {
            this.fieldIndex = curIndex;
            this.fixSize = bFixSize;
            this.clsType = t;
            this.maxSize = 99;
            this._mustCvv = new Field().Init(1, "", FieldType.FT_NUM, true, "B0", FieldNumber.FN_1);
            this._cvv2Number = new Field().Init(4, "", FieldType.FT_NUM, true, "B1", FieldNumber.FN_2);
            this._flagCvv2 = new Field().Init(1, "0", FieldType.FT_NUM, true, "B2", FieldNumber.FN_3);
            this._responseCvv2 = new Field().Init(1, "", FieldType.FT_NUM, true, "B3", FieldNumber.FN_4);
            this._mustTz = new Field().Init(1, "", FieldType.FT_NUM, true, "B4", FieldNumber.FN_5);
            this._flagId = new Field().Init(1, "", FieldType.FT_NUM, true, "B5", FieldNumber.FN_6);
            this._idNumber = new Field().Init(9, "", FieldType.FT_NUM, true, "B6", FieldNumber.FN_7);
            this._responseId = new Field().Init(1, "", FieldType.FT_NUM, true, "B7", FieldNumber.FN_8);
            this._authValidation = new Field().Init(1, "", FieldType.FT_NUM, true, "B8", FieldNumber.FN_9);
            this._specialProjectCode = new Field().Init(2, "", FieldType.FT_NUM, true, "C0", FieldNumber.FN_10);
            this._specialProjectInfo1 = new Field().Init(10, "", FieldType.FT_NUM, true, "C1", FieldNumber.FN_11);
            this._conversionProvider = new Field().Init(25, " ", FieldType.FT_CHAR, true, "D1", FieldNumber.FN_12);
            this._solekAuthNo = new Field().Init(7, "", FieldType.FT_ALNUM, true, "D2", FieldNumber.FN_13);
        }
        /// <summary>
        /// Leaves every sub-field null, so each must be assigned through its setter before the
        /// getters can be used.
        /// </summary>
        public clsAdditionalData() {
        }
        public Field solekAuthNo {
            get {
                _solekAuthNo.value.Trim();
                return _solekAuthNo;
            }
            set {
                _solekAuthNo = value;
            }
        }
        public Field conversionProvider {
            get {
                _conversionProvider.value.Trim();
                return _conversionProvider;
            }
            set {
                _conversionProvider = value;
            }
        }
        public Field specialProjectInfo1 {
            get {
                return _specialProjectInfo1;
            }
            set {
                _specialProjectInfo1 = value;
            }
        }
        public Field specialProjectCode {
            get {
                return _specialProjectCode;
            }
            set {
                _specialProjectCode = value;
            }
        }
        public Field authValidation {
            get {
                return _authValidation;
            }
            set {
                _authValidation = value;
            }
        }
        public Field responseId {
            get {
                return _responseId;
            }
            set {
                _responseId = value;
            }
        }
        public Field idNumber {
            get {
                return _idNumber;
            }
            set {
                _idNumber = value;
            }
        }
        public Field flagId {
            get {
                return _flagId;
            }
            set {
                _flagId = value;
            }
        }
        public Field mustTz {
            get {
                return _mustTz;
            }
            set {
                _mustTz = value;
            }
        }
        public Field responseCvv2 {
            get {
                return _responseCvv2;
            }
            set {
                _responseCvv2 = value;
            }
        }
        public Field flagCvv2 {
            get {
                return _flagCvv2;
            }
            set {
                _flagCvv2 = value;
            }
        }
        public Field cvv2Number {
            get {
                return _cvv2Number;
            }
            set {
                _cvv2Number = value;
            }
        }
        public Field mustCvv {
            get {
                // Trimming and writing back strips spaces before the field is handed out, e.g. "
                // 1" is stored as "1"; the write passes through Field.value's size check.
                _mustCvv.value = _mustCvv.value.Trim();
                return _mustCvv;
            }
            set {
                _mustCvv = value;
            }
        }

      
   }
}
