/*
 * Resolves the host-driver type chosen by a PTxCoreHostDriverType value, either from the executing
 * assembly or from a driver DLL loaded from the folder that holds the PTxEngine assembly. Each of
 * the three entry points switches over the same driver list and calls GetHostType with a full type
 * name and DLL name. CreateHostObj builds an IHost through a constructor taking the config, tags
 * and PIN pad objects. GetHostDriverConfigObject and SetHostDriverConfigObject call the type's
 * static GetDriverConfigObject and SetDriverConfigObject by reflection. Failures inside the
 * reflection steps reach the caller as PTxCoreException, and the type-name and DLL pairs are
 * repeated in all three switches, so a new driver needs matching cases in each.
 */
using System;
using System.Reflection;
using System.IO;
using TELNOVO.PaymentTransactionEngine.HostDrivers;
using TELNOVO.PaymentTransactionEngine.PINPadDrivers;

namespace TELNOVO.PaymentTransactionEngine
{
    internal static class HostObject
    {

        /// <summary>
        /// Looks for typeName in the executing assembly first and falls back to loading dllName
        /// from disk only when that lookup gives null. dllName is appended directly to the
        /// directory path, so it must carry its own leading backslash, as every caller's
        /// "\\B2Drv...dll" argument does. Returns null when the DLL is absent or when the loaded
        /// assembly has no type of that name; callers treat null as a driver that cannot be used.
        /// </summary>
        private static Type GetHostType(string typeName, string dllName)
        {
            //check in PTxEngine.dll first
            string strPTxCoreLocation = Path.GetDirectoryName(Assembly.GetAssembly(typeof(PTxEngine)).Location);
            // The directory computed above is used only in the fallback. It is the folder of the
            // assembly defining PTxEngine, not the process working directory.
            Assembly asm = Assembly.GetExecutingAssembly();
            Type hostObjType = asm.GetType(typeName);
            if (hostObjType != null)
                return hostObjType;

            //must be in separate DLL
            if (File.Exists(strPTxCoreLocation + dllName))
            {
                // Assembly.LoadFile loads by exact path; if the file exists but holds no matching
                // type, GetType returns null rather than throwing.
                Assembly driverAsm = Assembly.LoadFile(strPTxCoreLocation + dllName);
                return driverAsm.GetType(typeName);
            }
            
            return null;
        }

        /// <summary>
        /// Builds the IHost for configObj.Host.HostDriverType. The resolved type must have a public
        /// constructor accepting (PTxCoreConfig, TagsObject, IPINPad) in that order, since
        /// Activator.CreateInstance matches on these three arguments. Null is never returned:
        /// either an instance comes back or a PTxCoreException is thrown.
        /// </summary>
        internal static IHost CreateHostObj(PTxCoreConfig configObj, TagsObject tagsObj, IPINPad pinpadObj)
        {
            IHost hostObj = null;
            try
            {
                // NoHost is an error here, whereas the two config methods below treat NoHost as
                // having no config and return quietly.
                switch (configObj.Host.HostDriverType)
                {
                    case PTxCoreHostDriverType.NoHost:
                        throw new PTxCoreException(Message.GetOperatorText(Message.OperatorMessageID.NoHostSpecified));
                    case PTxCoreHostDriverType.ChasePayNet:
                        // Every case follows this pattern: resolve the type and construct it only
                        // if found, otherwise leave hostObj null so the check after the switch
                        // reports it.
                        Type chasePNSISOHostObjType = GetHostType("TELNOVO.PaymentTransactionEngine.HostDrivers.ChasePNSISO.ChasePNSISOHost", "\\B2DrvChaseISO.dll");
                        if (chasePNSISOHostObjType != null)
                            hostObj = (IHost)Activator.CreateInstance(chasePNSISOHostObjType, configObj, tagsObj, pinpadObj);
                        break;
                    case PTxCoreHostDriverType.Credorax:
                        Type credoraxHostObjType = GetHostType("TELNOVO.PaymentTransactionEngine.HostDrivers.CredoraxAPI.CredoraxAPIHost", "\\B2DrvCredoraxAPI.dll");
                        if (credoraxHostObjType != null)
                            hostObj = (IHost)Activator.CreateInstance(credoraxHostObjType, configObj, tagsObj, pinpadObj);
                        break;
                    case PTxCoreHostDriverType.ElavonEncompass:
                        Type elavonHostObjType = GetHostType("TELNOVO.PaymentTransactionEngine.HostDrivers.ElavonEncompass.ElavonEncompassHost", "\\B2DrvElavonEnc.dll");
                        if (elavonHostObjType != null)
                            hostObj = (IHost)Activator.CreateInstance(elavonHostObjType, configObj, tagsObj, pinpadObj);
                        break;
                    case PTxCoreHostDriverType.ElavonISO8583:
                        Type elavonISOHostObjType = GetHostType("TELNOVO.PaymentTransactionEngine.HostDrivers.ElavonISO.ElavonISOHost", "\\B2DrvElavonISO.dll");
                        if (elavonISOHostObjType != null)
                            hostObj = (IHost)Activator.CreateInstance(elavonISOHostObjType, configObj, tagsObj, pinpadObj);
                        break;
                    case PTxCoreHostDriverType.GPIEastISO:
                        Type gpiEastISOHostObjType = GetHostType("TELNOVO.PaymentTransactionEngine.HostDrivers.GPIEastISO.GPIEastISOHost", "\\B2DrvGPIEastISO.dll");
                        if (gpiEastISOHostObjType != null)
                            hostObj = (IHost)Activator.CreateInstance(gpiEastISOHostObjType, configObj, tagsObj, pinpadObj);
                        break;
                    case PTxCoreHostDriverType.GPIEastText:
                        Type gpiEastTextHostObjType = GetHostType("TELNOVO.PaymentTransactionEngine.HostDrivers.GPIEastText.GPIEastTextHost", "\\B2DrvGPIEastText.dll");
                        if (gpiEastTextHostObjType != null)
                            hostObj = (IHost)Activator.CreateInstance(gpiEastTextHostObjType, configObj, tagsObj, pinpadObj);
                        break;
                    case PTxCoreHostDriverType.GPIGlobalTransport:
                        Type gpiGTHostObjType = GetHostType("TELNOVO.PaymentTransactionEngine.HostDrivers.GPIGlobalTransport.GPIGlobalTransportHost", "\\B2DrvGPIGT.dll");
                        if (gpiGTHostObjType != null)
                            hostObj = (IHost)Activator.CreateInstance(gpiGTHostObjType, configObj, tagsObj, pinpadObj);
                        break;
                    case PTxCoreHostDriverType.GlobalPaymentsNorth:
                        Type gpiNorthHostType = GetHostType("TELNOVO.PaymentTransactionEngine.HostDrivers.GPINorth.GPINorthHost", "\\B2DrvGPINorth.dll");
                        if (gpiNorthHostType != null)
                            hostObj = (IHost)Activator.CreateInstance(gpiNorthHostType, configObj, tagsObj, pinpadObj);
                        break;
                    case PTxCoreHostDriverType.HeartlandPortico:
                        Type heartlandHostType = GetHostType("TELNOVO.PaymentTransactionEngine.HostDrivers.HeartlandPortico.HeartlandPorticoHost", "\\B2DrvHeartlandPortico.dll");
                        if (heartlandHostType != null)
                            hostObj = (IHost)Activator.CreateInstance(heartlandHostType, configObj, tagsObj, pinpadObj);
                        break;
                    case PTxCoreHostDriverType.NBSePos:
                        Type NBSEposHostObjType = GetHostType("TELNOVO.PaymentTransactionEngine.HostDrivers.NBSEpos.NBSEposHost", "\\B2DrvNBSEpos.dll");
                        if (NBSEposHostObjType != null)
                            hostObj = (IHost)Activator.CreateInstance(NBSEposHostObjType, configObj, tagsObj, pinpadObj);
                        break;
                    case PTxCoreHostDriverType.ULTLV:
                        Type ultlvHostType = GetHostType("TELNOVO.PaymentTransactionEngine.HostDrivers.ULTLV.ULTLVHost", "\\B2DrvULTLV.dll");
                        if (ultlvHostType != null)
                            hostObj = (IHost)Activator.CreateInstance(ultlvHostType, configObj, tagsObj, pinpadObj);
                        break;
                    // An enum value with no case here gets the same message as a driver whose type
                    // could not be found.
                    default:
                        throw new PTxCoreException(Message.GetOperatorText(Message.OperatorMessageID.InvalidMessagingHostDriver));
                }

                // Catches a missing driver DLL or a missing type name, since GetHostType returns
                // null in both cases.
                if (hostObj == null)
                    // for some reason, the messaging object was not able to be created
                    throw new PTxCoreException(Message.GetOperatorText(Message.OperatorMessageID.InvalidMessagingHostDriver));
            }
            catch (TargetInvocationException TIEx)
            {
                // A driver constructor that throws arrives wrapped in TargetInvocationException.
                // The inner exception's message is surfaced, while the second argument records the
                // wrapper's type name, "TargetInvocationException".
                throw new PTxCoreException(TIEx.InnerException.Message, TIEx.GetType().Name);
            }
            catch (Exception Ex)
            {
                // This also catches the PTxCoreException thrown inside the try, so the caller
                // receives a new PTxCoreException with the same message and "PTxCoreException" as
                // the type name.
                throw new PTxCoreException(Ex.Message, Ex.GetType().Name);
            }

            // Runs only after a host object was created, since every failure path above throws. It
            // stores -1 in FLD_160_Subscriber_Option on the same tagsObj that was passed to the
            // driver's constructor.
            tagsObj.SetIntValue(TagsObject.Element.FLD_160_Subscriber_Option, -1);

            return hostObj;
        }

        /// <summary>
        /// Fetches a driver's configuration through its public static GetDriverConfigObject,
        /// passing only the identifiers that driver's method takes. ChasePayNet and GPIEastText get
        /// merchantID and terminalID, Credorax and GPIGlobalTransport get merchantID alone, and the
        /// other six drivers get terminalID alone. Null comes back for NoHost, for ULTLV, for a
        /// driver whose type could not be resolved, or when the driver method itself returns null.
        /// </summary>
        internal static object GetHostDriverConfigObject(PTxCoreHostDriverType hostDriverType, string merchantID, string terminalID)
        {
            try
            {
                switch (hostDriverType)
                {
                    case PTxCoreHostDriverType.NoHost:
                        return null;
                    case PTxCoreHostDriverType.ChasePayNet:
                        // Invoke with a null target needs GetDriverConfigObject to be static, and
                        // the argument array must match its parameter list or reflection throws.
                        // If GetMethod finds no public method of that name it returns null, and
                        // the resulting exception is rewrapped by the catch-all below.
                        Type chasePNSISOHostObjType = GetHostType("TELNOVO.PaymentTransactionEngine.HostDrivers.ChasePNSISO.ChasePNSISOHost", "\\B2DrvChaseISO.dll");
                        if (chasePNSISOHostObjType != null)
                            return chasePNSISOHostObjType.GetMethod("GetDriverConfigObject").Invoke(null, new object[] { merchantID, terminalID });
                        // Reached only when the type was not found; control falls to the final
                        // return null instead of raising an error as CreateHostObj does.
                        break;
                    case PTxCoreHostDriverType.Credorax:
                        Type credoraxHostObjType = GetHostType("TELNOVO.PaymentTransactionEngine.HostDrivers.CredoraxAPI.CredoraxAPIHost", "\\B2DrvCredoraxAPI.dll");
                        if (credoraxHostObjType != null)
                            return credoraxHostObjType.GetMethod("GetDriverConfigObject").Invoke(null, new object[] { merchantID });
                        break;
                    case PTxCoreHostDriverType.ElavonEncompass:
                        Type elavonEncHostObjType = GetHostType("TELNOVO.PaymentTransactionEngine.HostDrivers.ElavonEncompass.ElavonEncompassHost", "\\B2DrvElavonEnc.dll");
                        if (elavonEncHostObjType != null)
                            return elavonEncHostObjType.GetMethod("GetDriverConfigObject").Invoke(null, new object[] { terminalID });
                        break;
                    case PTxCoreHostDriverType.ElavonISO8583:
                        Type elavonISOHostObjType = GetHostType("TELNOVO.PaymentTransactionEngine.HostDrivers.ElavonISO.ElavonISOHost", "\\B2DrvElavonISO.dll");
                        if (elavonISOHostObjType != null)
                            return elavonISOHostObjType.GetMethod("GetDriverConfigObject").Invoke(null, new object[] { terminalID });
                        break;
                    case PTxCoreHostDriverType.GPIEastISO:
                        Type gpiEastISOHostObjType = GetHostType("TELNOVO.PaymentTransactionEngine.HostDrivers.GPIEastISO.GPIEastISOHost", "\\B2DrvGPIEastISO.dll");
                        if (gpiEastISOHostObjType != null)
                            return gpiEastISOHostObjType.GetMethod("GetDriverConfigObject").Invoke(null, new object[] { terminalID });
                        break;
                    case PTxCoreHostDriverType.GPIEastText:
                        Type gpiEastTextHostObjType = GetHostType("TELNOVO.PaymentTransactionEngine.HostDrivers.GPIEastText.GPIEastTextHost", "\\B2DrvGPIEastText.dll");
                        if (gpiEastTextHostObjType != null)
                            return gpiEastTextHostObjType.GetMethod("GetDriverConfigObject").Invoke(null, new object[] { merchantID, terminalID });
                        break;
                    case PTxCoreHostDriverType.GPIGlobalTransport:
                        Type gpiGTHostObjType = GetHostType("TELNOVO.PaymentTransactionEngine.HostDrivers.GPIGlobalTransport.GPIGlobalTransportHost", "\\B2DrvGPIGT.dll");
                        if (gpiGTHostObjType != null)
                            return gpiGTHostObjType.GetMethod("GetDriverConfigObject").Invoke(null, new object[] { merchantID });
                        break;
                    case PTxCoreHostDriverType.GlobalPaymentsNorth:
                        Type gpiNorthHostObjType = GetHostType("TELNOVO.PaymentTransactionEngine.HostDrivers.GPINorth.GPINorthHost", "\\B2DrvGPINorth.dll");
                        if (gpiNorthHostObjType != null)
                            return gpiNorthHostObjType.GetMethod("GetDriverConfigObject").Invoke(null, new object[] { terminalID });
                        break;
                    case PTxCoreHostDriverType.HeartlandPortico:
                        Type heartlandHostObjType = GetHostType("TELNOVO.PaymentTransactionEngine.HostDrivers.HeartlandPortico.HeartlandPorticoHost", "\\B2DrvHeartlandPortico.dll");
                        if (heartlandHostObjType != null)
                            return heartlandHostObjType.GetMethod("GetDriverConfigObject").Invoke(null, new object[] { terminalID });
                        break;
                    case PTxCoreHostDriverType.NBSePos:
                        Type NBSEposHostObjectType = GetHostType("TELNOVO.PaymentTransactionEngine.HostDrivers.NBSEpos.NBSEposHost", "\\B2DrvNBSEpos.dll");
                        if (NBSEposHostObjectType != null)
                            return NBSEposHostObjectType.GetMethod("GetDriverConfigObject").Invoke(null, new object[] { terminalID });
                        break;
                    case PTxCoreHostDriverType.ULTLV:
                        // ULTLV returns null without any type lookup, like NoHost.
                        return null;
                    default:
                        // Only unlisted enum values throw here, and like any throw inside this
                        // try, the exception is rewrapped by the catch-all below.
                        throw new PTxCoreException(Message.GetOperatorText(Message.OperatorMessageID.InvalidMessagingHostDriver));
                }
            }
            catch (TargetInvocationException TIEx)
            {
                // Exceptions thrown by the driver's static method arrive wrapped in
                // TargetInvocationException and are unwrapped to their inner message here.
                throw new PTxCoreException(TIEx.InnerException.Message, TIEx.GetType().Name);
            }
            catch (Exception Ex)
            {
                throw new PTxCoreException(Ex.Message, Ex.GetType().Name);
            }

            return null;
        }

        /// <summary>
        /// Writes driverConfigObj back through the driver's public static SetDriverConfigObject. It
        /// chooses identifiers per driver the same way as GetHostDriverConfigObject and appends
        /// driverConfigObj as the last argument. NoHost and ULTLV return without action, and a
        /// driver whose type cannot be resolved is skipped, so a missing driver DLL produces no
        /// exception here.
        /// </summary>
        internal static void SetHostDriverConfigObject(PTxCoreHostDriverType hostDriverType, string merchantID, string terminalID, object driverConfigObj)
        {
            try
            {
                switch (hostDriverType)
                {
                    case PTxCoreHostDriverType.NoHost:
                        return;
                    case PTxCoreHostDriverType.ChasePayNet:
                        // For example, with ChasePayNet the call becomes
                        // SetDriverConfigObject(merchantID, terminalID, driverConfigObj); with
                        // ElavonEncompass below it is SetDriverConfigObject(terminalID,
                        // driverConfigObj).
                        Type chasePNSISOHostObjType = GetHostType("TELNOVO.PaymentTransactionEngine.HostDrivers.ChasePNSISO.ChasePNSISOHost", "\\B2DrvChaseISO.dll");
                        if (chasePNSISOHostObjType != null)
                            chasePNSISOHostObjType.GetMethod("SetDriverConfigObject").Invoke(null, new object[] { merchantID, terminalID, driverConfigObj });
                        break;
                    case PTxCoreHostDriverType.Credorax:
                        Type credoraxHostObjType = GetHostType("TELNOVO.PaymentTransactionEngine.HostDrivers.CredoraxAPI.CredoraxAPIHost", "\\B2DrvCredoraxAPI.dll");
                        if (credoraxHostObjType != null)
                            credoraxHostObjType.GetMethod("SetDriverConfigObject").Invoke(null, new object[] { merchantID, driverConfigObj });
                        break;
                    case PTxCoreHostDriverType.ElavonEncompass:
                        Type elavonEncHostObjType = GetHostType("TELNOVO.PaymentTransactionEngine.HostDrivers.ElavonEncompass.ElavonEncompassHost", "\\B2DrvElavonEnc.dll");
                        if (elavonEncHostObjType != null)
                            elavonEncHostObjType.GetMethod("SetDriverConfigObject").Invoke(null, new object[] { terminalID, driverConfigObj });
                        break;
                    case PTxCoreHostDriverType.ElavonISO8583:
                        Type elavonISOHostObjType = GetHostType("TELNOVO.PaymentTransactionEngine.HostDrivers.ElavonISO.ElavonISOHost", "\\B2DrvElavonISO.dll");
                        if (elavonISOHostObjType != null)
                            elavonISOHostObjType.GetMethod("SetDriverConfigObject").Invoke(null, new object[] { terminalID, driverConfigObj });
                        break;
                    case PTxCoreHostDriverType.GPIEastISO:
                        Type gpiEastISOHostObjType = GetHostType("TELNOVO.PaymentTransactionEngine.HostDrivers.GPIEastISO.GPIEastISOHost", "\\B2DrvGPIEastISO.dll");
                        if (gpiEastISOHostObjType != null)
                            gpiEastISOHostObjType.GetMethod("SetDriverConfigObject").Invoke(null, new object[] { terminalID, driverConfigObj });
                        break;
                    case PTxCoreHostDriverType.GPIEastText:
                        Type gpiEastTextHostObjType = GetHostType("TELNOVO.PaymentTransactionEngine.HostDrivers.GPIEastText.GPIEastTextHost", "\\B2DrvGPIEastText.dll");
                        if (gpiEastTextHostObjType != null)
                            gpiEastTextHostObjType.GetMethod("SetDriverConfigObject").Invoke(null, new object[] { merchantID, terminalID, driverConfigObj });
                        break;
                    case PTxCoreHostDriverType.GPIGlobalTransport:
                        Type gpiGTHostObjType = GetHostType("TELNOVO.PaymentTransactionEngine.HostDrivers.GPIGlobalTransport.GPIGlobalTransportHost", "\\B2DrvGPIGT.dll");
                        if (gpiGTHostObjType != null)
                            gpiGTHostObjType.GetMethod("SetDriverConfigObject").Invoke(null, new object[] { merchantID, driverConfigObj });
                        break;
                    case PTxCoreHostDriverType.GlobalPaymentsNorth:
                        Type gpiNorthHostObjType = GetHostType("TELNOVO.PaymentTransactionEngine.HostDrivers.GPINorth.GPINorthHost", "\\B2DrvGPINorth.dll");
                        if (gpiNorthHostObjType != null)
                            gpiNorthHostObjType.GetMethod("SetDriverConfigObject").Invoke(null, new object[] { terminalID, driverConfigObj });
                        break;
                    case PTxCoreHostDriverType.HeartlandPortico:
                        Type heartlandHostObjType = GetHostType("TELNOVO.PaymentTransactionEngine.HostDrivers.HeartlandPortico.HeartlandPorticoHost", "\\B2DrvHeartlandPortico.dll");
                        if (heartlandHostObjType != null)
                            heartlandHostObjType.GetMethod("SetDriverConfigObject").Invoke(null, new object[] { terminalID, driverConfigObj });
                        break;
                    case PTxCoreHostDriverType.NBSePos:
                        Type NBSEposHostObjectType = GetHostType("TELNOVO.PaymentTransactionEngine.HostDrivers.NBSEpos.NBSEposHost", "\\B2DrvNBSEpos.dll");
                        if (NBSEposHostObjectType != null)
                            NBSEposHostObjectType.GetMethod("SetDriverConfigObject").Invoke(null, new object[] { terminalID, driverConfigObj });
                        break;
                    case PTxCoreHostDriverType.ULTLV:
                        return;
                    default:
                        // Unlisted values throw, and the catch-all rewraps this exception with
                        // "PTxCoreException" as its type name.
                        throw new PTxCoreException(Message.GetOperatorText(Message.OperatorMessageID.InvalidMessagingHostDriver));
                }
            }
            catch (TargetInvocationException TIEx)
            {
                // A failure inside the driver's setter surfaces with its own message, taken from
                // InnerException.
                throw new PTxCoreException(TIEx.InnerException.Message, TIEx.GetType().Name);
            }
            catch (Exception Ex)
            {
                throw new PTxCoreException(Ex.Message, Ex.GetType().Name);
            }
        }
    }
}
