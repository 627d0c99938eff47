/*
 * Describes the fixed-length field 112 as two untagged numeric parts, one digit and ten digits
 * wide, whose sizes sum to its maxSize of 11.
 */
using System;
using ModelData;

namespace EmvTran {
    [Serializable]
    public class clsRavSapakMutav : General {
        public Field sapakMutav { get; set; }
        public Field sapakMutavNo { get; set; }
        public clsRavSapakMutav(FixSize bFixSize, FieldNumber curIndex, FieldType t) {
            this.fieldIndex = curIndex;
            this.fixSize = bFixSize;
            this.clsType = t;
            this.maxSize = 11;
            this.sapakMutav = new Field().Init(1, "", FieldType.FT_NUM, true, FieldNumber.FN_1);
            this.sapakMutavNo = new Field().Init(10, "", FieldType.FT_NUM, true, FieldNumber.FN_2);
        }
    }
}
