/*
 * Provides a static pass-through layer over BLL classes, and each region pairs a Get method that
 * reads one settings object with a Write method that hands an object back. Every call creates a
 * fresh BLL instance and drops it afterwards, so no state is kept here or shared between calls.
 * Get methods return the object and report a message through the out Err parameter, and Write
 * methods return the BLL's Boolean; the optional FP string is forwarded unchanged to every BLL
 * call that has it. The first four regions catch exceptions, log only the message and return null
 * or false, while the regions after them let exceptions reach the caller. From TecrotCartPL onward
 * each Write method refuses a null object before any BLL object is created. Three further helpers
 * convert between a DataInfo and a string and expose a generic data object in an ArrayList.
 */
using System;
using Model;
using System.Collections;
using ModelInsideData;
using PRUtility;
using IDAL;
using BLL;

namespace TermDataView
{
    /// <summary>
    /// Holds no fields and only static methods, so callers never create an instance, and nothing
    /// here carries over from one call to the next.
    /// </summary>
    public class Data
    {
        
        #region Dynamic mishudar_masof
        /// <summary>
        /// Err is set before the try so it is definitely assigned on the catch path too. When
        /// construction or the BLL call throws, only ex.Message goes to Helper.WriteLog and the
        /// caller gets null, possibly with Err still the empty string, so a null result does not by
        /// itself say whether the BLL reported an error or an exception occurred.
        /// </summary>
        public static DynamicMishudarMasofInfo GetDynamicMishudarMasof(out string Err, string FP = null)
        {
            Err = "";
            BLL.DynamicMishudarMasof mishudarMasof = null;
            try
            {
                mishudarMasof = new BLL.DynamicMishudarMasof();
                return mishudarMasof.GetDynamicMishudarMasof(out Err, FP);
            }
            catch (Exception ex)
            {
                Helper.WriteLog(ex.Message);
            }

            // Reached only when an exception was caught, because the try block otherwise returns
            // the BLL result directly.
            return null;
        }
        
        /// <summary>
        /// Returns false in three different cases: D_MASOF is null, the BLL reports failure, or an
        /// exception is caught and logged. The return value alone does not tell them apart.
        /// </summary>
        public static bool WriteChangesToMishudarMasof(DynamicMishudarMasofInfo D_MASOF, string FP = null)
        {
            BLL.DynamicMishudarMasof mishudarMasof = null;
            try
            {
                // A null D_MASOF skips creating the BLL object entirely and falls through to the
                // final return false.
                if (D_MASOF != null)
                {
                    mishudarMasof = new BLL.DynamicMishudarMasof();
                    return mishudarMasof.WriteChangesToMishudarMasof(D_MASOF,FP);
                    
                }
            }
            catch (Exception ex)
            {
                Helper.WriteLog(ex.Message);
            }

            return false;
        }
        #endregion Dynamic mishudar_masof

        #region ParamSolekManpik

        /// <summary>
        /// Follows the same catch, log and return-null pattern as GetDynamicMishudarMasof. On the
        /// exception path Err keeps the empty string set just before the try.
        /// </summary>
        public static ParamSolekManpikInfo GetParamSolekManpik(out string Err, string FP = null)
        {
            Err = "";
            try
            {
                BLL.ParamSolekManpik paramSlek = new BLL.ParamSolekManpik();
                return paramSlek.GetParamSolekManpik(out Err, FP);

            }
            catch (Exception ex)
            {
                Helper.WriteLog(ex.Message);
            }

            return null;
        }

        /// <summary>
        /// Unlike WriteChangesToMishudarMasof there is no null test, so a null paramSolekManpik is
        /// passed straight to the BLL. Any exception that follows is logged and turned into false.
        /// </summary>
        public static Boolean WriteChangesToParamSolekManpik(ParamSolekManpikInfo paramSolekManpik, string FP = null)
        {
            try
            {
                BLL.ParamSolekManpik paramSlek = new BLL.ParamSolekManpik();
                return paramSlek.WriteChangesToParamSolekManpik(paramSolekManpik,FP);

            }
            catch (Exception ex)
            {
                Helper.WriteLog(ex.Message);
            }

            // Reached only after a caught exception, because the try otherwise returns the BLL
            // result.
            return false;
        }


        #endregion ParamSolekManpik

        #region ParamSolekManpikTayar
        /// <summary>
        /// Returns the ParammSolekCartTayarInfo produced by BLL.ParammSolekCartTayar. Exceptions
        /// are logged and turned into null exactly as in the two regions above.
        /// </summary>
        public static ParammSolekCartTayarInfo GetParamSolekManpikTayar(out string Err, string FP = null)
        {
            Err = "";
            try
            {
                BLL.ParammSolekCartTayar
                    paramSlekTayar = new BLL.ParammSolekCartTayar();
                return paramSlekTayar.GetParamSolekManpikTayar(out Err, FP);

            }
            catch (Exception ex)
            {
                Helper.WriteLog(ex.Message);
            }

            return null;
        }

        /// <summary>
        /// Has no null test on paramTayar; the object is passed to the BLL as given. A thrown
        /// exception becomes a logged message and a false result.
        /// </summary>
        public static Boolean WriteChangesToParamSolekManpikTayar(ParammSolekCartTayarInfo paramTayar, string FP = null)
        {
            try
            {
                BLL.ParammSolekCartTayar
                    paramTayarr = new BLL.ParammSolekCartTayar();
                return paramTayarr.WriteChangesToParamSolekManpikTayar(paramTayar, FP);

            }
            catch (Exception ex)
            {
                Helper.WriteLog(ex.Message);
            }

            return false;
        }


        #endregion ParamSolekManpikTayar
        #region Param Clalim 3_2
        /// <summary>
        /// This is the last Get method that catches exceptions. Every Get method after it lets
        /// construction or BLL exceptions reach the caller unchanged.
        /// </summary>
        public static ParammClalimInfo GetParammClalim(out string Err, string FP = null)
        {
            Err = "";
            try
            {
                BLL.ParammClalim
                    dalParamClalim = new BLL.ParammClalim();
                return dalParamClalim.GetParammClalim(out Err, FP);
            }
            catch (Exception ex)
            {
                Helper.WriteLog(ex.Message);
            }

            return null;
        }

        /// <summary>
        /// This is the last Write method with a try/catch. A null param reaches
        /// BLL.ParammClalim.WriteParammClalim unchecked.
        /// </summary>
        public static Boolean WriteParammClalim(ParammClalimInfo param, string FP = null)
        {
            try
            {

                BLL.ParammClalim
                    ParamClalim = new BLL.ParammClalim();
                return ParamClalim.WriteParammClalim(param, FP);
            }
            catch (Exception ex)
            {
                Helper.WriteLog(ex.Message);
            }

            return false;
        }


        #endregion Param Clalim 3_2

        #region Muadon / 3_6_1 Clalim / for isracart
        /// <summary>
        /// Has no try/catch, so an exception from creating BLL.MuadonIsracart or from its Get call
        /// propagates to the caller instead of being logged and replaced by null.
        /// </summary>
        public static MuadonIsracartInfo_3_6_1 GetMuadonIsracart(out string Err, string FP = null)
        {
            Err = "";

            BLL.MuadonIsracart
                dalMuadonIsrcart = new BLL.MuadonIsracart();
            return dalMuadonIsrcart.GetMuadonIsracart(out Err, FP);

        }
        
        /// <summary>
        /// Has neither a null test nor a catch, so a null data goes to the BLL unchanged and any
        /// exception escapes to the caller.
        /// </summary>
        public static Boolean WriteChangesToMuadonIsracart(MuadonIsracartInfo_3_6_1 data, string FP = null)
        {
            BLL.MuadonIsracart
                dalMuadonIsrcart = new BLL.MuadonIsracart();
            return dalMuadonIsrcart.WriteChangesToMuadonIsracart(data, FP);

        }

        #endregion Muadon / 3_6_1 Clalim / for isracart

        #region MoadonLeumiCard 3_6_3

        /// <summary>
        /// Err is preset and then overwritten through the out argument of the BLL call. Exceptions
        /// propagate to the caller.
        /// </summary>
        public static MoadonLeumiCardInfo_3_6_3 GetMoadonLeumiCard(out string Err, string FP = null)
        {
            Err = "";

            BLL.MoadonLeumiCard
                moadon_leumi = new BLL.MoadonLeumiCard();
            return moadon_leumi.GetMoadonLeumiCard(out Err, FP);

        }

        /// <summary>
        /// Forwards m_leumi without checking it for null, so the BLL alone decides what a null
        /// object means.
        /// </summary>
        public static Boolean WriteMoadonLeumiCard(MoadonLeumiCardInfo_3_6_3 m_leumi, string FP = null)
        {
            BLL.MoadonLeumiCard
                moadon_leumi = new BLL.MoadonLeumiCard();
            return moadon_leumi.WriteMoadonLeumiCard(m_leumi, FP);

        }

        #endregion MoadonLeumiCard 3_6_3

        #region MesparMoadon_3_6_4
        /// <summary>
        /// Reads through BLL.MesparMoadonCal with the same uncaught-exception behaviour as the two
        /// regions above.
        /// </summary>
        public static MesparMoadonCalInfo_3_6_4 GetMesparMoadonCal(out string Err, string FP = null)
        {
            Err = "";
            BLL.MesparMoadonCal
               m_leumi = new BLL.MesparMoadonCal();
            return m_leumi.GetMesparMoadonCal(out Err, FP);
        }

        /// <summary>
        /// This is the last Write method without a null guard. m_cal is passed to the BLL as given.
        /// </summary>
        public static Boolean WriteToMesparMoadonCal(MesparMoadonCalInfo_3_6_4 m_cal, string FP = null)
        {
            BLL.MesparMoadonCal
              m_leumi = new BLL.MesparMoadonCal();
            return m_leumi.WriteToMesparMoadonCal(m_cal, FP);
        }


        #endregion MesparMoadon_3_6_4


        #region תכרות כרטיס  12602,12601
        public static TecrotCartPLInfo_4_1 GetTecrotCartPL(out string Err, string FP = null)
        {
            Err = "";
            BLL.TecrotCartPL
                t_cart = new BLL.TecrotCartPL();
            return t_cart.GetTecrotCartPL(out Err, FP);
        }

        public static Boolean WriteToTecrotCartPL(TecrotCartPLInfo_4_1 t_cart,string FP = null)
        {
            // Each Write method from here to the end of the class tests its object for null first.
            // A null t_cart returns false without creating the BLL object.
            if (t_cart == null)
            {
                return false;
            }
            BLL.TecrotCartPL
                  t_plCart = new BLL.TecrotCartPL();
            return t_plCart.WriteToTecrotCartPL(t_cart, FP);
        }
        #endregion תכרות כרטיס  12602,12601

        #region תכרות שיטה 0
        /// <summary>
        /// Err is not preset here. It is definitely assigned by being passed as an out argument to
        /// the BLL call, which always runs before the return.
        /// </summary>
        public static TecrotShitaZeroInfo_4_2 GetTecrotShitaZero(out string Err, string FP = null)
        {
            BLL.TecrotShitaZero
                t_zero = new BLL.TecrotShitaZero();
            return t_zero.GetTecrotShitaZero(out Err, FP);
        }

        public static Boolean WriteToTecrotShitaZero(TecrotShitaZeroInfo_4_2 t_zero, string FP = null)
        {
            // A null t_zero returns false before any BLL.TecrotShitaZero is constructed. Otherwise
            // the BLL's result is returned unchanged.
            if (t_zero == null)
            {
                return false;
            }
            BLL.TecrotShitaZero
                 t_shitaZero = new BLL.TecrotShitaZero();
            return t_shitaZero.WriteToTecrotShitaZero(t_zero, FP);
        }
        #endregion תכרות שיטה 0

        #region תכרות שיטה 1
        public static TecrotShitaOneInfo_4_3 GetTecrotShitaOne(out string Err, string FP = null)
        {
            Err = "";
            BLL.TecrotShitaOne
                t_one = new BLL.TecrotShitaOne();
            return t_one.GetTecrotShitaOne(out Err, FP);
        }
        /// <summary>
        /// A null T_ONE short-circuits to false. Exceptions from the BLL write are not caught.
        /// </summary>
        public static Boolean WriteToTecrotShitaOne(TecrotShitaOneInfo_4_3 T_ONE, string FP = null)
        {

            if (T_ONE == null)
            {
                return false;
            }
            BLL.TecrotShitaOne
                t_one = new BLL.TecrotShitaOne();
            return t_one.WriteToTecrotShitaOne(T_ONE, FP);

        }

        #endregion תכרות שיטה 1

        #region Tecrot_tayar 4_4
        /// <summary>
        /// Forwards FP and returns the TekrotCartTayarInfo_4_4 built by BLL.TekrotCartTayar, with
        /// no catch around the call.
        /// </summary>
        public static TekrotCartTayarInfo_4_4 GetTekrotCartTayar(out string Err, string FP = null)
        {
            Err = "";
            BLL.TekrotCartTayar
                    t_tayar = new BLL.TekrotCartTayar();
            return t_tayar.GetTekrotCartTayar(out Err, FP);
        }

        public static Boolean WriteToTekrotCartTayar(TekrotCartTayarInfo_4_4 T_TAYAR, string FP = null)
        {
            // The null guard means false can come either from a missing object or from the BLL
            // write itself.
            if (T_TAYAR == null)
            {
                return false;
            }
            BLL.TekrotCartTayar
                t_tayar = new BLL.TekrotCartTayar();
            return t_tayar.WriteToTekrotCartTayar(T_TAYAR, FP);
        }



        #endregion Tecrot_tayar 4_4

        #region Vector 1
        /// <summary>
        /// The integer vector is passed to BLL.Vector1.GetVector1 ahead of Err and FP, so the data
        /// read depends on this number as well as on FP.
        /// </summary>
        public static VectorInfo1 GetVector1(int vector, out string Err, string FP = null)
        {
            Err = "";
            BLL.Vector1 v1 = new Vector1();
            return (v1.GetVector1(vector, out Err, FP));
        }

        /// <summary>
        /// Every parameter is optional, so WriteToVector1() with no arguments returns false at the
        /// null guard. If V1 is given but vector is omitted, 1 is forwarded, so an object read with
        /// GetVector1(2, out e) has to be written with vector: 2 to pass 2 to the BLL.
        /// </summary>
        public static Boolean WriteToVector1(VectorInfo1 V1 = null, int vector = 1, string FP = null)
        {
            if (V1 == null)
            {
                return false;
            }
            BLL.Vector1 v1 = new Vector1();
            return v1.WriteToVector1(V1, vector, FP);
          
        }
        #endregion Vector 1

        #region Vector 5_4
        /// <summary>
        /// Unlike GetVector1 there is no vector number; BLL.Vector4 and VectorInfo_5_4 fix which
        /// data is read.
        /// </summary>
        public static VectorInfo_5_4 GetVector_5_4(out string Err, string FP = null)
        {
            Err = "";
            BLL.Vector4 v4 = new Vector4();
            return (v4.GetVector_5_4(out Err, FP));
        }

        /// <summary>
        /// Returns false for a null V4 before constructing BLL.Vector4. Otherwise the BLL result is
        /// returned unchanged.
        /// </summary>
        public static Boolean WriteToVector_5_4(VectorInfo_5_4 V4, string FP = null)
        {
            if (V4 == null)
            {
                return false;
            }
            BLL.Vector4 
                v4 = new Vector4();
            return v4.WriteToVector_5_4(V4, FP);

        }
        #endregion Vector 5_4

        #region Vector 5_6
        /// <summary>
        /// Reads through BLL.Vector6 with only Err and FP, following the same fixed-class pattern
        /// as the 5_4 region.
        /// </summary>
        public static VectorInfo_5_6 GetVector_5_6(out string Err, string FP = null)
        {
            Err = "";
            BLL.Vector6 v6 = new Vector6();
            return (v6.GetVector_5_6(out Err, FP));
        }

        /// <summary>
        /// This method and the ones after it use a WriteToVectorInfo_ prefix, while the 5_4 method
        /// uses WriteToVector_, so callers must use the exact name for each region.
        /// </summary>
        public static Boolean WriteToVectorInfo_5_6(VectorInfo_5_6 V6, string FP = null)
        {
            if (V6 == null)
            {
                return false;
            }
            BLL.Vector6
                v6 = new Vector6();
            return v6.WriteToVectorInfo_5_6(V6, FP);

        }
        #endregion Vector 5_6

        #region Vector 5_11
        /// <summary>
        /// From here on each BLL class carries the same numeric suffix as its info type, one class
        /// and one Get/Write pair per suffix.
        /// </summary>
        public static VectorInfo_5_11 GetVector_5_11(out string Err, string FP = null)
        {
            Err = "";
            BLL.Vector_5_11 v11 = new Vector_5_11();
            return (v11.GetVector_5_11(out Err, FP));
        }

        /// <summary>
        /// A null V11 returns false. Otherwise a new BLL.Vector_5_11 does the write and its Boolean
        /// is returned.
        /// </summary>
        public static Boolean WriteToVectorInfo_5_11(VectorInfo_5_11 V11, string FP = null)
        {
            if (V11 == null)
            {
                return false;
            }
            BLL.Vector_5_11
                v11 = new Vector_5_11();
            return v11.WriteToVectorInfo_5_11(V11, FP);

        }
        #endregion Vector 5_11

        #region Vector 5_12
        public static VectorInfo_5_12 GetVector_5_12(out string Err, string FP = null)
        {
            Err = "";
            BLL.Vector_5_12 v12 = new Vector_5_12();
            return (v12.GetVector_5_12(out Err, FP));
        }

        public static Boolean WriteToVectorInfo_5_12(VectorInfo_5_12 V12, string FP = null)
        {
            if (V12 == null)
            {
                return false;
            }
            BLL.Vector_5_12
                v12 = new Vector_5_12();
            return v12.WriteToVectorInfo_5_12(V12, FP);

        }
        #endregion Vector 5_12

        #region Vector 5_15

        /// <summary>
        /// Err is preset and then replaced through the BLL's out parameter. Nothing here catches an
        /// exception.
        /// </summary>
        public static VectorInfo_5_15 GetVector_5_15(out string Err, string FP = null)
        {
            Err = "";
            BLL.Vector_5_15 v15 = new Vector_5_15();
            return (v15.GetVector_5_15(out Err, FP));
        }

        public static Boolean WriteToVectorInfo_5_15(VectorInfo_5_15 V15, string FP = null)
        {
            if (V15 == null)
            {
                return false;
            }
            BLL.Vector_5_15
                v15 = new Vector_5_15();
            return v15.WriteToVectorInfo_5_15(V15, FP);

        }

        #endregion Vector 5_15

        #region Vector 5_18

        public static VectorInfo_5_18 GetVector_5_18(out string Err, string FP = null)
        {
            Err = "";
            BLL.Vector_5_18 v18 = new Vector_5_18();
            return (v18.GetVector_5_18(out Err, FP));
        }

        /// <summary>
        /// The same null guard as the other vector writers; only a non-null V18 reaches
        /// BLL.Vector_5_18.
        /// </summary>
        public static Boolean WriteToVectorInfo_5_18(VectorInfo_5_18 V18, string FP = null)
        {
            if (V18 == null)
            {
                return false;
            }
            BLL.Vector_5_18
                v18 = new Vector_5_18();
            return v18.WriteToVectorInfo_5_18(V18, FP);

        }

        #endregion Vector 5_18

        #region Vector 5_31

        public static VectorInfo_5_31 GetVector_5_31(out string Err, string FP = null)
        {
            Err = "";
            BLL.Vector_5_31 v31 = new Vector_5_31();
            return (v31.GetVector_5_31(out Err, FP));
        }

        /// <summary>
        /// Returns false without BLL access when V31 is null.
        /// </summary>
        public static Boolean WriteToVectorInfo_5_31(VectorInfo_5_31 V31, string FP = null)
        {
            if (V31 == null)
            {
                return false;
            }
            BLL.Vector_5_31
                v31 = new Vector_5_31();
            return v31.WriteToVectorInfo_5_31(V31, FP);

        }

        #endregion Vector 5_31

        #region Vector 5_34

        public static VectorInfo_5_34 GetVector_5_34(out string Err, string FP = null)
        {
            Err = "";
            BLL.Vector_5_34 v34 = new Vector_5_34();
            return (v34.GetVector_5_34(out Err, FP));
        }

        public static Boolean WriteToVectorInfo_5_34(VectorInfo_5_34 V34, string FP = null)
        {
            if (V34 == null)
            {
                return false;
            }
            BLL.Vector_5_34
                v34 = new Vector_5_34();
            return v34.WriteToVectorInfo_5_34(V34, FP);

        }

        #endregion Vector 5_34

        #region Vector 5_41

        public static VectorInfo_5_41 GetVector_5_41(out string Err, string FP = null)
        {
            Err = "";
            BLL.Vector_5_41 v41 = new Vector_5_41();
            return (v41.GetVector_5_41(out Err, FP));
        }

        /// <summary>
        /// Creates BLL.Vector_5_41 only after V41 passes the null test.
        /// </summary>
        public static Boolean WriteToVectorInfo_5_41(VectorInfo_5_41 V41, string FP = null)
        {
            if (V41 == null)
            {
                return false;
            }
            BLL.Vector_5_41
                v41 = new Vector_5_41();
            return v41.WriteToVectorInfo_5_41(V41, FP);

        }

        #endregion Vector 5_41

        #region Vector 5_44

        public static VectorInfo_5_44 GetVector_5_44(out string Err, string FP = null)
        {
            Err = "";
            BLL.Vector_5_44 v44 = new Vector_5_44();
            return v44.GetVector_5_44(out Err, FP);
        }

        public static Boolean WriteToVectorInfo_5_44(VectorInfo_5_44 V44, string FP = null)
        {
            if (V44 == null)
            {
                return false;
            }
            BLL.Vector_5_44
                v44 = new Vector_5_44();
            return v44.WriteToVectorInfo_5_44(V44, FP);

        }

        #endregion Vector 5_44

        #region Vector 5_64

        public static VectorInfo_5_64 GetVector_5_64(out string Err, string FP = null)
        {
            Err = "";
            BLL.Vector_5_64 v64 = new Vector_5_64();
            return v64.GetVector_5_64(out Err, FP);
        }

        /// <summary>
        /// A null V64 gives false; any other object is written by BLL.Vector_5_64 and its result
        /// returned as is.
        /// </summary>
        public static Boolean WriteToVectorInfo_5_64(VectorInfo_5_64 V64, string FP = null)
        {
            if (V64 == null)
            {
                return false;
            }
            BLL.Vector_5_64
                v64 = new Vector_5_64();
            return v64.WriteToVectorInfo_5_64(V64, FP);

        }

        #endregion Vector 5_64

        #region Vector 5_80

        public static VectorInfo_5_80 GetVector_5_80(out string Err, string FP = null)
        {
            Err = "";
            BLL.Vector_5_80 v80 = new Vector_5_80();
            return v80.GetVector_5_80(out Err, FP);
        }

        public static Boolean WriteToVectorInfo_5_80(VectorInfo_5_80 V80, string FP = null)
        {
            if (V80 == null)
            {
                return false;
            }
            BLL.Vector_5_80
                v80 = new Vector_5_80();
            return v80.WriteToVectorInfo_5_80(V80, FP);

        }

        #endregion Vector 5_80

        #region Vector 5_81

        public static VectorInfo_5_81 GetVector_5_81(out string Err, string FP = null)
        {
            Err = "";
            BLL.Vector_5_81 v81 = new Vector_5_81();
            return v81.GetVector_5_81(out Err, FP);
        }

        /// <summary>
        /// The guard means a false result can come from a null V81 or from the BLL write.
        /// </summary>
        public static Boolean WriteToVectorInfo_5_81(VectorInfo_5_81 V81, string FP = null)
        {
            if (V81 == null)
            {
                return false;
            }
            BLL.Vector_5_81
                v81 = new Vector_5_81();
            return v81.WriteToVectorInfo_5_81(V81, FP);

        }

        #endregion Vector 5_81

        #region Vector 5_82

        public static VectorInfo_5_82 GetVector_5_82(out string Err, string FP = null)
        {
            Err = "";
            BLL.Vector_5_82 v82 = new Vector_5_82();
            return v82.GetVector_5_82(out Err, FP);
        }

        public static Boolean WriteToVectorInfo_5_82(VectorInfo_5_82 V82, string FP = null)
        {
            if (V82 == null)
            {
                return false;
            }
            BLL.Vector_5_82
                v82 = new Vector_5_82();
            return v82.WriteToVectorInfo_5_82(V82, FP);

        }

        #endregion Vector 5_82

        #region Vector 5_83

        public static VectorInfo_5_83 GetVector_5_83(out string Err, string FP = null)
        {
            Err = "";
            BLL.Vector_5_83 v83 = new Vector_5_83();
            return v83.GetVector_5_83(out Err, FP);
        }

        /// <summary>
        /// Only a non-null V83 is forwarded, together with FP.
        /// </summary>
        public static Boolean WriteToVectorInfo_5_83(VectorInfo_5_83 V83, string FP = null)
        {
            if (V83 == null)
            {
                return false;
            }
            BLL.Vector_5_83
                v83 = new Vector_5_83();
            return v83.WriteToVectorInfo_5_83(V83, FP);

        }

        #endregion Vector 5_83

        #region Vector 5_90

        public static VectorInfo_5_90 GetVector_5_90(out string Err, string FP = null)
        {
            Err = "";
            BLL.Vector_5_90 v90 = new Vector_5_90();
            return v90.GetVector_5_90(out Err, FP);
        }

        public static Boolean WriteToVectorInfo_5_90(VectorInfo_5_90 V90, string FP = null)
        {
            if (V90 == null)
            {
                return false;
            }
            BLL.Vector_5_90
                v90 = new Vector_5_90();
            return v90.WriteToVectorInfo_5_90(V90, FP);

        }

        #endregion Vector 5_90

        #region Vector 5_91

        public static VectorInfo_5_91 GetVector_5_91(out string Err, string FP = null)
        {
            Err = "";
            BLL.Vector_5_91 v91 = new Vector_5_91();
            return v91.GetVector_5_91(out Err, FP);
        }

        /// <summary>
        /// Same guard-then-delegate shape as the other vector writers, here with BLL.Vector_5_91.
        /// </summary>
        public static Boolean WriteToVectorInfo_5_91(VectorInfo_5_91 V91, string FP = null)
        {
            if (V91 == null)
            {
                return false;
            }
            BLL.Vector_5_91
                v91 = new Vector_5_91();
            return v91.WriteToVectorInfo_5_91(V91, FP);

        }

        #endregion Vector 5_91

        #region Vector 5_92

        public static VectorInfo_5_92 GetVector_5_92(out string Err, string FP = null)
        {
            Err = "";
            BLL.Vector_5_92 v92 = new Vector_5_92();
            return v92.GetVector_5_92(out Err, FP);
        }

        public static Boolean WriteToVectorInfo_5_92(VectorInfo_5_92 V92, string FP = null)
        {
            if (V92 == null)
            {
                return false;
            }
            BLL.Vector_5_92
                v92 = new Vector_5_92();
            return v92.WriteToVectorInfo_5_92(V92, FP);

        }

        #endregion Vector 5_92

        #region Vector 5_93

        public static VectorInfo_5_93 GetVector_5_93(out string Err, string FP = null)
        {
            Err = "";
            BLL.Vector_5_93 v93 = new Vector_5_93();
            return v93.GetVector_5_93(out Err, FP);
        }

        public static Boolean WriteToVectorInfo_5_93(VectorInfo_5_93 V93, string FP = null)
        {
            if (V93 == null)
            {
                return false;
            }
            BLL.Vector_5_93
                v93 = new Vector_5_93();
            return v93.WriteToVectorInfo_5_93(V93, FP);

        }

        #endregion Vector 5_93

        #region Vector 5_97

        public static VectorInfo_5_97 GetVector_5_97(out string Err, string FP = null)
        {
            Err = "";
            BLL.Vector_5_97 v97 = new Vector_5_97();
            return v97.GetVector_5_97(out Err, FP);
        }

        /// <summary>
        /// This is the last vector writer: null gives false, otherwise BLL.Vector_5_97 decides the
        /// result.
        /// </summary>
        public static Boolean WriteToVectorInfo_5_97(VectorInfo_5_97 V97, string FP = null)
        {
            if (V97 == null)
            {
                return false;
            }
            BLL.Vector_5_97
                v97 = new Vector_5_97();
            return v97.WriteToVectorInfo_5_97(V97, FP);

        }

        #endregion Vector 5_97
        #region 6_1 Tkefim_Isra
        /// <summary>
        /// The BLL class is TkefimIsra_6_1, named with a suffix that matches the info type
        /// TkefimIsraInfo_6_1.
        /// </summary>
        public static TkefimIsraInfo_6_1 GetTkefimIsra(out string Err, string FP = null)
        {
            Err = "";
            BLL.TkefimIsra_6_1 T_isra = new TkefimIsra_6_1();
            return T_isra.GetTkefimIsra(out Err, FP);
        }

        /// <summary>
        /// A null TII returns false before a BLL.TkefimIsra_6_1 is created.
        /// </summary>
        public static Boolean WriteTkefimIsra(TkefimIsraInfo_6_1 TII, string FP = null)
        {
            if (TII == null)
            {
                return false;
            }
            BLL.TkefimIsra_6_1 T_isra = new TkefimIsra_6_1();
            return T_isra.WriteTkefimIsra(TII, FP);
        }
        #endregion 6_1 Tkefim_Isra
        #region 6_2 Tkefim_Cal
        public static TkefimCalInfo_6_2 GetTkefimCal(out string Err, string FP = null)
        {
            Err = "";
            BLL.TkefimCal_6_2 tCalControl = new TkefimCal_6_2();
            return tCalControl.GetTkefimCal(out Err, FP);
        }

        /// <summary>
        /// Guards against a null TCI, then returns the Boolean from BLL.TkefimCal_6_2 unchanged.
        /// </summary>
        public static Boolean WriteTkefimCal(TkefimCalInfo_6_2 TCI, string FP = null)
        {
            if (TCI == null)
            {
                return false;
            }
            BLL.TkefimCal_6_2 tCalControl = new TkefimCal_6_2();
            return tCalControl.WriteTkefimCal(TCI, FP);
        }
        #endregion 6_2 Tkefim_Cal
        #region 6_3 Tkefim_future
        /// <summary>
        /// N_MESER defaults to 0 and is forwarded after FP as the third BLL argument.
        /// </summary>
        public static TkefimFutureInfo_6_3 GetTkefimFuture(out string Err, string FP = null, int N_MESER = 0)
        {
            Err = "";
            BLL.TkefimFuture_6_3 t_future = new TkefimFuture_6_3();
            return t_future.GetTkefimFuture(out Err, FP, N_MESER);

        }

        /// <summary>
        /// The Write call does not remember which N_MESER the Get used. If an object was read with
        /// a non-zero value, that value has to be passed again here, otherwise 0 is forwarded.
        /// </summary>
        public static Boolean WriteTkefimFuture(TkefimFutureInfo_6_3 TFI, string FP = null, int N_MESER = 0)
        {
            if (TFI == null)
            {
                return false;
            }
            BLL.TkefimFuture_6_3 t_future = new TkefimFuture_6_3();
            return t_future.WriteTkefimFuture(TFI, FP, N_MESER);
        }

        #endregion 6_3 Tkefim_future
        #region 2_1 Data.emv
        public static DataInfo GetDataInfo(out string Err, string FP = null)
        {
            Err = "";
            BLL.Data
                d = new BLL.Data();
            return d.GetDataInfo(out Err, FP);

        }
        /// <summary>
        /// Err is set to the empty string first, so a null d returns false with Err empty. When the
        /// BLL call runs, Err carries whatever the BLL assigns.
        /// </summary>
        public static Boolean WriteChangesToDataInfo(DataInfo d, out string Err, string FP = null)
        {
            Err = "";
            if (d == null)
            {
                return false;
            }
            BLL.Data
               dall = new BLL.Data();
            return dall.WriteChangesToDataInfo(d, out Err, FP);
        }
        #endregion 2_1 Data.emv

        /// <summary>
        /// Converts the string DATA into a DataInfo through BLL.Data.GetObject, with no null test
        /// or catch here; GetDataFromObject goes the other way through the same BLL class.
        /// </summary>
        public static DataInfo GetObject(string DATA)
        {
            BLL.Data d = new BLL.Data();
            return d.GetObject(DATA);
        }

        /// <summary>
        /// Returns a new ArrayList containing exactly one element, the static
        /// GenericConverterData&lt;DataInfo&gt;.Dal value.
        /// </summary>
        public static ArrayList SetData()
        {
            ArrayList DALObjects = new ArrayList();
            // The constructed instance is discarded and is created only for what its constructor
            // does. It is built before Dal is read, so Dal is always read after at least one
            // construction in this call.
            new GenericConverterData<DataInfo>();//initial


            IGenericData<DataInfo> Gen = GenericConverterData<DataInfo>.Dal;
            // Although Gen is typed as IGenericData<DataInfo>, the non-generic ArrayList stores it
            // as object, so callers must cast it back.
            DALObjects.Add(Gen);
            return DALObjects;
        }

        /// <summary>
        /// Turns a DataInfo into a string through BLL.Data.GetDataFromObject, and d reaches the BLL
        /// even when it is null.
        /// </summary>
        public static string GetDataFromObject(DataInfo d)
        {
            BLL.Data data_bll = new BLL.Data();

            return data_bll.GetDataFromObject(d);
        }

        #region Jenr_Cal.Emv 

        /// <summary>
        /// Err is preset to "" and then passed as out to the BLL layer.
        /// </summary>
        public static JENRInfo GetJENRInfo(out string Err, string FP = null)
        {
            Err = "";
            BLL.JENR j = new JENR();
            return j.GetJENRInfo(out Err, FP);

        }

        public static Boolean WriteChangesToJENRInfo(JENRInfo JNI, out string Err, string FP = null)
        {
            // Err starts as null here rather than the empty string preset elsewhere, so a null JNI
            // returns false with Err null. Otherwise Err is whatever the BLL call assigns.
            Err = null;
            if (JNI == null)
            {
                return false;
            }

            BLL.JENR j = new JENR();
            return j.WriteChangesToJENRInfo(JNI, out Err, FP);
        }
        #endregion Jenr_Cal.Emv 
    }
}
