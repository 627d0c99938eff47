/*
 * Maps a configured PIN pad driver type to a driver class found by reflection, then either builds
 * an instance of it or reads or writes that class's static configuration object. The three
 * internal methods switch over the same driver values. Each pairs a driver value with a full type
 * name and a DLL file name and hands both to GetPinpadType, which tries the executing assembly
 * first and then loads the DLL from the folder of the assembly holding PTxEngine. CreatePinpadObj
 * skips the lookup entirely when the comms agent is enabled. Errors raised inside the three
 * internal methods, including those from driver code reached through reflection, are rethrown as
 * PTxCoreException.
 */
using System;
using System.IO;
using System.Reflection;

using TELNOVO.PaymentTransactionEngine.PINPadDrivers;

namespace TELNOVO.PaymentTransactionEngine
{
    internal static class PINPadObject
    {
        /// <summary>
        /// Resolves a driver type by full name and returns null when it cannot be found. The
        /// executing assembly is searched first, so a driver compiled into this assembly wins over
        /// a DLL defining the same type. Only if that search fails is the DLL looked for beside the
        /// assembly holding PTxEngine.
        /// </summary>
        private static Type GetPinpadType(string typeName, string dllName)
        {
            // GetDirectoryName drops the trailing separator, which is why every DLL name passed in
            // begins with a backslash. For example, a folder of Engine and a name of \Drv.dll join
            // to Engine\Drv.dll.
            string enginePath = Path.GetDirectoryName(System.Reflection.Assembly.GetAssembly(typeof(PTxEngine)).Location);
            Assembly assembly = Assembly.GetExecutingAssembly();

            Type type = assembly.GetType(typeName);
            if (type != null) { return type; }

            // File.Exists returns false rather than throwing for a bad path, so a missing DLL just
            // yields null.
            if (File.Exists(enginePath + dllName))
            {
                // LoadFile loads that exact file; if the DLL does not define typeName, GetType
                // returns null and the caller treats it like a missing driver.
                Assembly loadedAssembly = Assembly.LoadFile(enginePath + dllName);
                return loadedAssembly.GetType(typeName);
            }

            return null;
        }

        /// <summary>
        /// Builds the PIN pad object for the current configuration. The comms agent setting
        /// overrides the driver type entirely; otherwise the driver type selects a type name and
        /// DLL, and the instance is built through reflection. It does not return null: None, an
        /// unlisted enum value and an unresolved type all throw.
        /// </summary>
        internal static IPINPad CreatePinpadObj(PTxCoreConfig configObj, TagsObject tagsObj)
        {
            IPINPad pinpadObj = null;

            try
            {
                // Checked before the switch, so with the agent enabled even a driver type of None
                // succeeds.
                if (configObj.CommsAgent.EnableCommsAgent)
                {
                    return new CommsAgentPINPadObject(configObj, tagsObj);
                }

                switch (configObj.PINPad.PINPadDriverType)
                {
                    case PTxCorePINPadDriverType.None:
                        throw new PTxCoreException(Message.GetOperatorText(Message.OperatorMessageID.PINPADDRIVERNAME));
                    case PTxCorePINPadDriverType.IngenicoCPX:
                        // Each case keeps the same type name and DLL pair as the matching case in
                        // the config Get and Set methods; changing one without the others splits
                        // creation from configuration.
                        Type ingCpxType = GetPinpadType("TELNOVO.PaymentTransactionEngine.PINPadDrivers.IngenicoCPX.IngenicoCPXPINPad", @"\B2DrvIngenicoCPX.dll");
                        if (ingCpxType != null)
                        {
                            // CreateInstance looks for a public constructor taking the config and
                            // tags objects in that order. A driver lacking one throws
                            // MissingMethodException, which the general catch below rewraps.
                            pinpadObj = (IPINPad)Activator.CreateInstance(ingCpxType, new object[] { configObj, tagsObj });
                        }

                        break;
                    case PTxCorePINPadDriverType.IngenicoRBA:
                        Type ingMarJType = GetPinpadType("TELNOVO.PaymentTransactionEngine.PINPadDrivers.IngenicoRBA.IngenicoRBAPINPad", @"\B2DrvIngenicoRBA.dll");
                        if (ingMarJType != null)
                        {
                            pinpadObj = (IPINPad)Activator.CreateInstance(ingMarJType, new object[] { configObj, tagsObj });
                        }

                        break;
                    case PTxCorePINPadDriverType.IngenicoUIA:
                        Type ingUiaType = GetPinpadType("TELNOVO.PaymentTransactionEngine.PINPadDrivers.IngenicoUIA.IngenicoUIAPINPad", @"\B2DrvIngenicoUIA.dll");
                        if (ingUiaType != null)
                        {
                            pinpadObj = (IPINPad)Activator.CreateInstance(ingUiaType, new object[] { configObj, tagsObj });
                        }

                        break;
                    case PTxCorePINPadDriverType.ModularityMP3:
                        Type modMp3Type = GetPinpadType("TELNOVO.PaymentTransactionEngine.PINPadDrivers.Modularity.ModularityMP3PINPad", @"\B2DrvModularityMP3.dll");
                        if (modMp3Type != null)
                        {
                            pinpadObj = (IPINPad)Activator.CreateInstance(modMp3Type, new object[] { configObj, tagsObj });
                        }

                        break;
                    case PTxCorePINPadDriverType.UICPP791:
                        Type uicPP791Type = GetPinpadType("TELNOVO.PaymentTransactionEngine.PINPadDrivers.UICPP791.UICPP791PINPad", @"\B2DrvUICPP791.dll");
                        if (uicPP791Type != null)
                        {
                            pinpadObj = (IPINPad)Activator.CreateInstance(uicPP791Type, new object[] { configObj, tagsObj });
                        }

                        break;
                    case PTxCorePINPadDriverType.VeriFoneCXPI:
                        Type veriCxpiType = GetPinpadType("TELNOVO.PaymentTransactionEngine.PINPadDrivers.VeriFoneCXPI.VeriFoneCXPIPINPad", @"\B2DrvVeriFoneCXPI.dll");
                        if (veriCxpiType != null)
                        {
                            pinpadObj = (IPINPad)Activator.CreateInstance(veriCxpiType, new object[] { configObj, tagsObj });
                        }

                        break;
                    case PTxCorePINPadDriverType.VeriFoneXPI:
                        Type veriXpiType = GetPinpadType("TELNOVO.PaymentTransactionEngine.PINPadDrivers.VeriFoneXPI.VeriFoneXPIPINPad", @"\B2DrvVeriFoneXPI.dll");
                        if (veriXpiType != null)
                        {
                            pinpadObj = (IPINPad)Activator.CreateInstance(veriXpiType, new object[] { configObj, tagsObj });
                        }

                        break;
                    default:
                        throw new PTxCoreException(Message.GetOperatorText(Message.OperatorMessageID.INVALIDPINPADDRIVERNAME));
                }

                // Only the driver cases can leave this null, meaning GetPinpadType found the type
                // in neither the executing assembly nor the DLL.
                if (pinpadObj == null)
                {
                    throw new PTxCoreException(Message.GetOperatorText(Message.OperatorMessageID.INVALIDPINPADDRIVERNAME));
                }
            }
            catch (TargetInvocationException ex) //Will only contain Message and Type
            {
                // Invoke and CreateInstance wrap anything the driver code throws in
                // TargetInvocationException, so the driver's own message is read from
                // InnerException.
                throw new PTxCoreException(ex.InnerException.Message, ex.GetType().Name);
            }
            catch (Exception ex)
            {
                // This also catches the PTxCoreException instances thrown above, so they leave as
                // a new PTxCoreException carrying the same message.
                throw new PTxCoreException(ex.Message, ex.GetType().Name);
            }

            return pinpadObj;
        }

        /// <summary>
        /// Fetches the driver's configuration object by calling its static, parameterless
        /// GetDriverConfigObject method. Unlike CreatePinpadObj, a driver type whose class cannot
        /// be found returns null rather than throwing, and None also returns null. Only an unlisted
        /// enum value throws.
        /// </summary>
        internal static Object GetPinpadDriverConfigObject(PTxCorePINPadDriverType pinpadDriverType)
        {
            try
            {
                switch (pinpadDriverType)
                {
                    case PTxCorePINPadDriverType.None:
                        // None has no driver class, so there is no configuration object to return.
                        return null;
                    case PTxCorePINPadDriverType.IngenicoCPX:
                        Type ingCpxType = GetPinpadType("TELNOVO.PaymentTransactionEngine.PINPadDrivers.IngenicoCPX.IngenicoCPXPINPad", @"\B2DrvIngenicoCPX.dll");
                        // GetMethod returns null when the driver has no public method of that
                        // name, and the resulting NullReferenceException is rewrapped by the
                        // general catch.
                        if (ingCpxType != null) { return ingCpxType.GetMethod("GetDriverConfigObject").Invoke(null, null); }

                        break;
                    case PTxCorePINPadDriverType.IngenicoRBA:
                        Type ingMarJType = GetPinpadType("TELNOVO.PaymentTransactionEngine.PINPadDrivers.IngenicoRBA.IngenicoRBAPINPad", @"\B2DrvIngenicoRBA.dll");
                        if (ingMarJType != null) { return ingMarJType.GetMethod("GetDriverConfigObject").Invoke(null, null); }

                        break;
                    case PTxCorePINPadDriverType.IngenicoUIA:
                        Type ingUiaType = GetPinpadType("TELNOVO.PaymentTransactionEngine.PINPadDrivers.IngenicoUIA.IngenicoUIAPINPad", @"\B2DrvIngenicoUIA.dll");
                        if (ingUiaType != null) { return ingUiaType.GetMethod("GetDriverConfigObject").Invoke(null, null); }

                        break;
                    case PTxCorePINPadDriverType.ModularityMP3:
                        Type modMp3Type = GetPinpadType("TELNOVO.PaymentTransactionEngine.PINPadDrivers.Modularity.ModularityMP3PINPad", @"\B2DrvModularityMP3.dll");
                        if (modMp3Type != null) { return modMp3Type.GetMethod("GetDriverConfigObject").Invoke(null, null); }

                        break;
                    case PTxCorePINPadDriverType.UICPP791:
                        Type uicPP791Type = GetPinpadType("TELNOVO.PaymentTransactionEngine.PINPadDrivers.UICPP791.UICPP791PINPad", @"\B2DrvUICPP791.dll");
                        if (uicPP791Type != null) { return uicPP791Type.GetMethod("GetDriverConfigObject").Invoke(null, null); }

                        break;
                    case PTxCorePINPadDriverType.VeriFoneCXPI:
                        Type veriCxpiType = GetPinpadType("TELNOVO.PaymentTransactionEngine.PINPadDrivers.VeriFoneCXPI.VeriFoneCXPIPINPad", @"\B2DrvVeriFoneCXPI.dll");
                        if (veriCxpiType != null) { return veriCxpiType.GetMethod("GetDriverConfigObject").Invoke(null, null); }

                        break;
                    case PTxCorePINPadDriverType.VeriFoneXPI:
                        Type veriXpiType = GetPinpadType("TELNOVO.PaymentTransactionEngine.PINPadDrivers.VeriFoneXPI.VeriFoneXPIPINPad", @"\B2DrvVeriFoneXPI.dll");
                        if (veriXpiType != null) { return veriXpiType.GetMethod("GetDriverConfigObject").Invoke(null, null); }

                        break;
                    // Enum values outside the listed cases, including out-of-range casts, throw
                    // the invalid driver name error.
                    default:
                        throw new PTxCoreException(Message.GetOperatorText(Message.OperatorMessageID.INVALIDPINPADDRIVERNAME));
                }
            }
            catch (TargetInvocationException ex) //Will only contain Message and Type
            {
                throw new PTxCoreException(ex.InnerException.Message, ex.GetType().Name);
            }
            catch (Exception ex)
            {
                throw new PTxCoreException(ex.Message, ex.GetType().Name);
            }

            // Reached only by a break, that is, when GetPinpadType returned null for a listed
            // driver.
            return null;
        }

        /// <summary>
        /// Passes driverConfigObj to the driver's static SetDriverConfigObject method as its single
        /// argument. None, and a driver whose class cannot be found, both return without doing
        /// anything, so the call completes with nothing stored. An unlisted enum value throws.
        /// </summary>
        internal static void SetPinpadDriverConfigObject(PTxCorePINPadDriverType pinpadDriverType, Object driverConfigObj)
        {
            try
            {
                switch (pinpadDriverType)
                {
                    case PTxCorePINPadDriverType.None:
                        return;
                    case PTxCorePINPadDriverType.IngenicoCPX:
                        Type ingCpxType = GetPinpadType("TELNOVO.PaymentTransactionEngine.PINPadDrivers.IngenicoCPX.IngenicoCPXPINPad", @"\B2DrvIngenicoCPX.dll");
                        // The object is passed as is; whether its type suits the driver is decided
                        // by Invoke, which throws ArgumentException on a mismatch that is
                        // rewrapped below.
                        if (ingCpxType != null) { ingCpxType.GetMethod("SetDriverConfigObject").Invoke(null, new object[] { driverConfigObj }); }

                        break;
                    case PTxCorePINPadDriverType.IngenicoRBA:
                        Type ingMarJType = GetPinpadType("TELNOVO.PaymentTransactionEngine.PINPadDrivers.IngenicoRBA.IngenicoRBAPINPad", @"\B2DrvIngenicoRBA.dll");
                        if (ingMarJType != null) { ingMarJType.GetMethod("SetDriverConfigObject").Invoke(null, new object[] { driverConfigObj }); }

                        break;
                    case PTxCorePINPadDriverType.IngenicoUIA:
                        Type ingUiaType = GetPinpadType("TELNOVO.PaymentTransactionEngine.PINPadDrivers.IngenicoUIA.IngenicoUIAPINPad", @"\B2DrvIngenicoUIA.dll");
                        if (ingUiaType != null) { ingUiaType.GetMethod("SetDriverConfigObject").Invoke(null, new object[] { driverConfigObj }); }

                        break;
                    case PTxCorePINPadDriverType.ModularityMP3:
                        Type modMp3Type = GetPinpadType("TELNOVO.PaymentTransactionEngine.PINPadDrivers.Modularity.ModularityMP3PINPad", @"\B2DrvModularityMP3.dll");
                        if (modMp3Type != null) { modMp3Type.GetMethod("SetDriverConfigObject").Invoke(null, new object[] { driverConfigObj }); }

                        break;
                    case PTxCorePINPadDriverType.UICPP791:
                        Type uicPP791Type = GetPinpadType("TELNOVO.PaymentTransactionEngine.PINPadDrivers.UICPP791.UICPP791PINPad", @"\B2DrvUICPP791.dll");
                        if (uicPP791Type != null) { uicPP791Type.GetMethod("SetDriverConfigObject").Invoke(null, new object[] { driverConfigObj }); }

                        break;
                    case PTxCorePINPadDriverType.VeriFoneCXPI:
                        Type veriCxpiType = GetPinpadType("TELNOVO.PaymentTransactionEngine.PINPadDrivers.VeriFoneCXPI.VeriFoneCXPIPINPad", @"\B2DrvVeriFoneCXPI.dll");
                        if (veriCxpiType != null) { veriCxpiType.GetMethod("SetDriverConfigObject").Invoke(null, new object[] { driverConfigObj }); }

                        break;
                    case PTxCorePINPadDriverType.VeriFoneXPI:
                        Type veriXpiType = GetPinpadType("TELNOVO.PaymentTransactionEngine.PINPadDrivers.VeriFoneXPI.VeriFoneXPIPINPad", @"\B2DrvVeriFoneXPI.dll");
                        if (veriXpiType != null) { veriXpiType.GetMethod("SetDriverConfigObject").Invoke(null, new object[] { driverConfigObj }); }

                        break;
                    default:
                        throw new PTxCoreException(Message.GetOperatorText(Message.OperatorMessageID.INVALIDPINPADDRIVERNAME));
                }
            }
            catch (TargetInvocationException ex) //Will only contain Message and Type
            {
                throw new PTxCoreException(ex.InnerException.Message, ex.GetType().Name);
            }
            catch (Exception ex)
            {
                throw new PTxCoreException(ex.Message, ex.GetType().Name);
            }

            return;
        }
    }
}
