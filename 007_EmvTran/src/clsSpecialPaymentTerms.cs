/*
 * Describes the variable field 58 as nine numeric parts, numbered FN_1 to FN_9 and built empty.
 * Their sizes add to 42 (2+12+8+3+6+2+1+4+4), within a maxSize of 99.
 */
using System;
using ModelData;

namespace EmvTran {
    [Serializable]
    public class clsSpecialPaymentTerms : General {
        public Field deferMonths { get; set; }
        public Field ipayAmount { get; set; }
        public Field ipayNumber { get; set; }
        public Field offerCode { get; set; }
        public Field dueDate { get; set; }
        public Field ipayCode { get; set; }
        public Field moadonCheck { get; set; }
        public Field ipayPercent { get; set; }
        public Field productCode { get; set; }
        public clsSpecialPaymentTerms(FixSize bFixSize, FieldNumber curIndex, FieldType t) {
            this.fieldIndex = curIndex;
            this.fixSize = bFixSize;
            this.clsType = t;
            this.maxSize = 99;
            this.deferMonths = new Field().Init(2, "", FieldType.FT_NUM, true, "A0", FieldNumber.FN_1);
            // The tags skip values: A0, then A2, A3, A5, A6, A7, A9, B1 and B2. A tag's digit is
            // therefore not the part's position; FN_2 pairs with A2, but FN_4 pairs with A5.
            this.ipayAmount = new Field().Init(12, "", FieldType.FT_NUM, true, "A2", FieldNumber.FN_2);
            this.ipayNumber = new Field().Init(8, "", FieldType.FT_NUM, true, "A3", FieldNumber.FN_3);
            this.offerCode = new Field().Init(3, "", FieldType.FT_NUM, true, "A5", FieldNumber.FN_4);
            this.dueDate = new Field().Init(6, "", FieldType.FT_NUM, true, "A6", FieldNumber.FN_5);
            this.ipayCode = new Field().Init(2, "", FieldType.FT_NUM, true, "A7", FieldNumber.FN_6);
            this.moadonCheck = new Field().Init(1, "", FieldType.FT_NUM, true, "A9", FieldNumber.FN_7);
            this.ipayPercent = new Field().Init(4, "", FieldType.FT_NUM, true, "B1", FieldNumber.FN_8);
            this.productCode = new Field().Init(4, "", FieldType.FT_NUM, true, "B2", FieldNumber.FN_9);
        }
    }
}
