/*
 * Describes composite field 90 as nine tagged sub-fields, A1 to A9, numbered FN_1 to FN_9 in the
 * same order. Their sizes add to 73 (23+4+6+12+12+7+1+1+7), within a maxSize of 99.
 */
using System;
using ModelData;

namespace EmvTran {
    [Serializable]
    public class clsOriginalData : General {
        public Field uid { get; set; }
        public Field tranDate { get; set; }
        public Field tranTime { get; set; }
        public Field amount { get; set; }
        public Field authorizedAmount { get; set; }
        public Field authNum { get; set; }
        public Field authCode { get; set; }
        public Field pinkIncrAuth { get; set; }
        public Field authSolekNum { get; set; }
        public clsOriginalData(FixSize bFixSize, FieldNumber curIndex, FieldType t) {
            this.fieldIndex = curIndex;
            this.fixSize = bFixSize;
            this.clsType = t;
            this.maxSize = 99;
            this.uid = new Field().Init(23, "", FieldType.FT_NUM, true, "A1", FieldNumber.FN_1);
            // tranDate (4 digits) and tranTime (6 digits) are two separate numeric parts rather
            // than one combined value.
            this.tranDate = new Field().Init(4, "", FieldType.FT_NUM, true, "A2", FieldNumber.FN_2);
            this.tranTime = new Field().Init(6, "", FieldType.FT_NUM, true, "A3", FieldNumber.FN_3);
            this.amount = new Field().Init(12, "", FieldType.FT_NUM, true, "A4", FieldNumber.FN_4);
            this.authorizedAmount = new Field().Init(12, "", FieldType.FT_NUM, true, "A5", FieldNumber.FN_5);
            // authNum and authSolekNum are the only FT_ALNUM parts, both 7 wide; the other seven
            // are numeric.
            this.authNum = new Field().Init(7, "", FieldType.FT_ALNUM, true, "A6", FieldNumber.FN_6);
            this.authCode = new Field().Init(1, "", FieldType.FT_NUM, true, "A7", FieldNumber.FN_7);
            this.pinkIncrAuth = new Field().Init(1, "", FieldType.FT_NUM, true, "A8", FieldNumber.FN_8);
            this.authSolekNum = new Field().Init(7, "", FieldType.FT_ALNUM, true, "A9", FieldNumber.FN_9);
        }
    }
}
