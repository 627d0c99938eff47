/*
 * Splits an entry with a maximum size of 3 into an untagged two-digit panEntryMode (FN_1) and a
 * one-digit pinEntryMode (FN_2), both starting as "0". Each getter left-pads the stored value with
 * zeros to its maxSize and writes it back before returning the field, so a panEntryMode of "5"
 * reads as "05". Nothing is trimmed, so spaces count toward the length and block the padding.
 */
using System;
using ModelData;

namespace EmvTran {
    [Serializable]
    public class clsPosEntryMode : General {
        private Field _panEntryMode;
        private Field _pinEntryMode;
        public clsPosEntryMode(FixSize bFixSize, FieldNumber curIndex, FieldType t) {
            this.fieldIndex = curIndex;
            this.fixSize = bFixSize;
            this.clsType = t;
            this.maxSize = 3;
            this._panEntryMode = new Field().Init(2, "0", FieldType.FT_NUM, true, FieldNumber.FN_1);
            this._pinEntryMode = new Field().Init(1, "0", FieldType.FT_NUM, true, FieldNumber.FN_2);
          }
        public clsPosEntryMode() {
        }
        public Field pinEntryMode {
            get {
                _pinEntryMode.value = _pinEntryMode.value.PadLeft(_pinEntryMode.maxSize, '0');
                return _pinEntryMode;
            }
            set {
                _pinEntryMode = value;
            }
        }
        public Field panEntryMode {
            get {
                _panEntryMode.value = _panEntryMode.value.PadLeft(_panEntryMode.maxSize, '0');
                return _panEntryMode;
            }
            set {
                _panEntryMode = value;
            }
        }

       
    }
}
