/*
 * Groups three tagged 12-digit numeric amounts, A0 cashbackAmount, A1 tip and A2 commission,
 * numbered FN_1 to FN_3, under one General entry with a maximum size of 43. The tip and
 * cashbackAmount getters trim the stored value and write it back through Field.value before
 * returning the field, so that setter's size rules apply on every read; commission is returned
 * untouched.
 */
using System;
using ModelData;

namespace EmvTran {
    [Serializable]
    public class clsAdditionalAmounts : General {
        private Field _cashbackAmount;
        private Field _tip;
        private Field _commission;
        public clsAdditionalAmounts(FixSize bFixSize, FieldNumber curIndex, FieldType t) {
            this.fieldIndex = curIndex;
            this.fixSize = bFixSize;
            this.clsType = t;
            this.maxSize = 43;
            this._cashbackAmount = new Field().Init(12, "", FieldType.FT_NUM, true, "A0", FieldNumber.FN_1);
            this._tip = new Field().Init(12, "", FieldType.FT_NUM, true, "A1", FieldNumber.FN_2);
            this._commission = new Field().Init(12, "", FieldType.FT_NUM, true, "A2", FieldNumber.FN_3);
       }
        /// <summary>
        /// Leaves all three sub-fields null, so the tip and cashbackAmount getters dereference null
        /// until a field is assigned.
        /// </summary>
        public clsAdditionalAmounts() {
        }
        public Field commission {
            get {
                return _commission;
            }
            set {
                _commission = value;
            }
        }
        public Field tip {
            get {
                _tip.value = _tip.value.Trim();
                return _tip;
            }
            set {
                _tip = value;
            }
        }
        public Field cashbackAmount {
            get {
                _cashbackAmount.value = _cashbackAmount.value.Trim();
                return _cashbackAmount;
            }
            set {
                _cashbackAmount = value;
            }
        }
     }
}
