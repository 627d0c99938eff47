/*
 * Maps fixed class names to objects and types in three assemblies whose names come from
 * appSettings, read once when the class is first used. The parameterless Create methods build a
 * new data-access object from the DAL assembly through CreateObject and cast it to its IDAL
 * interface. The methods taking a ref Type set it to a record type and return the assembly that
 * holds it. CreateType and its three callers return only a type. Every lookup forms the full name
 * as the assembly name, a dot and the class name, so each assembly's namespace must match its
 * name.
 */
using System;
using System.Configuration;
using System.Reflection;
using IDAL;

namespace DALFactory
{
    /// <summary>
    /// Creates the data-access classes and finds the record types by name, in the assemblies that
    /// the appSettings AssDAL, AppDAL and AppDALData name, so that another reader can be put in
    /// their place without a rebuild.
    /// </summary>
    public sealed class DataAccess
    {
        /// <summary>
        /// Each of the three names falls back to its default when the setting is missing, empty or
        /// only whitespace, e.g. AppDAL set to "  " gives "Model"; any other value is used as
        /// given, untrimmed. Static initializers run once, so a setting changed later in the
        /// process is not picked up.
        /// </summary>
        private static string path = (ConfigurationManager.AppSettings["AppDAL"] == null || string.IsNullOrWhiteSpace(ConfigurationManager.AppSettings["AppDAL"]) == true) ? "Model" : ConfigurationManager.AppSettings["AppDAL"];
        /// <summary>
        /// Names the assembly that holds DataInfo, JENRInfo and StartInfo; only those three lookups
        /// use it.
        /// </summary>
        private static string pathData = (ConfigurationManager.AppSettings["AppDALData"] == null || string.IsNullOrWhiteSpace(ConfigurationManager.AppSettings["AppDALData"]) == true) ? "ModelInsideData" : ConfigurationManager.AppSettings["AppDALData"];
        /// <summary>
        /// Names the assembly the data-access objects are built from; CreateObject is its only
        /// user.
        /// </summary>
        private static string pathDAL = (ConfigurationManager.AppSettings["AssDAL"] == null || string.IsNullOrWhiteSpace(ConfigurationManager.AppSettings["AssDAL"]) == true) ? "FileReadWriterDAL" : ConfigurationManager.AppSettings["AssDAL"];

        // The class may be internal (Download_1802), so its constructor is looked up non-public too.
        private static object CreateObject(string className)
        {
            // With null arguments CreateInstance calls the parameterless constructor, and the
            // false makes the name match case-sensitive. Assembly.Load throws when the assembly
            // can't be loaded, but a missing class makes CreateInstance return null, so the
            // casting Create methods then return null rather than fail; a class that does not
            // implement the target interface throws InvalidCastException at the cast. With default
            // settings CreateDataInfo builds FileReadWriterDAL.Data.
            return Assembly.Load(pathDAL).CreateInstance(pathDAL + "." + className, false, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, null, null, null);
        }

        // Sets t to the named record type and returns its assembly.
        private static Assembly GetAssemblyType(string assemblyName, string typeName, ref Type t)
        {
            // Each call goes through Assembly.Load by name again; the result is not kept in a
            // field.
            Assembly a = Assembly.Load(assemblyName);
            // GetType returns null when no such type exists, so t can come back null while the
            // assembly is still returned, and callers must check t. With default settings
            // GetAssemblyTypeVector4 looks for Model.VectorInfo_5_4.
            t = a.GetType(assemblyName + "." + typeName);
            return a;
        }

        /// <summary>
        /// Each call creates a fresh object; nothing is cached or shared between callers.
        /// </summary>
        public static IData CreateDataInfo() { return (IData)CreateObject("Data"); }
        public static IDownload_1802 CreateDownload1802() { return (IDownload_1802)CreateObject("Download_1802"); }
        public static IDynamicMishudarMasof CreateDynamicMishudarMasofInstance() { return (IDynamicMishudarMasof)CreateObject("DynamicMishudarMasof"); }
        public static IJENR CreateJENRInfo() { return (IJENR)CreateObject("JENR"); }
        public static IMesparMoadonCal CreateMesparMoadonCal() { return (IMesparMoadonCal)CreateObject("MesparMoadonCal"); }
        public static IMoadonLeumiCard CreateMoadonLeumiCard() { return (IMoadonLeumiCard)CreateObject("MoadonLeumiCard"); }
        /// <summary>
        /// The class looked up here is MuadonIsracart, without the _3_6_1 its interface carries, so
        /// the DAL class must bear the short name.
        /// </summary>
        public static IMuadonIsracart_3_6_1 CreateMuadonIsracartInstance() { return (IMuadonIsracart_3_6_1)CreateObject("MuadonIsracart"); }
        public static IParamSolekManpik CreateParamSolekManpikInstance() { return (IParamSolekManpik)CreateObject("ParamSolekManpik"); }
        public static IParammClalim CreateParammClalimInstance() { return (IParammClalim)CreateObject("ParammClalim"); }
        public static IParammSolekCartTayar CreateParammSolekCartTayarInstance() { return (IParammSolekCartTayar)CreateObject("ParammSolekCartTayar"); }
        public static IStart CreateStartInfo() { return (IStart)CreateObject("Start"); }
        public static ITecrotCartPL CreateTecrotCartPL() { return (ITecrotCartPL)CreateObject("TecrotCartPL"); }
        public static ITecrotShitaOne CreateTecrotShitaOne() { return (ITecrotShitaOne)CreateObject("TecrotShitaOne"); }
        public static ITecrotShitaZero CreateTecrotShitaZero() { return (ITecrotShitaZero)CreateObject("TecrotShitaZero"); }
        public static ITekrotCartTayar CreateTekrotCartTayar() { return (ITekrotCartTayar)CreateObject("TekrotCartTayar"); }
        public static ITkefimCal_6_2 CreateTkefimCal_6_2() { return (ITkefimCal_6_2)CreateObject("TkefimCal_6_2"); }
        public static ITkefimFuture_6_3 CreateTkefimFuture_6_3() { return (ITkefimFuture_6_3)CreateObject("TkefimFuture_6_3"); }
        public static ITkefimIsra_6_1 CreateTkefimIsra_6_1() { return (ITkefimIsra_6_1)CreateObject("TkefimIsra_6_1"); }
        public static IVector1 CreateVector1() { return (IVector1)CreateObject("Vector1"); }
        /// <summary>
        /// From here on the method names keep only the last number of the class name: CreateVector4
        /// builds Vector_5_4 and CreateVector97 builds Vector_5_97.
        /// </summary>
        public static IVector_5_4 CreateVector4() { return (IVector_5_4)CreateObject("Vector_5_4"); }
        public static IVector_5_6 CreateVector6() { return (IVector_5_6)CreateObject("Vector_5_6"); }
        public static IVector_5_11 CreateVector11() { return (IVector_5_11)CreateObject("Vector_5_11"); }
        public static IVector_5_12 CreateVector12() { return (IVector_5_12)CreateObject("Vector_5_12"); }
        public static IVector_5_15 CreateVector15() { return (IVector_5_15)CreateObject("Vector_5_15"); }
        public static IVector_5_18 CreateVector18() { return (IVector_5_18)CreateObject("Vector_5_18"); }
        public static IVector_5_31 CreateVector31() { return (IVector_5_31)CreateObject("Vector_5_31"); }
        public static IVector_5_34 CreateVector34() { return (IVector_5_34)CreateObject("Vector_5_34"); }
        public static IVector_5_41 CreateVector41() { return (IVector_5_41)CreateObject("Vector_5_41"); }
        public static IVector_5_44 CreateVector44() { return (IVector_5_44)CreateObject("Vector_5_44"); }
        public static IVector_5_64 CreateVector64() { return (IVector_5_64)CreateObject("Vector_5_64"); }
        public static IVector_5_80 CreateVector80() { return (IVector_5_80)CreateObject("Vector_5_80"); }
        public static IVector_5_81 CreateVector81() { return (IVector_5_81)CreateObject("Vector_5_81"); }
        public static IVector_5_82 CreateVector82() { return (IVector_5_82)CreateObject("Vector_5_82"); }
        public static IVector_5_83 CreateVector83() { return (IVector_5_83)CreateObject("Vector_5_83"); }
        public static IVector_5_90 CreateVector90() { return (IVector_5_90)CreateObject("Vector_5_90"); }
        public static IVector_5_91 CreateVector91() { return (IVector_5_91)CreateObject("Vector_5_91"); }
        public static IVector_5_92 CreateVector92() { return (IVector_5_92)CreateObject("Vector_5_92"); }
        public static IVector_5_93 CreateVector93() { return (IVector_5_93)CreateObject("Vector_5_93"); }
        public static IVector_5_97 CreateVector97() { return (IVector_5_97)CreateObject("Vector_5_97"); }

        /// <summary>
        /// VectorInfo1 has no _5_ part, unlike the other vector record types below, so the name
        /// must match the Model class exactly as written.
        /// </summary>
        public static Assembly GetAssemblyTypeVectorInfo1(ref Type t) { return GetAssemblyType(path, "VectorInfo1", ref t); }
        public static Assembly GetAssemblyTypeVector4(ref Type t) { return GetAssemblyType(path, "VectorInfo_5_4", ref t); }
        public static Assembly GetAssemblyTypeVector6(ref Type t) { return GetAssemblyType(path, "VectorInfo_5_6", ref t); }
        public static Assembly GetAssemblyTypeVector11(ref Type t) { return GetAssemblyType(path, "VectorInfo_5_11", ref t); }
        public static Assembly GetAssemblyTypeVector12(ref Type t) { return GetAssemblyType(path, "VectorInfo_5_12", ref t); }
        public static Assembly GetAssemblyTypeVector15(ref Type t) { return GetAssemblyType(path, "VectorInfo_5_15", ref t); }
        public static Assembly GetAssemblyTypeVector18(ref Type t) { return GetAssemblyType(path, "VectorInfo_5_18", ref t); }
        public static Assembly GetAssemblyTypeVector31(ref Type t) { return GetAssemblyType(path, "VectorInfo_5_31", ref t); }
        public static Assembly GetAssemblyTypeVector34(ref Type t) { return GetAssemblyType(path, "VectorInfo_5_34", ref t); }
        public static Assembly GetAssemblyTypeVector41(ref Type t) { return GetAssemblyType(path, "VectorInfo_5_41", ref t); }
        public static Assembly GetAssemblyTypeVector44(ref Type t) { return GetAssemblyType(path, "VectorInfo_5_44", ref t); }
        public static Assembly GetAssemblyTypeVector64(ref Type t) { return GetAssemblyType(path, "VectorInfo_5_64", ref t); }
        public static Assembly GetAssemblyTypeVector80(ref Type t) { return GetAssemblyType(path, "VectorInfo_5_80", ref t); }
        public static Assembly GetAssemblyTypeVector81(ref Type t) { return GetAssemblyType(path, "VectorInfo_5_81", ref t); }
        public static Assembly GetAssemblyTypeVector82(ref Type t) { return GetAssemblyType(path, "VectorInfo_5_82", ref t); }
        public static Assembly GetAssemblyTypeVector83(ref Type t) { return GetAssemblyType(path, "VectorInfo_5_83", ref t); }
        public static Assembly GetAssemblyTypeVector90(ref Type t) { return GetAssemblyType(path, "VectorInfo_5_90", ref t); }
        public static Assembly GetAssemblyTypeVector91(ref Type t) { return GetAssemblyType(path, "VectorInfo_5_91", ref t); }
        public static Assembly GetAssemblyTypeVector92(ref Type t) { return GetAssemblyType(path, "VectorInfo_5_92", ref t); }
        public static Assembly GetAssemblyTypeVector93(ref Type t) { return GetAssemblyType(path, "VectorInfo_5_93", ref t); }
        public static Assembly GetAssemblyTypeVector97(ref Type t) { return GetAssemblyType(path, "VectorInfo_5_97", ref t); }
        public static Assembly GetAssemblyTypeDownload_1802(ref Type t) { return GetAssemblyType(path, "DownloadInfo_1802", ref t); }
        /// <summary>
        /// These record type names carry numeric suffixes the method names lack, e.g. the
        /// MesparMoadonCal lookup resolves to MesparMoadonCalInfo_3_6_4 and TecrotCartPL to
        /// TecrotCartPLInfo_4_1.
        /// </summary>
        public static Assembly GetAssemblyTypeMesparMoadonCal(ref Type t) { return GetAssemblyType(path, "MesparMoadonCalInfo_3_6_4", ref t); }
        public static Assembly GetAssemblyTypeMoadonLeumiCard(ref Type t) { return GetAssemblyType(path, "MoadonLeumiCardInfo_3_6_3", ref t); }
        public static Assembly GetAssemblyTypeMuadonIsracart(ref Type t) { return GetAssemblyType(path, "MuadonIsracartInfo_3_6_1", ref t); }
        public static Assembly GetAssemblyTypeParammClalim(ref Type t) { return GetAssemblyType(path, "ParammClalimInfo", ref t); }
        public static Assembly GetAssemblyTypeParammSolekCartTayar(ref Type t) { return GetAssemblyType(path, "ParammSolekCartTayarInfo", ref t); }
        public static Assembly GetAssemblyTypeTecrotCartPL(ref Type t) { return GetAssemblyType(path, "TecrotCartPLInfo_4_1", ref t); }
        public static Assembly GetAssemblyTypeTecrotShitaZero(ref Type t) { return GetAssemblyType(path, "TecrotShitaZeroInfo_4_2", ref t); }
        public static Assembly GetAssemblyTypeTecrotShitaOne(ref Type t) { return GetAssemblyType(path, "TecrotShitaOneInfo_4_3", ref t); }
        public static Assembly GetAssemblyTypeTekrotCartTayar(ref Type t) { return GetAssemblyType(path, "TekrotCartTayarInfo_4_4", ref t); }
        public static Assembly GetAssemblyTypeTkefimCal_6_2(ref Type t) { return GetAssemblyType(path, "TkefimCalInfo_6_2", ref t); }
        public static Assembly GetAssemblyTypeTkefimFuture_6_3(ref Type t) { return GetAssemblyType(path, "TkefimFutureInfo_6_3", ref t); }
        public static Assembly GetAssemblyTypeTkefimIsra_6_1(ref Type t) { return GetAssemblyType(path, "TkefimIsraInfo_6_1", ref t); }
        /// <summary>
        /// Despite the Create prefix, these five only look up a type the same way as the methods
        /// above and build no object.
        /// </summary>
        public static Assembly CreateHeader(ref Type t) { return GetAssemblyType(path, "HeaderInfo", ref t); }
        public static Assembly CreateAssemblyHeaderClubs(ref Type t) { return GetAssemblyType(path, "HeaderClubsInfo", ref t); }
        public static Assembly CreateDynamicMishudarMasof(ref Type t) { return GetAssemblyType(path, "DynamicMishudarMasofInfo", ref t); }
        public static Assembly CreateParamSolekManpik(ref Type t) { return GetAssemblyType(path, "ParamSolekManpikInfo", ref t); }
        public static Assembly CreateIpay_defs(ref Type t) { return GetAssemblyType(path, "Ipay_defs", ref t); }
        /// <summary>
        /// These three read from the pathData assembly, not path, so moving DataInfo, JENRInfo or
        /// StartInfo into the Model assembly would need AppDALData pointed there.
        /// </summary>
        public static Assembly GetAssemblyTypeDataInfo(ref Type t) { return GetAssemblyType(pathData, "DataInfo", ref t); }
        public static Assembly GetAssemblyTypeJENRInfo(ref Type t) { return GetAssemblyType(pathData, "JENRInfo", ref t); }
        public static Assembly GetAssemblyTypeStartInfo(ref Type t) { return GetAssemblyType(pathData, "StartInfo", ref t); }

        /// <summary>
        /// These three return only the type, from the path assembly; with default settings
        /// CreateParams gives Model.ParmData.
        /// </summary>
        public static Type CreateParams() { return CreateType("ParmData"); }
        public static Type GetTypeVector90Method1() { return CreateType("MethodFields1"); }
        public static Type GetTypeVector90Method2() { return CreateType("MethodFields2"); }

        public static Type CreateType(string name)
        {
            // Returns null when the type is missing and throws when the assembly can't be loaded;
            // unlike GetAssemblyType it does not hand back the assembly.
            return Assembly.Load(path).GetType(path + "." + name);
        }

        /// <summary>
        /// T is fixed at compile time and nothing is loaded, so the configured assembly names play
        /// no part here.
        /// </summary>
        public static Type GetGenericType<T>()
        {
            return typeof(T);
        }
    }
}
