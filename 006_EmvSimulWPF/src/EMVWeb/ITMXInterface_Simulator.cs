using System;

namespace EmvSimul_WPF.EMVWeb
{
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://shva.co.il/xmlwebservices/")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.36392")]
    public enum FieldType
    {
        DEFAULT,
        TYPE_A,
        TYPE_N,
        TYPE_AN,
        TYPE_ANS,
        TYPE_B,
        TYPE_Z
    }
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://shva.co.il/xmlwebservices/")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.36392")]
    public enum FixSize
    {
        FIX,
        UNFIX
    }
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.36392")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://shva.co.il/xmlwebservices/")]
    public enum FieldNumber
    {
        DEFAULT,
        FIELD_00, FIELD_01, FIELD_02, FIELD_03, FIELD_04, FIELD_05, FIELD_06, FIELD_07, FIELD_08, FIELD_09, FIELD_10,
        FIELD_11, FIELD_12, FIELD_13, FIELD_14, FIELD_18, FIELD_22, FIELD_23, FIELD_25, FIELD_35, FIELD_37, FIELD_38,
        FIELD_39, FIELD_41, FIELD_42, FIELD_43, FIELD_47, FIELD_48, FIELD_49, FIELD_51, FIELD_53, FIELD_54, FIELD_55,
        FIELD_57, FIELD_58, FIELD_59, FIELD_60, FIELD_61, FIELD_90, FIELD_104, FIELD_111, FIELD_112, FIELD_113, FIELD_114,
        FIELD_115, FIELD_116, FIELD_117, FIELD_118, FIELD_119, FIELD_120, FIELD_121, FIELD_122, FIELD_123, FIELD_124,
        FIELD_126, FIELD_127
    }
}
