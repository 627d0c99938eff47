/*
 * Describes the variable field 115 as six tagged parts: one numeric part of size 2, then five
 * FT_ALNUM parts. Their sizes come to 2+10+8+4+8+10 = 42, within a maxSize of 99.
 */
using System;
using ModelData;

namespace EmvTran {
    [Serializable]
    public class clsSoftwareDetails : General {
        public Field manufId { get; set; }
        public Field manufUse { get; set; }
        public Field termSerialNumber { get; set; }
        public Field ashVersion { get; set; }
        public Field pinpadSerialNumber { get; set; }
        public Field pinpadSoftwareVersion { get; set; }
        public clsSoftwareDetails(FixSize bFixSize, FieldNumber curIndex, FieldType t) {
            this.fieldIndex = curIndex;
            this.fixSize = bFixSize;
            this.clsType = t;
            this.maxSize = 99;
            this.manufId = new Field().Init(2, "", FieldType.FT_NUM, true, "A0", FieldNumber.FN_1);
            this.manufUse = new Field().Init(10, "", FieldType.FT_ALNUM, true, "A1", FieldNumber.FN_2);
            this.termSerialNumber = new Field().Init(8, "", FieldType.FT_ALNUM, true, "A2", FieldNumber.FN_3);
            this.ashVersion = new Field().Init(4, "", FieldType.FT_ALNUM, true, "A3", FieldNumber.FN_4);
            // The tags jump from A3 to A5 while FieldNumber continues with FN_5. From this part
            // on, a tag's digit no longer matches the part's position.
            this.pinpadSerialNumber = new Field().Init(8, "", FieldType.FT_ALNUM, true, "A5", FieldNumber.FN_5);
            this.pinpadSoftwareVersion = new Field().Init(10, "", FieldType.FT_ALNUM, true, "A6", FieldNumber.FN_6);
        }
    }
}
