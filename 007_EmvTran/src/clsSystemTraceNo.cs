/*
 * Splits an entry with a maximum size of 8 into three untagged numeric sub-fields, each starting
 * as "0": a two-digit fileNo, a three-digit termNo and a three-digit termSeq, numbered FN_1 to
 * FN_3. Each getter left-pads the stored value with zeros to its maxSize and writes it back before
 * returning the field.
 */
using System;
using ModelData;

namespace EmvTran {
    [Serializable]
    public class clsSystemTraceNo : General {
        private Field _fileNo;
        private Field _termNo;
        private Field _termSeq;

        public clsSystemTraceNo(FixSize bFixSize, FieldNumber curIndex, FieldType t) {
            this.fieldIndex = curIndex;
            this.fixSize = bFixSize;
            this.clsType = t;
            this.maxSize = 8;
            _fileNo = new Field().Init(2, "0", FieldType.FT_NUM, true, FieldNumber.FN_1);
            _termNo = new Field().Init(3, "0", FieldType.FT_NUM, true, FieldNumber.FN_2);
            _termSeq = new Field().Init(3, "0", FieldType.FT_NUM, true, FieldNumber.FN_3);
          }
        public clsSystemTraceNo() {
        }
        public Field fileNo {
            get {
                _fileNo.value = _fileNo.value.PadLeft(_fileNo.maxSize, '0');
                return _fileNo;
            }
            set {
                _fileNo = value;
            }
        }
        public Field termSeq {
            get {
                _termSeq.value = _termSeq.value.PadLeft(_termSeq.maxSize, '0');
                // A blank termSeq pads to "000" and passes. A value that still holds a non-digit
                // after padding is reset to "1": "1a" becomes "01a" and then "1". The reset value
                // is padded only on the next read, which gives "001".
                if (!_termSeq.isNumerical()) {
                    _termSeq.value = "1";
                }
                return _termSeq;
            }
            set {
                _termSeq = value;
            }
        }
        public Field termNo {
            get {
                _termNo.value = _termNo.value.PadLeft(_termNo.maxSize, '0');
                return _termNo;
            }
            set {
                _termNo = value;
            }
        }

      
    }
}
