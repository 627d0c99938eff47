/*
 * Groups four tagged sub-fields under one General entry with a maximum size of 99, as
 * auto-properties that do no normalizing on read. The constructor numbers them by tag: A2
 * addDspBalance is FN_1, A3 dspBalance (35 alphanumeric characters) is FN_2, A4 addDspF111 is FN_3
 * and A5 zData (eight digits) is FN_4, so the numbering does not follow the declaration order of
 * the properties.
 */
using System;
using ModelData;

namespace EmvTran {
    [Serializable]
    public class clsDspMessages : General {
        public Field addDspBalance { get; set; }
        public Field addDspF111 { get; set; }
        public Field zData { get; set; }
        public Field dspBalance { get; set; }
        public clsDspMessages(FixSize bFixSize, FieldNumber curIndex, FieldType t) {
            this.fieldIndex = curIndex;
            this.fixSize = bFixSize;
            this.clsType = t;
            this.maxSize = 99;
            this.addDspBalance = new Field().Init(1, "", FieldType.FT_NUM, true, "A2", FieldNumber.FN_1);
            this.dspBalance = new Field().Init(35, "", FieldType.FT_ALNUM, true, "A3", FieldNumber.FN_2);
            this.addDspF111 = new Field().Init(1, "", FieldType.FT_NUM, true, "A4", FieldNumber.FN_3);
            this.zData = new Field().Init(8, "", FieldType.FT_NUM, true, "A5", FieldNumber.FN_4);

      }
        public clsDspMessages() {
        }
      
    }
}
