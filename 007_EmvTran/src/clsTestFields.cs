/*
 * Describes the fixed-length field 116 as two untagged numeric parts, each two digits wide, whose
 * sizes (2+2) sum to its maxSize of 4.
 */
using System;
using ModelData;

namespace EmvTran {
    [Serializable]
    public class clsTestFields : General {
        public Field ashtsi { get; set; }
        public Field ashtvr { get; set; }
        public clsTestFields(FixSize bFixSize, FieldNumber curIndex, FieldType t) {
            this.fieldIndex = curIndex;
            this.fixSize = bFixSize;
            this.clsType = t;
            this.maxSize = 4;
            this.ashtsi = new Field().Init(2, "", FieldType.FT_NUM, true, FieldNumber.FN_1);
            this.ashtvr = new Field().Init(2, "", FieldType.FT_NUM, true, FieldNumber.FN_2);
        }
    }
}
