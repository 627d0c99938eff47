/*
 * Describes the variable field 61 as five one-digit numeric parts, tagged A0 to A4 in FN_1 to FN_5
 * order, using 5 of its maxSize of 99. Each part is built empty and passes true to Init, as in the
 * other composite classes shown.
 */
using System;
using ModelData;

namespace EmvTran {
    [Serializable]
    public class clsPosData : General {
        public Field selfServiceTrans { get; set; }
        public Field ppStatus { get; set; }
        public Field catLevel { get; set; }
        public Field ashTermType { get; set; }
        public Field mposDeviceType { get; set; }
        public clsPosData(FixSize bFixSize, FieldNumber curIndex, FieldType t) {
            this.fieldIndex = curIndex;
            this.fixSize = bFixSize;
            this.clsType = t;
            this.maxSize = 99;
            this.selfServiceTrans = new Field().Init(1, "", FieldType.FT_NUM, true, "A0", FieldNumber.FN_1);
            this.ppStatus = new Field().Init(1, "", FieldType.FT_NUM, true, "A1", FieldNumber.FN_2);
            this.catLevel = new Field().Init(1, "", FieldType.FT_NUM, true, "A2", FieldNumber.FN_3);
            this.ashTermType = new Field().Init(1, "", FieldType.FT_NUM, true, "A3", FieldNumber.FN_4);
            this.mposDeviceType = new Field().Init(1, "", FieldType.FT_NUM, true, "A4", FieldNumber.FN_5);
        }
    }
}
