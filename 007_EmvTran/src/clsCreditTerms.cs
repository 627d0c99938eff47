/*
 * Collects eleven tagged numeric sub-fields under one General entry with a maximum size of 99,
 * numbered FN_1 to FN_11 in declaration order. A0 holds the one-digit creditTerms value. B0 and B1
 * hold twelve-digit firstPayment and notFirstPayment amounts, and B2 the three-digit noPayments.
 * C0 holds the three-digit creditNoPayments and D1 the one-digit indxPayment. E0 to E3 and E5 hold
 * the standing-order values: a three-digit number, a three-digit total count, a twelve-digit total
 * sum, a ten-digit reference and a two-digit frequency. Every getter returns the stored field
 * without normalizing it, and the property for A0 is named CreditTerms.
 */
using System;
using ModelData;

namespace EmvTran {
    [Serializable]
    public class clsCreditTerms : General {
        private Field _creditTerms;
        private Field _firstPayment;
        private Field _notFirstPayment;
        private Field _noPayments;
        private Field _creditNoPayments;
        private Field _indxPayment;
        private Field _stndOrdrNo;
        private Field _stndOrdrTotalNo;
        private Field _stndOrdrTotalSum;
        private Field _stndOrdrUniqueRef;
        private Field _stndOrdrFreq;
        /// <summary>
        /// All sub-fields start empty and marked as existing. The tags skip D0 and E4, so tag
        /// letters and FN numbers do not advance in step. Digit limits are enforced only by
        /// Field.value's setter, not by Init, which stores the initial empty string directly.
        /// </summary>
        public clsCreditTerms(FixSize bFixSize, FieldNumber curIndex, FieldType t) {
            this.fieldIndex = curIndex;
            this.fixSize = bFixSize;
            this.clsType = t;
            this.maxSize = 99;
            this._creditTerms = new Field().Init(1, "", FieldType.FT_NUM, true, "A0", FieldNumber.FN_1);
            this._firstPayment = new Field().Init(12, "", FieldType.FT_NUM, true, "B0", FieldNumber.FN_2);
            this._notFirstPayment = new Field().Init(12, "", FieldType.FT_NUM, true, "B1", FieldNumber.FN_3);
            this._noPayments = new Field().Init(3, "", FieldType.FT_NUM, true, "B2", FieldNumber.FN_4);
            this._creditNoPayments = new Field().Init(3, "", FieldType.FT_NUM, true, "C0", FieldNumber.FN_5);
            this._indxPayment = new Field().Init(1, "", FieldType.FT_NUM, true, "D1", FieldNumber.FN_6);
            this._stndOrdrNo = new Field().Init(3, "", FieldType.FT_NUM, true, "E0", FieldNumber.FN_7);
            this._stndOrdrTotalNo = new Field().Init(3, "", FieldType.FT_NUM, true, "E1", FieldNumber.FN_8);
            this._stndOrdrTotalSum = new Field().Init(12, "", FieldType.FT_NUM, true, "E2", FieldNumber.FN_9);
            this._stndOrdrUniqueRef = new Field().Init(10, "", FieldType.FT_NUM, true, "E3", FieldNumber.FN_10);
            this._stndOrdrFreq = new Field().Init(2, "", FieldType.FT_NUM, true, "E5", FieldNumber.FN_11);
        }
        /// <summary>
        /// Leaves every sub-field null until it is assigned through its setter.
        /// </summary>
        public clsCreditTerms() {
        }
        public Field indxPayment {
            get {
                return _indxPayment;
            }
            set {
                _indxPayment = value;
            }
        }
        public Field noPayments {
            get {
                return _noPayments;
            }
            set {
                _noPayments = value;
            }
        }
        public Field creditNoPayments {
            get {
                return _creditNoPayments;
            }
            set {
                _creditNoPayments = value;
            }
        }
        public Field notFirstPayment {
            get {
                return _notFirstPayment;
            }
            set {
                _notFirstPayment = value;
            }
        }
        public Field firstPayment {
            get {
                return _firstPayment;
            }
            set {
                _firstPayment = value;
            }
        }
        public Field CreditTerms {
            get {
                return _creditTerms;
            }
            set {
                _creditTerms = value;
            }
        }
        public Field stndOrdrFreq {
            get {
                return _stndOrdrFreq;
            }
            set {
                _stndOrdrFreq = value;
            }
        }
        public Field stndOrdrUniqueRef {
            get {
                return _stndOrdrUniqueRef;
            }
            set {
                _stndOrdrUniqueRef = value;
            }
        }
        public Field stndOrdrTotalSum {
            get {
                return _stndOrdrTotalSum;
            }
            set {
                _stndOrdrTotalSum = value;
            }
        }
        public Field stndOrdrTotalNo {
            get {
                return _stndOrdrTotalNo;
            }
            set {
                _stndOrdrTotalNo = value;
            }
        }
        public Field stndOrdrNo {
            get {
                return _stndOrdrNo;
            }
            set {
                _stndOrdrNo = value;
            }
        }
   }
}
