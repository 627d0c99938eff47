/*
 * Describes the variable field 127 as two tagged numeric parts: A0 is one digit wide and A1 is
 * two, adding to 3 within a maxSize of 99.
 */
using System;
using ModelData;

namespace EmvTran {
    [Serializable]
    public class clsPetrol : General {
        public Field tidluk { get; set; }
        public Field gasolineType { get; set; }
        public clsPetrol(FixSize bFixSize, FieldNumber curIndex, FieldType t) {
            this.fieldIndex = curIndex;
            this.fixSize = bFixSize;
            this.clsType = t;
            this.maxSize = 99;
            this.tidluk = new Field().Init(1, "", FieldType.FT_NUM, true, "A0", FieldNumber.FN_1);
            this.gasolineType = new Field().Init(2, "", FieldType.FT_NUM, true, "A1", FieldNumber.FN_2);
        }
    }
}
