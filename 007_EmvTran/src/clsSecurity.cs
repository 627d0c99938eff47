/*
 * Collects eight tagged sub-fields under one General entry with a maximum size of 99, numbered
 * FN_1 to FN_8 in declaration order: C0 eci, C1 cavvUcaf, C3 xid, C4 cavvUcafResult, D0 otp, E0
 * capDpa, E1 capResults and E3 infoTranCode. cavvUcaf (34 characters) and xid (20 characters) are
 * alphanumeric and start as "0"; the others are numeric and start empty. Only the infoTranCode
 * getter normalizes.
 */
using System;
using ModelData;

namespace EmvTran {
    [Serializable]
    public class clsSecurity : General {
        private Field _eci;
        private Field _cavvUcaf;
        private Field _xid;
        private Field _cavvUcafResult;
        private Field _otp;
        private Field _capDpa;
        private Field _capResults;
        private Field _infoTranCode;
        public clsSecurity(FixSize bFixSize, FieldNumber curIndex, FieldType t) {
            this.fieldIndex = curIndex;
            this.fixSize = bFixSize;
            this.clsType = t;
            this.maxSize = 99;
            this._eci = new Field().Init(1, "", FieldType.FT_NUM, true, "C0", FieldNumber.FN_1);
            this._cavvUcaf = new Field().Init(34, "0", FieldType.FT_ALNUM, true, "C1", FieldNumber.FN_2);
            this._xid = new Field().Init(20, "0", FieldType.FT_ALNUM, true, "C3", FieldNumber.FN_3);
            this._cavvUcafResult = new Field().Init(1, "", FieldType.FT_NUM, true, "C4", FieldNumber.FN_4);
            this._otp = new Field().Init(4, "", FieldType.FT_NUM, true, "D0", FieldNumber.FN_5);
            this._capDpa = new Field().Init(10, "", FieldType.FT_NUM, true, "E0", FieldNumber.FN_6);
            this._capResults = new Field().Init(1, "", FieldType.FT_NUM, true, "E1", FieldNumber.FN_7);
            this._infoTranCode = new Field().Init(1, "", FieldType.FT_NUM, true, "E3", FieldNumber.FN_8);
        }
        /// <summary>
        /// Leaves every sub-field null, so the infoTranCode getter dereferences null until a field
        /// is assigned.
        /// </summary>
        public clsSecurity() {
        }
        public Field capResults {
            get {
                return _capResults;
            }
            set {
                _capResults = value;
            }
        }
        public Field capDpa {
            get {
                return _capDpa;
            }
            set {
                _capDpa = value;
            }
        }
        public Field cavvUcafResult {
            get {
                return _cavvUcafResult;
            }
            set {
                _cavvUcafResult = value;
            }
        }
        public Field xid {
            get {
                return _xid;
            }
            set {
                _xid = value;
            }
        }
        public Field cavvUcaf {
            get {
                return _cavvUcaf;
            }
            set {
                _cavvUcaf = value;
            }
        }
        public Field eci {
            get {
                return _eci;
            }
            set {
                _eci = value;
            }
        }
        public Field otp {
            get {
                return _otp;
            }
            set {
                _otp = value;
            }
        }
        public Field infoTranCode {
            get {
                // Strips zeros from both ends, then spaces, and writes the result back, so "0"
                // reads as empty and "03" as "3". Zeros shielded by spaces survive: " 07 " reads
                // as "07", because the zero trim stops at the space.
                _infoTranCode.value = _infoTranCode.value.Trim('0').Trim();
                return _infoTranCode;
            }
            set {
                _infoTranCode = value;
            }
        }
     }
}
