/*
 * Holds a date as MMdd and a time as HHmmss in two untagged numeric sub-fields, FN_1 and FN_2,
 * under an entry with a maximum size of 10. The constructor fills them from the local clock, each
 * with its own DateTime.Now read. The getters left-pad the stored value with zeros to four and six
 * characters and write it back, so a time set to "93000" reads as "093000".
 */
using System;
using ModelData;

namespace EmvTran {
    [Serializable]
    public class clsTransDateTime : General {
        private Field _transDate;
        private Field _transTime;
        public clsTransDateTime(FixSize bFixSize, FieldNumber curIndex, FieldType t) {
            this.fieldIndex = curIndex;
            this.fixSize = bFixSize;
            this.clsType = t;
            this.maxSize = 10;
            this.exception = "";
            this._transDate = new Field().Init(4, DateTime.Now.ToString("MMdd"), FieldType.FT_NUM, true, FieldNumber.FN_1);
            this._transTime = new Field().Init(6, DateTime.Now.ToString("HHmmss"), FieldType.FT_NUM, true, FieldNumber.FN_2);
          }
        public clsTransDateTime() {
        }

        public Field transTime {
            get {
                _transTime.value = _transTime.value.PadLeft(_transTime.maxSize, '0');
                return _transTime;
            }
            set {
                _transTime = value;
            }
        }
        public Field transDate {
            get {
                _transDate.value = _transDate.value.PadLeft(_transDate.maxSize, '0');
                return _transDate;
            }
            set {
                _transDate = value;
            }
        }
   }
}
