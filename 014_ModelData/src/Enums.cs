namespace ModelData
{
    /// <summary>
    /// Value format of an ISO field. Each FT_ name and the General name of the same kind share a
    /// value: packed digits (n), text, binary, track 2.
    /// </summary>
    public enum FieldType
    {
        FT_NUM = 0, BCD = 0,
        FT_ALNUM = 1, NUMERIC = 1,
        FT_CHAR = 2, ASCII = 2,
        FT_DATE = 3,
        FT_BITS = 4, BIN = 4,
        FT_TRACK2 = 5, Track2 = 5
    }

    /// <summary>
    /// Fixed length, or a length prefix before the value.
    /// </summary>
    public enum FixSize
    {
        FC_FIX = 0, FixedLen = 0,
        FS_VAR = 1
    }

    /// <summary>
    /// Normal value, hex digits with a length in digits (LL_VAR), or hex digits with a length in
    /// bytes (S_VAR).
    /// </summary>
    public enum FieldKind
    {
        FK_NORMAL = 0, NormalT_D_M = 0,
        FK_HEX_NAYAX = 1, LL_VAR = 1,
        FK_HEX_SOLEK = 2, S_VAR = 2
    }

    /// <summary>
    /// ISO 8583 field numbers (FIELD_n = n) and sub-field positions (FN_n = n).
    /// </summary>
    public enum FieldNumber
    {
        NotSupported = -1,
        FIELD_0 = 0, FIELD_1 = 1, FIELD_2 = 2, FIELD_3 = 3, FIELD_4 = 4, FIELD_6 = 6, FIELD_7 = 7,
        FIELD_9 = 9, FIELD_11 = 11, FIELD_14 = 14, FIELD_18 = 18, FIELD_22 = 22, FIELD_23 = 23,
        FIELD_25 = 25, FIELD_35 = 35, FIELD_37 = 37, FIELD_38 = 38, FIELD_39 = 39, FIELD_41 = 41,
        FIELD_42 = 42, FIELD_43 = 43, FIELD_47 = 47, FIELD_48 = 48, FIELD_49 = 49, FIELD_51 = 51,
        FIELD_53 = 53, FIELD_54 = 54, FIELD_55 = 55, FIELD_57 = 57, FIELD_58 = 58, FIELD_59 = 59,
        FIELD_60 = 60, FIELD_61 = 61, FIELD_90 = 90, FIELD_104 = 104, FIELD_111 = 111,
        FIELD_112 = 112, FIELD_113 = 113, FIELD_114 = 114, FIELD_115 = 115, FIELD_116 = 116,
        FIELD_117 = 117, FIELD_118 = 118, FIELD_119 = 119, FIELD_120 = 120, FIELD_122 = 122,
        FIELD_123 = 123, FIELD_124 = 124, FIELD_126 = 126, FIELD_127 = 127,
        FN_1 = 1, FN_2 = 2, FN_3 = 3, FN_4 = 4, FN_5 = 5, FN_6 = 6, FN_7 = 7, FN_8 = 8, FN_9 = 9,
        FN_10 = 10, FN_11 = 11, FN_12 = 12, FN_13 = 13
    }

    /// <summary>
    /// Status of a check or a conversion. NONE is the unset state that the latching setters wait
    /// for; OK is 0.
    /// </summary>
    public enum ErrorGlobal
    {
        NONE = -1,
        OK = 0,
        SUCCESS,
        ERR_success,
        OLD,
        ERROR_MSG_RESP,
        NO_FLOORNO_SHEKEL,
        HQF_To40_400,
        HQF_To40_400_TAMIN_MANPIK,
        HQF_TamarZero_400,
        HQF_TamarZero_400_TAMIN_MANPIK,
        HQF_TamarOne_400,
        HQF_TamarOne_400_TAMIM_MANPIK,
        HQF_TourNum_400,
        HQF_TourNum_400_TAMIN_MANPIK,
        ASH_PIN_REQUIRED,
        ASH_REVERSAL_NOT_SUCCES
    }

    /// <summary>
    /// Reason for going to authorisation; the value is the reason number of
    /// clsConstant.DES_ASH_REASON (tens digit = byte, units digit = bit).
    /// </summary>
    public enum AshReason
    {
        NONE = -1,
        FORCED_POS = 0,
        BLACK_LIST_B = 2,
        FLOOR_LIMIT = 6
    }

    public enum AshraitDecision
    {
        E_IDE_AUTHORISE,
        E_IDE_BLACK_LIST,
        E_IDE_FLOOR_LIMIT,
        E_IDE_RANDOM
    }

    /// <summary>
    /// Index of a flag in the TSI flag array; the first member is 0, the last sizes the array.
    /// </summary>
    public enum Ashtsi
    {
        E_TSI_TVR_TSI_USED = 0,
        E_TSI_SIGN_HOLDER_VER = 1
    }

    /// <summary>
    /// Index of a flag in the TVR flag array; the first member is 0, the last sizes the array.
    /// </summary>
    public enum Ashtvr
    {
        E_TVR_OFFLINE_DATA_FAIL = 0,
        E_TVR_OFFLINE_PIN_FAIL = 1
    }

    /// <summary>
    /// Server-off demand, packed like AshReason; NONE marks no demand.
    /// </summary>
    public enum ServerOffMsg
    {
        NONE = -1
    }

    public enum SpType
    {
        MESHEK_ISRAELI = 0
    }
}
