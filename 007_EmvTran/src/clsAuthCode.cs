/*
 * Splits an entry with a maximum size of 2 into two untagged one-digit numeric sub-fields,
 * authCodeSolek as FN_1 and authCodeManpik as FN_2, both starting as "0" and marked as existing.
 * Each getter trims the stored value, left-pads it with zeros to the sub-field's maxSize and
 * writes the result back before returning the field, so a blank value reads as "0".
 */
using System;
using ModelData;

namespace EmvTran {
    [Serializable]
    public class clsAuthCode : General {
        private Field _authCodeSolek;
        private Field _authCodeManpik;
        public clsAuthCode(FixSize bFixSize, FieldNumber curIndex, FieldType t) {
            this.fieldIndex = curIndex;
            this.fixSize = bFixSize;
            this.clsType = t;
            this.maxSize = 2;
            this.exception = "";
            this._authCodeSolek = new Field().Init(1, "0", FieldType.FT_NUM, true, FieldNumber.FN_1);
            this._authCodeManpik= new Field().Init(1, "0", FieldType.FT_NUM, true, FieldNumber.FN_2);
          }
        public clsAuthCode() {
        }
        public Field authCodeSolek {
            get {
                _authCodeSolek.value = _authCodeSolek.value.Trim();
                _authCodeSolek.value = _authCodeSolek.value.PadLeft(_authCodeSolek.maxSize, '0');
                return _authCodeSolek;
            }
            set {
                _authCodeSolek = value;
            }
        }
        public Field authCodeManpik {
            get {
                _authCodeManpik.value = _authCodeManpik.value.Trim();
                _authCodeManpik.value = _authCodeManpik.value.PadLeft(_authCodeManpik.maxSize, '0');
                return _authCodeManpik;
            }
            set {
                _authCodeManpik = value;
            }
        }
  
      
   }
}
