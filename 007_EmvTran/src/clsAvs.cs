/*
 * Describes the variable-length field 120 as five tagged sub-fields, A0 to A4, each built empty
 * with Init. Their first Init arguments add to 59 (1+7+30+20+1), within a maxSize of 99. mustAvs,
 * zip and responseAvs are numeric; addr and city are FT_CHAR.
 */
using System;
using ModelData;

namespace EmvTran {
    [Serializable]
    public class clsAvs : General {
        public Field mustAvs { get; set; }
        public Field zip { get; set; }
        public Field addr { get; set; }
        public Field city { get; set; }
        public Field responseAvs { get; set; }
        public clsAvs(FixSize bFixSize, FieldNumber curIndex, FieldType t) {
            this.fieldIndex = curIndex;
            this.fixSize = bFixSize;
            this.clsType = t;
            this.maxSize = 99;
            this.mustAvs = new Field().Init(1, "", FieldType.FT_NUM, true, "A0", FieldNumber.FN_1);
            this.zip = new Field().Init(7, "", FieldType.FT_NUM, true, "A1", FieldNumber.FN_2);
            this.addr = new Field().Init(30, "", FieldType.FT_CHAR, true, "A2", FieldNumber.FN_3);
            this.city = new Field().Init(20, "", FieldType.FT_CHAR, true, "A3", FieldNumber.FN_4);
            this.responseAvs = new Field().Init(1, "", FieldType.FT_NUM, true, "A4", FieldNumber.FN_5);
        }
    }
}
