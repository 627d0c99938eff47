/*
 * Describes the variable field 114 as five tagged parts, A1 to A5, with sizes 2+20+3+2+3 = 30
 * within a maxSize of 99. cardName is the one FT_CHAR part and currencyAlfaCode the one FT_ALNUM
 * part; the other three are numeric.
 */
using System;
using ModelData;

namespace EmvTran {
    [Serializable]
    public class clsSpecialInfo : General {
        public Field infoRequest { get; set; }
        public Field cardName { get; set; }
        public Field moadonNumber { get; set; }
        public Field cardType { get; set; }
        public Field currencyAlfaCode { get; set; }
        public clsSpecialInfo(FixSize bFixSize, FieldNumber curIndex, FieldType t) {
            this.fieldIndex = curIndex;
            this.fixSize = bFixSize;
            this.clsType = t;
            this.maxSize = 99;
            // Tags here start at A1, not at A0 as in the field 61, 115, 120 and 127 classes.
            this.infoRequest = new Field().Init(2, "", FieldType.FT_NUM, true, "A1", FieldNumber.FN_1);
            this.cardName = new Field().Init(20, "", FieldType.FT_CHAR, true, "A2", FieldNumber.FN_2);
            this.moadonNumber = new Field().Init(3, "", FieldType.FT_NUM, true, "A3", FieldNumber.FN_3);
            this.cardType = new Field().Init(2, "", FieldType.FT_NUM, true, "A4", FieldNumber.FN_4);
            this.currencyAlfaCode = new Field().Init(3, "", FieldType.FT_ALNUM, true, "A5", FieldNumber.FN_5);
        }
    }
}
