/*
 * Describes the fixed-length field 59 as four untagged numeric parts. Their first Init arguments,
 * 2+2+2+23, sum to its maxSize of 29. Unlike the variable composites, these parts pass no tag
 * string to Init.
 */
using System;
using ModelData;

namespace EmvTran {
    [Serializable]
    public class clsMessageSpecs : General {
        public Field brand { get; set; }
        public Field solek { get; set; }
        public Field manpik { get; set; }
        public Field uid { get; set; }
        public clsMessageSpecs(FixSize bFixSize, FieldNumber curIndex, FieldType t) {
            this.fieldIndex = curIndex;
            this.fixSize = bFixSize;
            this.clsType = t;
            this.maxSize = 29;
            this.brand = new Field().Init(2, "", FieldType.FT_NUM, true, FieldNumber.FN_1);
            this.solek = new Field().Init(2, "", FieldType.FT_NUM, true, FieldNumber.FN_2);
            this.manpik = new Field().Init(2, "", FieldType.FT_NUM, true, FieldNumber.FN_3);
            this.uid = new Field().Init(23, "", FieldType.FT_NUM, true, FieldNumber.FN_4);
        }
    }
}
