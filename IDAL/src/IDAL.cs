/*
 * Declares the read and write contracts for each stored record type, so callers work against an
 * interface rather than a concrete reader. Most interfaces share one shape. A Get method returns
 * the record and reports failure text through out Err, and a Write method stores a record and
 * returns success as a bool. GetObject builds a record from a text string, and GetDataFromObject
 * turns a record back into text. IGenericData<T> offers only the text conversion for any type, and
 * two interfaces carry no members at all.
 */
using Model;
using ModelInsideData;

namespace IDAL
{
    // One interface for each FileReadWriterDAL class: the members that BLL calls.
    public interface IData
    {
        /// <summary>
        /// Optional parameters such as FP take their default from the interface when called through
        /// an IData reference, not from the implementing class. The default is compiled into each
        /// caller, so changing it here needs every caller rebuilt.
        /// </summary>
        DataInfo GetDataInfo(out string Err, string FP = null);
        /// <summary>
        /// Unlike most Write methods here, this one also reports failure text through out Err;
        /// IJENR is the only other interface that does.
        /// </summary>
        bool WriteChangesToDataInfo(DataInfo d, out string Err, string FP = null);
        /// <summary>
        /// This GetObject takes no IS_TANDEM flag, and IStart is the only other interface shaped
        /// this way, so code that passes IS_TANDEM across interfaces cannot treat these two like
        /// the rest.
        /// </summary>
        DataInfo GetObject(string DATA);
        /// <summary>
        /// This is the reverse of GetObject: record in, text out. There is no flag and no Err, so a
        /// failure here has no error text to report through.
        /// </summary>
        string GetDataFromObject(DataInfo d);
    }

    public interface IDynamicMishudarMasof
    {
        /// <summary>
        /// Every implementation must assign an out parameter before returning normally, so a caller
        /// can read Err after any Get that does not throw, successful or not.
        /// </summary>
        DynamicMishudarMasofInfo GetDynamicMishudarMasof(out string Err, string FP = null);
        /// <summary>
        /// This Write and most others here return only a bool, so the result is the only failure
        /// signal the interface gives.
        /// </summary>
        bool WriteChangesToMishudarMasof(DynamicMishudarMasofInfo D_MASOF, string FP = null);
        /// <summary>
        /// IS_TANDEM defaults to false, so a caller that leaves it out passes false.
        /// </summary>
        DynamicMishudarMasofInfo GetObject(string DATA, bool IS_TANDEM = false);
        string GetDataFromObject(DynamicMishudarMasofInfo d);
    }

    public interface IJENR
    {
        JENRInfo GetJENRInfo(out string Err, string FP = null);
        /// <summary>
        /// Like IData, this Write takes out Err, so every call site must supply a variable even
        /// when it only checks the bool.
        /// </summary>
        bool WriteChangesToJENRInfo(JENRInfo JNI, out string Err, string FP = null);
        /// <summary>
        /// To check whether a parsed record matches the stored one, JENRInfo.CompareTo can be used;
        /// it returns 0 only when every field and all eight repeat entries match.
        /// </summary>
        JENRInfo GetObject(string DATA, bool IS_TANDEM = false);
        string GetDataFromObject(JENRInfo d);
    }

    public interface IMesparMoadonCal
    {
        MesparMoadonCalInfo_3_6_4 GetMesparMoadonCal(out string Err, string FP = null);
        bool WriteToMesparMoadonCal(MesparMoadonCalInfo_3_6_4 m_cal, string FP = null);
        MesparMoadonCalInfo_3_6_4 GetObject(string DATA, bool IS_TANDEM = false);
        string GetDataFromObject(MesparMoadonCalInfo_3_6_4 d);
    }

    public interface IMoadonLeumiCard
    {
        MoadonLeumiCardInfo_3_6_3 GetMoadonLeumiCard(out string Err, string FP = null);
        bool WriteMoadonLeumiCard(MoadonLeumiCardInfo_3_6_3 m_leumi, string FP = null);
        MoadonLeumiCardInfo_3_6_3 GetObject(string DATA, bool IS_TANDEM = false);
        string GetDataFromObject(MoadonLeumiCardInfo_3_6_3 d);
    }

    public interface IMuadonIsracart_3_6_1
    {
        MuadonIsracartInfo_3_6_1 GetMuadonIsracart(out string Err, string FP = null);
        bool WriteMuadonIsracart(MuadonIsracartInfo_3_6_1 m_isracart, string FP = null);
        MuadonIsracartInfo_3_6_1 GetObject(string DATA, bool IS_TANDEM= false);
        string GetDataFromObject(MuadonIsracartInfo_3_6_1 d);
    }

    public interface IParamSolekManpik
    {
        ParamSolekManpikInfo GetParamSolekManpik(out string Err, string FP = null);
        bool WriteChangesToParamSolekManpik(ParamSolekManpikInfo paramSolekManpik, string FP = null);
        ParamSolekManpikInfo GetObject(string DATA, bool IS_TANDEM = false);
        string GetDataFromObject(ParamSolekManpikInfo d);
    }

    public interface IParammClalim
    {
        ParammClalimInfo GetParammClalim(out string Err, string FP= null);
        bool WriteParammClalim(ParammClalimInfo param, string FP= null);
        ParammClalimInfo GetObject(string DATA, bool IS_TANDEM= false);
        string GetDataFromObject(ParammClalimInfo d);
    }

    public interface IParammSolekCartTayar
    {
        ParammSolekCartTayarInfo GetParammSolekCartTayar(out string Err, string FP = null);
        bool WriteParammSolekCartTayar(ParammSolekCartTayarInfo tayar, string FP = null);
        ParammSolekCartTayarInfo GetObject(string DATA, bool IS_TANDEM = false);
        string GetDataFromObject(ParammSolekCartTayarInfo d);
    }

    public interface IStart
    {
        StartInfo GetStartInfo(out string Err, string FP = null);
        /// <summary>
        /// WriteToStartInfo has no Err, so a failed write of StartInfo shows only as false.
        /// </summary>
        bool WriteToStartInfo(StartInfo StI, string FP = null);
        StartInfo GetObject(string DATA);
        string GetDataFromObject(StartInfo d);
    }

    public interface ITecrotCartPL
    {
        TecrotCartPLInfo_4_1 GetTecrotCartPL(out string Err, string FP = null);
        bool WriteToTecrotCartPL(TecrotCartPLInfo_4_1 t_cart, string FP = null);
        TecrotCartPLInfo_4_1 GetObject(string DATA, bool IS_TANDEM = false);
        string GetDataFromObject(TecrotCartPLInfo_4_1 d);
    }

    public interface ITekrotCartTayar
    {
        TekrotCartTayarInfo_4_4 GetTekrotCartTayar(out string Err, string FP = null);
        bool WriteToTekrotCartTayar(TekrotCartTayarInfo_4_4 T_TAYAR, string FP = null);
        TekrotCartTayarInfo_4_4 GetObject(string DATA, bool IS_TANDEM = false);
        string GetDataFromObject(TekrotCartTayarInfo_4_4 d);
    }

    public interface ITkefimCal_6_2
    {
        TkefimCalInfo_6_2 GetTkefimCal(out string Err, string FP = null);
        bool WriteTkefimCal(TkefimCalInfo_6_2 TCI, string FP = null);
        TkefimCalInfo_6_2 GetObject(string DATA, bool IS_TANDEM = false);
        string GetDataFromObject(TkefimCalInfo_6_2 d);
    }

    public interface ITkefimFuture_6_3
    {
        /// <summary>
        /// N_MESER is this interface's one extra argument. It appears with default 0 on both Get
        /// and Write, so a caller that leaves it out on either call passes 0.
        /// </summary>
        TkefimFutureInfo_6_3 GetTkefimFuture(out string Err, string FP = null, int N_MESER = 0);
        bool WriteTkefimFuture(TkefimFutureInfo_6_3 TFI, string FP = null, int N_MESER = 0);
        TkefimFutureInfo_6_3 GetObject(string DATA, bool IS_TANDEM = false);
        string GetDataFromObject(TkefimFutureInfo_6_3 d);
    }

    public interface ITkefimIsra_6_1
    {
        TkefimIsraInfo_6_1 GetTkefimIsra(out string Err, string FP = null);
        bool WriteTkefimIsra(TkefimIsraInfo_6_1 TII, string FP = null);
        TkefimIsraInfo_6_1 GetObject(string DATA, bool IS_TANDEM = false);
        string GetDataFromObject(TkefimIsraInfo_6_1 V);
    }

    public interface IVector1
    {
        /// <summary>
        /// The vector number is a required argument placed before out Err, unlike every other Get
        /// here. WriteToVector1 also requires it, so both the read and the write of one record must
        /// pass it explicitly.
        /// </summary>
        VectorInfo1 GetVector1(int vector, out string Err, string FP = null);
        bool WriteToVector1(VectorInfo1 V1, int vector, string FP = null);
        VectorInfo1 GetObject(string DATA, bool IS_TANDEM = false);
        string GetDataFromObject(VectorInfo1 V);
    }

    /// <summary>
    /// The IVector_5_* interfaces below keep the same four-member shape and differ in their record
    /// type and Write name. Any one of them can serve as the pattern for checking an
    /// implementation.
    /// </summary>
    public interface IVector_5_34
    {
        VectorInfo_5_34 GetVector_5_34(out string Err, string FP = null);
        bool WriteToVectorInfo_5_34(VectorInfo_5_34 V34, string FP = null);
        VectorInfo_5_34 GetObject(string DATA, bool IS_TANDEM = false);
        string GetDataFromObject(VectorInfo_5_34 d);
    }

    public interface IVector_5_41
    {
        VectorInfo_5_41 GetVector_5_41(out string Err, string FP = null);
        bool WriteToVectorInfo_5_41(VectorInfo_5_41 V41, string FP = null);
        VectorInfo_5_41 GetObject(string DATA, bool IS_TANDEM = false);
        string GetDataFromObject(VectorInfo_5_41 d);
    }

    public interface IVector_5_44
    {
        VectorInfo_5_44 GetVector_5_44(out string Err, string FP = null);
        bool WriteToVectorInfo_5_44(VectorInfo_5_44 V44, string FP = null);
        VectorInfo_5_44 GetObject(string DATA, bool IS_TANDEM = false);
        string GetDataFromObject(VectorInfo_5_44 d);
    }

    public interface IVector_5_64
    {
        VectorInfo_5_64 GetVector_5_64(out string Err, string FP = null);
        bool WriteToVectorInfo_5_64(VectorInfo_5_64 V64, string FP = null);
        VectorInfo_5_64 GetObject(string DATA, bool IS_TANDEM = false);
        string GetDataFromObject(VectorInfo_5_64 d);
    }

    public interface IVector_5_11
    {
        VectorInfo_5_11 GetVector_5_11(out string Err, string FP = null);
        bool WriteToVectorInfo_5_11(VectorInfo_5_11 V11, string FP = null);
        VectorInfo_5_11 GetObject(string DATA, bool IS_TANDEM = false);
        string GetDataFromObject(VectorInfo_5_11 V);
    }

    public interface IVector_5_12
    {
        VectorInfo_5_12 GetVector_5_12(out string Err, string FP = null);
        bool WriteToVectorInfo_5_12(VectorInfo_5_12 V12, string FP = null);
        VectorInfo_5_12 GetObject(string DATA, bool IS_TANDEM = false);
        string GetDataFromObject(VectorInfo_5_12 d);
    }

    public interface IVector_5_15
    {
        VectorInfo_5_15 GetVector_5_15(out string Err, string FP = null);
        bool WriteToVectorInfo_5_15(VectorInfo_5_15 V15, string FP = null);
        VectorInfo_5_15 GetObject(string DATA, bool IS_TANDEM = false);
        string GetDataFromObject(VectorInfo_5_15 d);
    }

    public interface IVector_5_18
    {
        VectorInfo_5_18 GetVector_5_18(out string Err, string FP = null);
        bool WriteToVectorInfo_5_18(VectorInfo_5_18 V18, string FP = null);
        VectorInfo_5_18 GetObject(string DATA, bool IS_TANDEM = false);
        string GetDataFromObject(VectorInfo_5_18 d);
    }

    public interface IVector_5_31
    {
        VectorInfo_5_31 GetVector_5_31(out string Err, string FP = null);
        bool WriteToVectorInfo_5_31(VectorInfo_5_31 V31, string FP = null);
        VectorInfo_5_31 GetObject(string DATA, bool IS_TANDEM = false);
        string GetDataFromObject(VectorInfo_5_31 d);
    }

    public interface IVector_5_4
    {
        VectorInfo_5_4 GetVector_5_4(out string Err, string FP = null);
        /// <summary>
        /// The write method here is WriteToVector_5_4, not WriteToVectorInfo_5_4 as in the other
        /// IVector_5_* interfaces, so callers that pick methods by name must allow for it.
        /// </summary>
        bool WriteToVector_5_4(VectorInfo_5_4 V4, string FP = null);
        VectorInfo_5_4 GetObject(string DATA, bool IS_TANDEM = false);
        string GetDataFromObject(VectorInfo_5_4 V);
    }

    public interface IVector_5_6
    {
        VectorInfo_5_6 GetVector_5_6(out string Err, string FP = null);
        bool WriteToVectorInfo_5_6(VectorInfo_5_6 V6, string FP = null);
        VectorInfo_5_6 GetObject(string DATA, bool IS_TANDEM= false);
        string GetDataFromObject(VectorInfo_5_6 v6);
    }

    public interface IVector_5_80
    {
        VectorInfo_5_80 GetVector_5_80(out string Err, string FP = null);
        bool WriteToVectorInfo_5_80(VectorInfo_5_80 V80, string FP = null);
        VectorInfo_5_80 GetObject(string DATA, bool IS_TANDEM = false);
        string GetDataFromObject(VectorInfo_5_80 V80);
    }

    public interface IVector_5_81
    {
        VectorInfo_5_81 GetVector_5_81(out string Err, string FP = null);
        bool WriteToVectorInfo_5_81(VectorInfo_5_81 V81, string FP = null);
        VectorInfo_5_81 GetObject(string DATA, bool IS_TANDEM = false);
        string GetDataFromObject(VectorInfo_5_81 V81);
    }

    public interface IVector_5_82
    {
        VectorInfo_5_82 GetVector_5_82(out string Err, string FP = null);
        bool WriteToVectorInfo_5_82(VectorInfo_5_82 V82, string FP = null);
        VectorInfo_5_82 GetObject(string DATA, bool IS_TANDEM = false);
        string GetDataFromObject(VectorInfo_5_82 V82);
    }

    public interface IVector_5_83
    {
        VectorInfo_5_83 GetVector_5_83(out string Err, string FP = null);
        bool WriteToVectorInfo_5_83(VectorInfo_5_83 V83, string FP = null);
        VectorInfo_5_83 GetObject(string DATA, bool IS_TANDEM = false);
        string GetDataFromObject(VectorInfo_5_83 V83);
    }

    public interface IVector_5_90
    {
        VectorInfo_5_90 GetVector_5_90(out string Err, string FP = null);
        bool WriteToVectorInfo_5_90(VectorInfo_5_90 V90, string FP = null);
        VectorInfo_5_90 GetObject(string DATA, bool IS_TANDEM = false);
        string GetDataFromObject(VectorInfo_5_90 v90);
    }

    public interface IVector_5_91
    {
        VectorInfo_5_91 GetVector_5_91(out string Err, string FP = null);
        bool WriteToVectorInfo_5_91(VectorInfo_5_91 V91, string FP = null);
        VectorInfo_5_91 GetObject(string DATA, bool IS_TANDEM = false);
        string GetDataFromObject(VectorInfo_5_91 d);
    }

    public interface IVector_5_92
    {
        VectorInfo_5_92 GetVector_5_92(out string Err, string FP = null);
        bool WriteToVectorInfo_5_92(VectorInfo_5_92 V92, string FP = null);
        VectorInfo_5_92 GetObject(string DATA, bool IS_TANDEM = false);
        string GetDataFromObject(VectorInfo_5_92 d);
    }

    public interface IVector_5_93
    {
        VectorInfo_5_93 GetVector_5_93(out string Err, string FP = null);
        bool WriteToVectorInfo_5_93(VectorInfo_5_93 V93, string FP = null);
        VectorInfo_5_93 GetObject(string DATA, bool IS_TANDEM = false);
        string GetDataFromObject(VectorInfo_5_93 d);
    }

    public interface IVector_5_97
    {
        VectorInfo_5_97 GetVector_5_97(out string Err, string FP = null);
        bool WriteToVectorInfo_5_97(VectorInfo_5_97 V97, string FP = null);
        VectorInfo_5_97 GetObject(string DATA, bool IS_TANDEM = false);
        string GetDataFromObject(VectorInfo_5_97 d);
    }

    public interface IDownload_1802
    {
        DownloadInfo_1802 GetDownload_1802(out string Err, string FP = null);
        bool WriteToDownload_1802(DownloadInfo_1802 D1802, string FP = null);
        DownloadInfo_1802 GetObject(string DATA, bool IS_TANDEM = false);
        string GetDataFromObject(DownloadInfo_1802 d);
    }

    public interface ITecrotShitaZero
    {
        /// <summary>
        /// ITecrotShitaZero and ITecrotShitaOne have matching shapes, but interfaces are matched by
        /// type, not shape, so implementing one does not satisfy the other.
        /// </summary>
        TecrotShitaZeroInfo_4_2 GetTecrotShitaZero(out string Err, string FP = null);
        bool WriteToTecrotShitaZero(TecrotShitaZeroInfo_4_2 t_zero, string FP = null);
        TecrotShitaZeroInfo_4_2 GetObject(string DATA, bool IS_TANDEM = false);
        string GetDataFromObject(TecrotShitaZeroInfo_4_2 d);
    }

    public interface ITecrotShitaOne
    {
        TecrotShitaOneInfo_4_3 GetTecrotShitaOne(out string Err, string FP = null);
        bool WriteToTecrotShitaOne(TecrotShitaOneInfo_4_3 T_ONE, string FP = null);
        TecrotShitaOneInfo_4_3 GetObject(string DATA, bool IS_TANDEM = false);
        string GetDataFromObject(TecrotShitaOneInfo_4_3 d);
    }

    /// <summary>
    /// Its member names differ from GetObject and GetDataFromObject. A class can therefore
    /// implement this and a table interface for the same record type without the members clashing.
    /// T has no constraint, so implementations must handle whatever type the caller binds.
    /// </summary>
    public interface IGenericData<T>
    {
        T GetGenericObject(string DATA);
        string GetDataFromGenericObject(T val);
    }

    // Header and HeaderClubs are read inside the table classes; nothing calls them through these.
    public interface IHeader { }

    public interface IHeaderClubs { }
}
