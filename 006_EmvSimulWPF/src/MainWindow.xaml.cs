/*
 * Builds XML transaction requests from the window's form controls, sends them through an
 * EmvInterface request handler to a local pinpad or to a web service, and then shows the daily
 * trace and answer XML files as colored tree views next to the last client and seller receipts.
 * The constructor fills the EnumClass lists that feed the combo boxes and makes the window its own
 * DataContext. Window_Loaded calls getPathFileStart, which sets the shared file-name fields that
 * the send handlers, showAllTreeView and showReceipt read later, so it must run before any of
 * them. Each request is built by walking the logical tree recursively: a named control's name,
 * minus its three-character prefix, becomes a tag. Most pinpad buttons create a fresh
 * clsRequestTreatment, but btnStartPinpad_Click, the worker method startPP and
 * btnClosePinpad_Click share one instance, one pinpad object and one thread through fields.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows;
using System.Windows.Documents;
using System.Xml;
using System.Media;

using System.Web.Configuration;
using Microsoft.Win32;
using System.Windows.Media;
using System.IO;
using EmvInterface;
using System.Threading;
using System.Windows.Controls;
using System.Web.Services;

using System.Xml.Serialization;
using EmvTran;

namespace EmvSimul_WPF
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
  

    public partial class MainWindow : Window
    {

        #region "Properties"
        /// <summary>
        /// Each list pairs enum members with display text from the resource strings and is reached
        /// through the DataContext that the constructor sets to this window. GetValueComboBox
        /// depends on the combo boxes using EnumClass property names such as ValueTranTypeEnum as
        /// their SelectedValuePath, which is how it finds the enum type of a selection. A list's
        /// insertion order is its item index order, and ClearFields and Window_Loaded rely on that
        /// order when they set SelectedIndex.
        /// </summary>
        public List<EnumClass> TranTypeEnum { get; set; }
        public List<EnumClass> PanEntryModeEnum { get; set; }
        public List<EnumClass> CreditTermsEnum { get; set; }
        public List<EnumClass> PayCodeEnum { get; set; }

        public List<EnumClass> PayTypeEnum { get; set; }

        public List<EnumClass> GasolineTypeEnum { get; set; }

        public List<EnumClass> OriginalAuthorizationCodeSolekEnum { get; set; }
        public List<EnumClass> OriginalAuthorizationCodeManpikEnum { get; set; }
        public List<EnumClass> IndexPaymentEnum { get; set; }

        public List<EnumClass> ParameterJEnum { get; set; }
        public List<EnumClass> AshReasonCreditEnum { get; set; }
        public List<EnumClass> AuthorizationCodeEnum { get; set; }
        public List<EnumClass> MtiEnum { get; set; }
        public List<EnumClass> SerialCommPortEnum { get; set; }
        public List<EnumClass> PinpadTypeEnum { get; set; }
        /// <summary>
        /// Exposes the viewModelEnum instance created below. The constructor assigns it first,
        /// before any list is built.
        /// </summary>
        public ViewModelEnum ViewModelEnum { get; set; }
        public List<EnumClass> AuthorizationCodeSolekEnum { get; set; }
        public List<EnumClass> AuthorizationCodeManpikEnum { get; set; }
        public List<EnumClass> Addendum1SettlTypeEnum { get; set; }
        
        #endregion
        /// <summary>
        /// Addendum XML fragment returned by the Window1 dialog. It is appended after the
        /// form-field tags and inside the Request element by btnOk_Click, btnIntefaceWS_Click,
        /// btnStartPinpad_Click and btnGetXmlRecord_Click. btnAddendum_Click sets it to an empty
        /// string when the dialog returns nothing, and every appending site skips a null or blank
        /// value.
        /// </summary>
        public string addendumXml;
        /// <summary>
        /// Raw XML kept from the last addendum dialog so that reopening the dialog can prefill its
        /// fields through getXmlTagValue. btnClearScreen_Click resets it to empty, after which the
        /// dialog opens with no prefill.
        /// </summary>
        string sOriginalXml;
        /// <summary>
        /// Working directory set inside getPathFileStart: the configured WorkingDirectory, or the
        /// process's current directory when that entry is empty. Pinpad initialization, swipe,
        /// details and file download use it, and btnInitPinpadWS_Click writes the downloaded XML
        /// files into it. Window_Loaded and btnClearScreen_Click keep getPathFileStart's return
        /// value in a local of the same name, which may be the ParamPath folder instead.
        /// </summary>
        string sWorkingDirectory;
        /// <summary>
        /// Daily trace and answer file paths computed by getPathFileStart, in the form
        /// TracesRequest\yyyyMMdd.xml and intOt\yyyyMMdd.xml under the trace folder. Month and day
        /// are left-padded, so the third month gives "03". They are computed once per load or
        /// clear, so a session that runs past midnight keeps reading the earlier day's files.
        /// </summary>
        string xmlLogFileName;
        string xmlAnswerFileName;
        /// <summary>
        /// Web-service counterparts of the daily trace and answer files. Window_Loaded builds them
        /// under sWebCurDir, and showAllWebTreeView reads the log one after a web send.
        /// </summary>
        string xmlWebLogFileName;
        string xmlWebAnswerFileName;
        /// <summary>
        /// Receipt base path with no extension. showReceipt appends "cl.txt" for the client receipt
        /// and ".txt" for the seller receipt, so a base of ...\Receipt is read as ...\Receiptcl.txt
        /// and ...\Receipt.txt.
        /// </summary>
        string receiptFileName;
        string receiptWebFileName;
        /// <summary>
        /// Writer returned by OpenTranFile in btnOpenTran_Click. It is kept so that
        /// btnCloseTran_Click can hand the same writer back to CloseTranFile.
        /// </summary>
        StreamWriter stW;
        /// <summary>
        /// Request text last edited in the frmText dialog. When chkPassXmlStr is checked, the send
        /// handlers use this text verbatim as the request instead of the XML built from the form.
        /// Window_Loaded starts it as an empty string.
        /// </summary>
        string sFrmTextMsg;
        /// <summary>
        /// Base folder for the web-service trace files. Window_Loaded takes it from configuration
        /// and then adds a subfolder named after the first seven characters of the retailer number.
        /// </summary>
        string sWebCurDir;
        /// <summary>
        /// State shared between btnStartPinpad_Click on the UI thread, startPP on a worker thread
        /// and btnClosePinpad_Click. The request XML is built before the thread starts, and the
        /// cancel goes through the same handler instance that was started.
        /// </summary>
        clsRequestTreatment iEmvInterfacePP;
        string sXmlPP;
        Thread threadStart;
        #region EnumCollection
        private ViewModelString viewModelString = new ViewModelString();
        private ViewModelEnum viewModelEnum = new ViewModelEnum();
        #endregion
        /// <summary>
        /// One pinpad object reused by startPP, swipePP and btnClosePinpad_Click. It is passed by
        /// ref to PinPadInit, so that call may replace it, and the cancel then acts on whatever
        /// object the start left here.
        /// </summary>
        EmvPinpad.clsPinPad testPP = new EmvPinpad.clsPinPad();
        /// <summary>
        /// Builds every combo box source list before InitializeComponent runs, so the lists are
        /// already set when the XAML bindings are created against the DataContext. The window
        /// height is then chosen from the primary screen size.
        /// </summary>
        public MainWindow()
        {
            this.ViewModelEnum = viewModelEnum;
            #region "IndexPaymentEnum"
            System.Collections.Generic.List<EnumClass> lstIndexPaymentEnum = new System.Collections.Generic.List<EnumClass>();
            lstIndexPaymentEnum.Add(new EnumClass { ValueIndexPaymentEnum = ViewModelEnum.IndexPayment.IndexPayment0, ValueEnumString = EmvSimul_WPF.Properties.Resources.IndexPayment0 });
            lstIndexPaymentEnum.Add(new EnumClass { ValueIndexPaymentEnum = ViewModelEnum.IndexPayment.IndexPayment1, ValueEnumString = EmvSimul_WPF.Properties.Resources.IndexPayment1 });
            lstIndexPaymentEnum.Add(new EnumClass { ValueIndexPaymentEnum = ViewModelEnum.IndexPayment.IndexPayment2, ValueEnumString = EmvSimul_WPF.Properties.Resources.IndexPayment2 });
            IndexPaymentEnum = lstIndexPaymentEnum;
            #endregion
            #region "TranTypeEnum"
            System.Collections.Generic.List<EnumClass> lstTranTypeEnum = new System.Collections.Generic.List<EnumClass>();
            lstTranTypeEnum.Add(new EnumClass { ValueTranTypeEnum = ViewModelEnum.TranType.TranType01, ValueEnumString = EmvSimul_WPF.Properties.Resources.TranType01 });
            lstTranTypeEnum.Add(new EnumClass { ValueTranTypeEnum = ViewModelEnum.TranType.TranType02, ValueEnumString = EmvSimul_WPF.Properties.Resources.TranType02 });
            lstTranTypeEnum.Add(new EnumClass { ValueTranTypeEnum = ViewModelEnum.TranType.TranType03, ValueEnumString = EmvSimul_WPF.Properties.Resources.TranType03 });
            lstTranTypeEnum.Add(new EnumClass { ValueTranTypeEnum = ViewModelEnum.TranType.TranType06, ValueEnumString = EmvSimul_WPF.Properties.Resources.TranType06 });
            lstTranTypeEnum.Add(new EnumClass { ValueTranTypeEnum = ViewModelEnum.TranType.TranType07, ValueEnumString = EmvSimul_WPF.Properties.Resources.TranType07 });
            lstTranTypeEnum.Add(new EnumClass { ValueTranTypeEnum = ViewModelEnum.TranType.TranType11, ValueEnumString = EmvSimul_WPF.Properties.Resources.TranType11 });
            lstTranTypeEnum.Add(new EnumClass { ValueTranTypeEnum = ViewModelEnum.TranType.TranType30, ValueEnumString = EmvSimul_WPF.Properties.Resources.TranType30 });
            lstTranTypeEnum.Add(new EnumClass { ValueTranTypeEnum = ViewModelEnum.TranType.TranType53, ValueEnumString = EmvSimul_WPF.Properties.Resources.TranType53 });
            lstTranTypeEnum.Add(new EnumClass { ValueTranTypeEnum = ViewModelEnum.TranType.TranType55, ValueEnumString = EmvSimul_WPF.Properties.Resources.TranType55 });
            TranTypeEnum = lstTranTypeEnum;
            #endregion
            #region "PanEntryModeEnum"
            System.Collections.Generic.List<EnumClass> lstPanEntryModeEnum = new System.Collections.Generic.List<EnumClass>();
            lstPanEntryModeEnum.Add(new EnumClass { ValuePanEntryModeEnum = ViewModelEnum.PanEntryMode.PanEntryMode00, ValueEnumString = EmvSimul_WPF.Properties.Resources.PanEntryMode00 });
            lstPanEntryModeEnum.Add(new EnumClass { ValuePanEntryModeEnum = ViewModelEnum.PanEntryMode.PanEntryMode04, ValueEnumString = EmvSimul_WPF.Properties.Resources.PanEntryMode04 });
            lstPanEntryModeEnum.Add(new EnumClass { ValuePanEntryModeEnum = ViewModelEnum.PanEntryMode.PanEntryMode06, ValueEnumString = EmvSimul_WPF.Properties.Resources.PanEntryMode06 });
            lstPanEntryModeEnum.Add(new EnumClass { ValuePanEntryModeEnum = ViewModelEnum.PanEntryMode.PanEntryMode07, ValueEnumString = EmvSimul_WPF.Properties.Resources.PanEntryMode07 });
            lstPanEntryModeEnum.Add(new EnumClass { ValuePanEntryModeEnum = ViewModelEnum.PanEntryMode.PanEntryMode10, ValueEnumString = EmvSimul_WPF.Properties.Resources.PanEntryMode10 });
            lstPanEntryModeEnum.Add(new EnumClass { ValuePanEntryModeEnum = ViewModelEnum.PanEntryMode.PanEntryMode40, ValueEnumString = EmvSimul_WPF.Properties.Resources.PanEntryMode40 });
            lstPanEntryModeEnum.Add(new EnumClass { ValuePanEntryModeEnum = ViewModelEnum.PanEntryMode.PanEntryMode50, ValueEnumString = EmvSimul_WPF.Properties.Resources.PanEntryMode50 });
            lstPanEntryModeEnum.Add(new EnumClass { ValuePanEntryModeEnum = ViewModelEnum.PanEntryMode.PanEntryMode51, ValueEnumString = EmvSimul_WPF.Properties.Resources.PanEntryMode51 });
            lstPanEntryModeEnum.Add(new EnumClass { ValuePanEntryModeEnum = ViewModelEnum.PanEntryMode.PanEntryMode52, ValueEnumString = EmvSimul_WPF.Properties.Resources.PanEntryMode52 });
            PanEntryModeEnum = lstPanEntryModeEnum;
            #endregion
            #region "CreditTermsEnum"
            System.Collections.Generic.List<EnumClass> lstCreditTermsEnum = new System.Collections.Generic.List<EnumClass>();
            lstCreditTermsEnum.Add(new EnumClass { ValueCreditTermsEnum = ViewModelEnum.CreditTerms.CreditTerms1, ValueEnumString = EmvSimul_WPF.Properties.Resources.CreditTerms1 });
            lstCreditTermsEnum.Add(new EnumClass { ValueCreditTermsEnum = ViewModelEnum.CreditTerms.CreditTerms2, ValueEnumString = EmvSimul_WPF.Properties.Resources.CreditTerms2 });
            lstCreditTermsEnum.Add(new EnumClass { ValueCreditTermsEnum = ViewModelEnum.CreditTerms.CreditTerms3, ValueEnumString = EmvSimul_WPF.Properties.Resources.CreditTerms3 });
            lstCreditTermsEnum.Add(new EnumClass { ValueCreditTermsEnum = ViewModelEnum.CreditTerms.CreditTerms6, ValueEnumString = EmvSimul_WPF.Properties.Resources.CreditTerms6 });
            lstCreditTermsEnum.Add(new EnumClass { ValueCreditTermsEnum = ViewModelEnum.CreditTerms.CreditTerms8, ValueEnumString = EmvSimul_WPF.Properties.Resources.CreditTerms8 });
            CreditTermsEnum = lstCreditTermsEnum;
            #endregion
            #region "PayCodeEnum"
            System.Collections.Generic.List<EnumClass> lstPayCodeEnum = new System.Collections.Generic.List<EnumClass>();
            // The first entry, with an empty display string, acts as the blank choice. ClearFields
            // resets any combo box it does not list by name to index 0, which here lands on this
            // blank entry.
            lstPayCodeEnum.Add(new EnumClass { ValuePayCodeEnum = ViewModelEnum.PayCode.PayCode99, ValueEnumString = "" });
            lstPayCodeEnum.Add(new EnumClass { ValuePayCodeEnum = ViewModelEnum.PayCode.PayCode00, ValueEnumString = EmvSimul_WPF.Properties.Resources.PayCode00 });
            lstPayCodeEnum.Add(new EnumClass { ValuePayCodeEnum = ViewModelEnum.PayCode.PayCode01, ValueEnumString = EmvSimul_WPF.Properties.Resources.PayCode01 });
            lstPayCodeEnum.Add(new EnumClass { ValuePayCodeEnum = ViewModelEnum.PayCode.PayCode02, ValueEnumString = EmvSimul_WPF.Properties.Resources.PayCode02 });
            lstPayCodeEnum.Add(new EnumClass { ValuePayCodeEnum = ViewModelEnum.PayCode.PayCode03, ValueEnumString = EmvSimul_WPF.Properties.Resources.PayCode03 });
            PayCodeEnum = lstPayCodeEnum;
            #endregion
            #region "MtiEnum"
            System.Collections.Generic.List<EnumClass> lstMtiEnum = new System.Collections.Generic.List<EnumClass>();
            lstMtiEnum.Add(new EnumClass { ValueMtiEnum = ViewModelEnum.Mti.Mti0100, ValueEnumString = EmvSimul_WPF.Properties.Resources.Mti0100 });
            lstMtiEnum.Add(new EnumClass { ValueMtiEnum = ViewModelEnum.Mti.Mti0400, ValueEnumString = EmvSimul_WPF.Properties.Resources.Mti0400 });
            lstMtiEnum.Add(new EnumClass { ValueMtiEnum = ViewModelEnum.Mti.Mti0420, ValueEnumString = EmvSimul_WPF.Properties.Resources.Mti0420 });
            MtiEnum = lstMtiEnum;
            #endregion
            #region "SerialCommPortEnum"
            System.Collections.Generic.List<EnumClass> lstSerialCommPortEnum = new System.Collections.Generic.List<EnumClass>();
            lstSerialCommPortEnum.Add(new EnumClass { ValueSerialCommPortEnum = ViewModelEnum.SerialCommPort.Com1, ValueEnumString = EmvSimul_WPF.Properties.Resources.Com1 });
            lstSerialCommPortEnum.Add(new EnumClass { ValueSerialCommPortEnum = ViewModelEnum.SerialCommPort.Com2, ValueEnumString = EmvSimul_WPF.Properties.Resources.Com2 });
            lstSerialCommPortEnum.Add(new EnumClass { ValueSerialCommPortEnum = ViewModelEnum.SerialCommPort.Com3, ValueEnumString = EmvSimul_WPF.Properties.Resources.Com3 });
            lstSerialCommPortEnum.Add(new EnumClass { ValueSerialCommPortEnum = ViewModelEnum.SerialCommPort.Com4, ValueEnumString = EmvSimul_WPF.Properties.Resources.Com4 });
            lstSerialCommPortEnum.Add(new EnumClass { ValueSerialCommPortEnum = ViewModelEnum.SerialCommPort.Com5, ValueEnumString = EmvSimul_WPF.Properties.Resources.Com5 });
            lstSerialCommPortEnum.Add(new EnumClass { ValueSerialCommPortEnum = ViewModelEnum.SerialCommPort.Com6, ValueEnumString = EmvSimul_WPF.Properties.Resources.Com6 });
            lstSerialCommPortEnum.Add(new EnumClass { ValueSerialCommPortEnum = ViewModelEnum.SerialCommPort.Com7, ValueEnumString = EmvSimul_WPF.Properties.Resources.Com7 });
            lstSerialCommPortEnum.Add(new EnumClass { ValueSerialCommPortEnum = ViewModelEnum.SerialCommPort.Com8, ValueEnumString = EmvSimul_WPF.Properties.Resources.Com8 });
            lstSerialCommPortEnum.Add(new EnumClass { ValueSerialCommPortEnum = ViewModelEnum.SerialCommPort.Com9, ValueEnumString = EmvSimul_WPF.Properties.Resources.Com9 });
            lstSerialCommPortEnum.Add(new EnumClass { ValueSerialCommPortEnum = ViewModelEnum.SerialCommPort.Com10, ValueEnumString = EmvSimul_WPF.Properties.Resources.Com10 });
            lstSerialCommPortEnum.Add(new EnumClass { ValueSerialCommPortEnum = ViewModelEnum.SerialCommPort.Com11, ValueEnumString = EmvSimul_WPF.Properties.Resources.Com11 });
            lstSerialCommPortEnum.Add(new EnumClass { ValueSerialCommPortEnum = ViewModelEnum.SerialCommPort.Com12, ValueEnumString = EmvSimul_WPF.Properties.Resources.Com12 });
            lstSerialCommPortEnum.Add(new EnumClass { ValueSerialCommPortEnum = ViewModelEnum.SerialCommPort.Com13, ValueEnumString = EmvSimul_WPF.Properties.Resources.Com13 });
            lstSerialCommPortEnum.Add(new EnumClass { ValueSerialCommPortEnum = ViewModelEnum.SerialCommPort.Com14, ValueEnumString = EmvSimul_WPF.Properties.Resources.Com14 });
            lstSerialCommPortEnum.Add(new EnumClass { ValueSerialCommPortEnum = ViewModelEnum.SerialCommPort.Com15, ValueEnumString = EmvSimul_WPF.Properties.Resources.Com15 });
            lstSerialCommPortEnum.Add(new EnumClass { ValueSerialCommPortEnum = ViewModelEnum.SerialCommPort.Com16, ValueEnumString = EmvSimul_WPF.Properties.Resources.Com16 });
            lstSerialCommPortEnum.Add(new EnumClass { ValueSerialCommPortEnum = ViewModelEnum.SerialCommPort.Com17, ValueEnumString = EmvSimul_WPF.Properties.Resources.Com17 });
            lstSerialCommPortEnum.Add(new EnumClass { ValueSerialCommPortEnum = ViewModelEnum.SerialCommPort.Com18, ValueEnumString = EmvSimul_WPF.Properties.Resources.Com18 });
            lstSerialCommPortEnum.Add(new EnumClass { ValueSerialCommPortEnum = ViewModelEnum.SerialCommPort.Com19, ValueEnumString = EmvSimul_WPF.Properties.Resources.Com19 });
            lstSerialCommPortEnum.Add(new EnumClass { ValueSerialCommPortEnum = ViewModelEnum.SerialCommPort.Com20, ValueEnumString = EmvSimul_WPF.Properties.Resources.Com20 });
            SerialCommPortEnum = lstSerialCommPortEnum;
            #endregion
            #region "PinpadTypeEnum"
            System.Collections.Generic.List<EnumClass> lstPinpadTypeEnum = new System.Collections.Generic.List<EnumClass>();
            lstPinpadTypeEnum.Add(new EnumClass { ValuePinpadTypeEnum = ViewModelEnum.PinpadType.VerifoneVx805, ValueEnumString = EmvSimul_WPF.Properties.Resources.VerifoneVx805 });
            lstPinpadTypeEnum.Add(new EnumClass { ValuePinpadTypeEnum = ViewModelEnum.PinpadType.Caspit, ValueEnumString = EmvSimul_WPF.Properties.Resources.Caspit });
            lstPinpadTypeEnum.Add(new EnumClass { ValuePinpadTypeEnum = ViewModelEnum.PinpadType.UICpp791, ValueEnumString = EmvSimul_WPF.Properties.Resources.UICpp791 });
            lstPinpadTypeEnum.Add(new EnumClass { ValuePinpadTypeEnum = ViewModelEnum.PinpadType.XACpp8006, ValueEnumString = EmvSimul_WPF.Properties.Resources.XACpp8006 });
            lstPinpadTypeEnum.Add(new EnumClass { ValuePinpadTypeEnum = ViewModelEnum.PinpadType.PAXs300, ValueEnumString = EmvSimul_WPF.Properties.Resources.PAXs300 });
            // The Default entry, with an empty display string, is the sixth item (index 5).
            // Window_Loaded selects index 5 when the start file names no recognised pinpad type.
            lstPinpadTypeEnum.Add(new EnumClass { ValuePinpadTypeEnum = ViewModelEnum.PinpadType.Default, ValueEnumString = "" });
            PinpadTypeEnum = lstPinpadTypeEnum;
            #endregion
            #region "GasolineTypeEnum"
            System.Collections.Generic.List<EnumClass> lstGasolineTypeEnum = new System.Collections.Generic.List<EnumClass>();
            lstGasolineTypeEnum.Add(new EnumClass { ValueGasolineTypeEnum = ViewModelEnum.GasolineType.GasolineType99, ValueEnumString = "" });
            lstGasolineTypeEnum.Add(new EnumClass { ValueGasolineTypeEnum = ViewModelEnum.GasolineType.GasolineType01, ValueEnumString = EmvSimul_WPF.Properties.Resources.GasolineType01 });
            lstGasolineTypeEnum.Add(new EnumClass { ValueGasolineTypeEnum = ViewModelEnum.GasolineType.GasolineType02, ValueEnumString = EmvSimul_WPF.Properties.Resources.GasolineType02 });
            lstGasolineTypeEnum.Add(new EnumClass { ValueGasolineTypeEnum = ViewModelEnum.GasolineType.GasolineType03, ValueEnumString = EmvSimul_WPF.Properties.Resources.GasolineType03 });
            lstGasolineTypeEnum.Add(new EnumClass { ValueGasolineTypeEnum = ViewModelEnum.GasolineType.GasolineType04, ValueEnumString = EmvSimul_WPF.Properties.Resources.GasolineType04 });
            lstGasolineTypeEnum.Add(new EnumClass { ValueGasolineTypeEnum = ViewModelEnum.GasolineType.GasolineType05, ValueEnumString = EmvSimul_WPF.Properties.Resources.GasolineType05 });
            lstGasolineTypeEnum.Add(new EnumClass { ValueGasolineTypeEnum = ViewModelEnum.GasolineType.GasolineType06, ValueEnumString = EmvSimul_WPF.Properties.Resources.GasolineType06 });
            lstGasolineTypeEnum.Add(new EnumClass { ValueGasolineTypeEnum = ViewModelEnum.GasolineType.GasolineType07, ValueEnumString = EmvSimul_WPF.Properties.Resources.GasolineType07 });
            lstGasolineTypeEnum.Add(new EnumClass { ValueGasolineTypeEnum = ViewModelEnum.GasolineType.GasolineType08, ValueEnumString = EmvSimul_WPF.Properties.Resources.GasolineType08 });
            lstGasolineTypeEnum.Add(new EnumClass { ValueGasolineTypeEnum = ViewModelEnum.GasolineType.GasolineType09, ValueEnumString = EmvSimul_WPF.Properties.Resources.GasolineType09 });
            lstGasolineTypeEnum.Add(new EnumClass { ValueGasolineTypeEnum = ViewModelEnum.GasolineType.GasolineType10, ValueEnumString = EmvSimul_WPF.Properties.Resources.GasolineType10 });
            lstGasolineTypeEnum.Add(new EnumClass { ValueGasolineTypeEnum = ViewModelEnum.GasolineType.GasolineType11, ValueEnumString = EmvSimul_WPF.Properties.Resources.GasolineType11 });
            lstGasolineTypeEnum.Add(new EnumClass { ValueGasolineTypeEnum = ViewModelEnum.GasolineType.GasolineType12, ValueEnumString = EmvSimul_WPF.Properties.Resources.GasolineType12 });
            lstGasolineTypeEnum.Add(new EnumClass { ValueGasolineTypeEnum = ViewModelEnum.GasolineType.GasolineType14, ValueEnumString = EmvSimul_WPF.Properties.Resources.GasolineType14 });
            lstGasolineTypeEnum.Add(new EnumClass { ValueGasolineTypeEnum = ViewModelEnum.GasolineType.GasolineType36, ValueEnumString = EmvSimul_WPF.Properties.Resources.GasolineType36 });
            lstGasolineTypeEnum.Add(new EnumClass { ValueGasolineTypeEnum = ViewModelEnum.GasolineType.GasolineType37, ValueEnumString = EmvSimul_WPF.Properties.Resources.GasolineType37 });
            GasolineTypeEnum = lstGasolineTypeEnum;
            #endregion
            #region "ParameterJEnum"
            System.Collections.Generic.List<EnumClass> lstParameterJEnum = new System.Collections.Generic.List<EnumClass>();
            // ParameterJ0 is shown blank as the first item, so a reset to index 0 leaves this
            // field visually empty.
            lstParameterJEnum.Add(new EnumClass { ValueParameterJEnum = ViewModelEnum.ParameterJ.ParameterJ0, ValueEnumString = "" });
            lstParameterJEnum.Add(new EnumClass { ValueParameterJEnum = ViewModelEnum.ParameterJ.ParameterJ1, ValueEnumString = EmvSimul_WPF.Properties.Resources.ParameterJ1 });
            lstParameterJEnum.Add(new EnumClass { ValueParameterJEnum = ViewModelEnum.ParameterJ.ParameterJ2, ValueEnumString = EmvSimul_WPF.Properties.Resources.ParameterJ2 });
            lstParameterJEnum.Add(new EnumClass { ValueParameterJEnum = ViewModelEnum.ParameterJ.ParameterJ3, ValueEnumString = EmvSimul_WPF.Properties.Resources.ParameterJ3 });
            lstParameterJEnum.Add(new EnumClass { ValueParameterJEnum = ViewModelEnum.ParameterJ.ParameterJ4, ValueEnumString = EmvSimul_WPF.Properties.Resources.ParameterJ4 });
            lstParameterJEnum.Add(new EnumClass { ValueParameterJEnum = ViewModelEnum.ParameterJ.ParameterJ5, ValueEnumString = EmvSimul_WPF.Properties.Resources.ParameterJ5 });
            lstParameterJEnum.Add(new EnumClass { ValueParameterJEnum = ViewModelEnum.ParameterJ.ParameterJ6, ValueEnumString = EmvSimul_WPF.Properties.Resources.ParameterJ6 });
            lstParameterJEnum.Add(new EnumClass { ValueParameterJEnum = ViewModelEnum.ParameterJ.ParameterJ9, ValueEnumString = EmvSimul_WPF.Properties.Resources.ParameterJ9 });
            lstParameterJEnum.Add(new EnumClass { ValueParameterJEnum = ViewModelEnum.ParameterJ.ParameterJ49, ValueEnumString = EmvSimul_WPF.Properties.Resources.ParameterJ49 });
            ParameterJEnum = lstParameterJEnum;
            #endregion
            #region "AshReasonCreditEnum"
            System.Collections.Generic.List<EnumClass> lstAshReasonCreditEnum = new System.Collections.Generic.List<EnumClass>();
            lstAshReasonCreditEnum.Add(new EnumClass { ValueAshReasonCreditEnum = ViewModelEnum.AshReasonCredit.AshReasonCredit99, ValueEnumString = "" });
            lstAshReasonCreditEnum.Add(new EnumClass { ValueAshReasonCreditEnum = ViewModelEnum.AshReasonCredit.AshReasonCredit41, ValueEnumString = EmvSimul_WPF.Properties.Resources.AshReasonCredit41 });
            lstAshReasonCreditEnum.Add(new EnumClass { ValueAshReasonCreditEnum = ViewModelEnum.AshReasonCredit.AshReasonCredit42, ValueEnumString = EmvSimul_WPF.Properties.Resources.AshReasonCredit42 });
            lstAshReasonCreditEnum.Add(new EnumClass { ValueAshReasonCreditEnum = ViewModelEnum.AshReasonCredit.AshReasonCredit43, ValueEnumString = EmvSimul_WPF.Properties.Resources.AshReasonCredit43 });
            AshReasonCreditEnum = lstAshReasonCreditEnum;
            #endregion
            #region "AuthorizationCodeSolekEnum"
            System.Collections.Generic.List<EnumClass> lstAuthorizationCodeSolekEnum = new System.Collections.Generic.List<EnumClass>();
            lstAuthorizationCodeSolekEnum.Add(new EnumClass { ValueAuthorizationCodeSolekEnum = ViewModelEnum.AuthorizationCodeSolek.AuthorizationCodeSolek0, ValueEnumString = EmvSimul_WPF.Properties.Resources.AuthorizationCodeSolek0 });
            lstAuthorizationCodeSolekEnum.Add(new EnumClass { ValueAuthorizationCodeSolekEnum = ViewModelEnum.AuthorizationCodeSolek.AuthorizationCodeSolek1, ValueEnumString = EmvSimul_WPF.Properties.Resources.AuthorizationCodeSolek1 });
            lstAuthorizationCodeSolekEnum.Add(new EnumClass { ValueAuthorizationCodeSolekEnum = ViewModelEnum.AuthorizationCodeSolek.AuthorizationCodeSolek2, ValueEnumString = EmvSimul_WPF.Properties.Resources.AuthorizationCodeSolek2 });
            lstAuthorizationCodeSolekEnum.Add(new EnumClass { ValueAuthorizationCodeSolekEnum = ViewModelEnum.AuthorizationCodeSolek.AuthorizationCodeSolek3, ValueEnumString = EmvSimul_WPF.Properties.Resources.AuthorizationCodeSolek3 });
            lstAuthorizationCodeSolekEnum.Add(new EnumClass { ValueAuthorizationCodeSolekEnum = ViewModelEnum.AuthorizationCodeSolek.AuthorizationCodeSolek4, ValueEnumString = EmvSimul_WPF.Properties.Resources.AuthorizationCodeSolek4 });
            lstAuthorizationCodeSolekEnum.Add(new EnumClass { ValueAuthorizationCodeSolekEnum = ViewModelEnum.AuthorizationCodeSolek.AuthorizationCodeSolek5, ValueEnumString = EmvSimul_WPF.Properties.Resources.AuthorizationCodeSolek5 });
            lstAuthorizationCodeSolekEnum.Add(new EnumClass { ValueAuthorizationCodeSolekEnum = ViewModelEnum.AuthorizationCodeSolek.AuthorizationCodeSolek6, ValueEnumString = EmvSimul_WPF.Properties.Resources.AuthorizationCodeSolek6 });
            lstAuthorizationCodeSolekEnum.Add(new EnumClass { ValueAuthorizationCodeSolekEnum = ViewModelEnum.AuthorizationCodeSolek.AuthorizationCodeSolek7, ValueEnumString = EmvSimul_WPF.Properties.Resources.AuthorizationCodeSolek7 });
            AuthorizationCodeSolekEnum = lstAuthorizationCodeSolekEnum;
            #endregion
            #region "AuthorizationCodeManpikEnum"
            System.Collections.Generic.List<EnumClass> lstAuthorizationCodeManpikEnum = new System.Collections.Generic.List<EnumClass>();
            lstAuthorizationCodeManpikEnum.Add(new EnumClass { ValueAuthorizationCodeManpikEnum = ViewModelEnum.AuthorizationCodeManpik.AuthorizationCodeManpik0, ValueEnumString = EmvSimul_WPF.Properties.Resources.AuthorizationCodeManpik0 });
            lstAuthorizationCodeManpikEnum.Add(new EnumClass { ValueAuthorizationCodeManpikEnum = ViewModelEnum.AuthorizationCodeManpik.AuthorizationCodeManpik1, ValueEnumString = EmvSimul_WPF.Properties.Resources.AuthorizationCodeManpik1 });
            lstAuthorizationCodeManpikEnum.Add(new EnumClass { ValueAuthorizationCodeManpikEnum = ViewModelEnum.AuthorizationCodeManpik.AuthorizationCodeManpik2, ValueEnumString = EmvSimul_WPF.Properties.Resources.AuthorizationCodeManpik2 });
            lstAuthorizationCodeManpikEnum.Add(new EnumClass { ValueAuthorizationCodeManpikEnum = ViewModelEnum.AuthorizationCodeManpik.AuthorizationCodeManpik3, ValueEnumString = EmvSimul_WPF.Properties.Resources.AuthorizationCodeManpik3 });
            lstAuthorizationCodeManpikEnum.Add(new EnumClass { ValueAuthorizationCodeManpikEnum = ViewModelEnum.AuthorizationCodeManpik.AuthorizationCodeManpik4, ValueEnumString = EmvSimul_WPF.Properties.Resources.AuthorizationCodeManpik4 });
            lstAuthorizationCodeManpikEnum.Add(new EnumClass { ValueAuthorizationCodeManpikEnum = ViewModelEnum.AuthorizationCodeManpik.AuthorizationCodeManpik5, ValueEnumString = EmvSimul_WPF.Properties.Resources.AuthorizationCodeManpik5 });
            lstAuthorizationCodeManpikEnum.Add(new EnumClass { ValueAuthorizationCodeManpikEnum = ViewModelEnum.AuthorizationCodeManpik.AuthorizationCodeManpik6, ValueEnumString = EmvSimul_WPF.Properties.Resources.AuthorizationCodeManpik6 });
            lstAuthorizationCodeManpikEnum.Add(new EnumClass { ValueAuthorizationCodeManpikEnum = ViewModelEnum.AuthorizationCodeManpik.AuthorizationCodeManpik7, ValueEnumString = EmvSimul_WPF.Properties.Resources.AuthorizationCodeManpik7 });
            lstAuthorizationCodeManpikEnum.Add(new EnumClass { ValueAuthorizationCodeManpikEnum = ViewModelEnum.AuthorizationCodeManpik.AuthorizationCodeManpik8, ValueEnumString = EmvSimul_WPF.Properties.Resources.AuthorizationCodeManpik8 });
            AuthorizationCodeManpikEnum = lstAuthorizationCodeManpikEnum;
            #endregion
            #region "Addendum1SettlTypeEnum"
            System.Collections.Generic.List<EnumClass> lstAddendum1SettlTypeEnum = new System.Collections.Generic.List<EnumClass>();
            lstAddendum1SettlTypeEnum.Add(new EnumClass { ValueAddendum1SettlTypeEnum = ViewModelEnum.Addendum1SettlType.Addendum1SettlType0, ValueEnumString = "" });
            lstAddendum1SettlTypeEnum.Add(new EnumClass { ValueAddendum1SettlTypeEnum = ViewModelEnum.Addendum1SettlType.Addendum1SettlType1, ValueEnumString = EmvSimul_WPF.Properties.Resources.Addendum1SettlType1 });
            lstAddendum1SettlTypeEnum.Add(new EnumClass { ValueAddendum1SettlTypeEnum = ViewModelEnum.Addendum1SettlType.Addendum1SettlType2, ValueEnumString = EmvSimul_WPF.Properties.Resources.Addendum1SettlType2 });
            lstAddendum1SettlTypeEnum.Add(new EnumClass { ValueAddendum1SettlTypeEnum = ViewModelEnum.Addendum1SettlType.Addendum1SettlType3, ValueEnumString = EmvSimul_WPF.Properties.Resources.Addendum1SettlType3 });
            lstAddendum1SettlTypeEnum.Add(new EnumClass { ValueAddendum1SettlTypeEnum = ViewModelEnum.Addendum1SettlType.Addendum1SettlType4, ValueEnumString = EmvSimul_WPF.Properties.Resources.Addendum1SettlType4 });
            lstAddendum1SettlTypeEnum.Add(new EnumClass { ValueAddendum1SettlTypeEnum = ViewModelEnum.Addendum1SettlType.Addendum1SettlType5, ValueEnumString = EmvSimul_WPF.Properties.Resources.Addendum1SettlType5 });
            lstAddendum1SettlTypeEnum.Add(new EnumClass { ValueAddendum1SettlTypeEnum = ViewModelEnum.Addendum1SettlType.Addendum1SettlType6, ValueEnumString = EmvSimul_WPF.Properties.Resources.Addendum1SettlType6 });
            lstAddendum1SettlTypeEnum.Add(new EnumClass { ValueAddendum1SettlTypeEnum = ViewModelEnum.Addendum1SettlType.Addendum1SettlType7, ValueEnumString = EmvSimul_WPF.Properties.Resources.Addendum1SettlType7 });
            lstAddendum1SettlTypeEnum.Add(new EnumClass { ValueAddendum1SettlTypeEnum = ViewModelEnum.Addendum1SettlType.Addendum1SettlType8, ValueEnumString = EmvSimul_WPF.Properties.Resources.Addendum1SettlType8 });
            lstAddendum1SettlTypeEnum.Add(new EnumClass { ValueAddendum1SettlTypeEnum = ViewModelEnum.Addendum1SettlType.Addendum1SettlType9, ValueEnumString = EmvSimul_WPF.Properties.Resources.Addendum1SettlType9 });
            Addendum1SettlTypeEnum = lstAddendum1SettlTypeEnum;
            #endregion
            // Binding paths in the XAML resolve against this window, including the public list
            // properties filled above.
            this.DataContext = this;
            sOriginalXml = "";
            sWorkingDirectory = "";
            // The WinForms Screen API gives the primary monitor's bounds in pixels, which decides
            // the starting height.
            System.Drawing.Rectangle r = System.Windows.Forms.Screen.PrimaryScreen.Bounds;
            int w = r.Width;
            int h = r.Height;

            InitializeComponent();
            // Either dimension at or below the limit picks the shorter window. For example,
            // 1366x768 gives 700 and 1920x1080 gives 850. This runs after InitializeComponent, so
            // it overrides any height set in the XAML.
            if ((w <= 1366)||(h <= 800))
                this.Height = 700;
            else
                this.Height = 850;
        }

        #region "הגדרת ComboBoxים"
        /// <summary>
        /// Highlights the group box that belongs to the newly chosen credit terms in red and
        /// returns the one for the previous choice to black. Only the two labels in the first case
        /// group have a related section, Payment.
        /// </summary>
        private void ComboBox_CreditTermsSelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            string sValue = "";
            string sXml = "";
            // The combo box's Text is not yet updated when SelectionChanged fires, so it still
            // names the previous choice, while AddedItems[0] is the new EnumClass item.
            sXml = ((System.Windows.Controls.ComboBox)(sender)).Text;
            sValue = ((EmvSimul_WPF.EnumClass)(e.AddedItems[0])).ValueEnumString.ToString().Trim();

            // Choices with no related section leave these locals as new detached GroupBoxes. The
            // color assignments below then change nothing on screen, and no null check is needed.
            GroupBox gbControlE = new GroupBox();
            GroupBox gbControlR = new GroupBox();
            switch (sXml)
            {
                case "קרדיט":
                case "תשלומים":
                    gbControlR = Payment;
                    break;
                case "רגיל":
                    break;
                case "עדיף/+30 /ישראקרדיט":
                    break;
                case "חיוב מיידי":
                    break;
            }
            gbControlR.Foreground = System.Windows.Media.Brushes.Black;

            switch (sValue)
            {
                case "קרדיט":
                case "תשלומים":
                    gbControlE = Payment;
                    break;
                case "רגיל":
                    break;
                case "עדיף/+30 /ישראקרדיט":
                    break;
                case "חיוב מיידי":
                    break;
            }
            gbControlE.Foreground = System.Windows.Media.Brushes.Red;

        }

        /// <summary>
        /// Same red and black switch as the credit-terms handler, for the entry-mode sections.
        /// Three cellular or phone labels map to CellularH and one label maps to Internet, and the
        /// new choice is painted before the previous one is reset.
        /// </summary>
        private void ComboBox_PanEntryModeSelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            string sValue = "";
            string sXml = "";
            // Text still holds the previously selected label at this point, and the added item
            // gives the new one.
            sXml = ((System.Windows.Controls.ComboBox)(sender)).Text;
            sValue = ((EmvSimul_WPF.EnumClass)(e.AddedItems[0])).ValueEnumString.ToString().Trim();

            GroupBox gbControlE = new GroupBox();
            GroupBox gbControlR = new GroupBox();
            switch (sValue)
            {
                case "סלולארי מגנטי":
                case "סלולארי EMV":
                case "מספר טלפון נייד":
                    gbControlE = CellularH;
                    break;
                case "אינטרנט":
                    gbControlE = Internet;
                    break;
                case "contactless מגנטי":
                    break;
                case "EMV contactless":
                    break;
                case "מגנטי":
                    break;
                case "נתונים מהשבב":
                    break;
                case "טלפונית":
                    break;
                case "חתימה בלבד":
                    break;
                case "תקלה בשבב fallback":
                    break;
                case "הכרטיס נושא שבב תקין fallback":
                    break;
            }
            gbControlE.Foreground = System.Windows.Media.Brushes.Red;
            switch (sXml)
            {
                case "סלולארי מגנטי":
                case "סלולארי EMV":
                case "מספר טלפון נייד":
                    gbControlR = CellularH;
                    break;
                case "אינטרנט":
                    gbControlR = Internet;
                    break;
                case "contactless מגנטי":
                    break;
                case "EMV contactless":
                    break;
                case "מגנטי":
                    break;
                case "נתונים מהשבב":
                    break;
                case "טלפונית":
                    break;
                case "חתימה בלבד":
                    break;
                case "תקלה בשבב fallback":
                    break;
                case "הכרטיס נושא שבב תקין fallback":
                    break;
            }
            gbControlR.Foreground = System.Windows.Media.Brushes.Black;
        }

        /// <summary>
        /// Highlights the section tied to the new transaction type. Four labels map to Cashback,
        /// Stnd, OriginalData and SpecialPaymentTerms. The new section gets both a red foreground
        /// and a red background, while the previous one has only its foreground reset to black.
        /// </summary>
        private void ComboBox_TranTypeSelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            try
            {
                string sValue = "";
                string sXml = "";
                sXml = ((System.Windows.Controls.ComboBox)(sender)).Text;
                sValue = ((EmvSimul_WPF.EnumClass)(e.AddedItems[0])).ValueEnumString.ToString().Trim();

                GroupBox gbControlE = new GroupBox();
                GroupBox gbControlR = new GroupBox();
                switch (sValue)
                {
                    case "CashBack":
                        gbControlE = Cashback;
                        break;
                    case "הוראת קבע":
                        gbControlE = Stnd;
                        break;
                    case "ביטול":
                        gbControlE = OriginalData;
                        break;
                    case "זכות":
                    case "בירור יתרה":
                    case "עס' בכרטיס חסום":
                    case "חובה רגילה":
                    case "עסקת חובה מאולצת":
                    case "עס' אינפורמטיבית בכ' חכם":
                        break;
                    case "טעינה":
                        gbControlE = SpecialPaymentTerms;
                        break;
                    case "קבלת מידע":
                        break;
                }
                // When the new type has no section, the detached GroupBox created above takes the
                // red colors and the screen does not change.
                gbControlE.Foreground = System.Windows.Media.Brushes.Red;
                gbControlE.Background = System.Windows.Media.Brushes.Red;

                switch (sXml)
                {
                    case "CashBack":
                        gbControlR = Cashback;
                        break;
                    case "הוראת קבע":
                        gbControlR = Stnd;
                        break;
                    case "ביטול":
                        gbControlR = OriginalData;
                        break;
                    case "זכות":
                    case "בירור יתרה":
                    case "עס' בכרטיס חסום":
                    case "חובה רגילה":
                    case "עסקת חובה מאולצת":
                    case "עס' אינפורמטיבית בכ' חכם":
                        break;
                    case "טעינה":
                        gbControlR = SpecialPaymentTerms;
                        break;
                    case "קבלת מידע":
                        break;
                }
                gbControlR.Foreground = System.Windows.Media.Brushes.Black;
            }
            catch (Exception ex)
            {
                string sErrorMessage = ex.Message;
            }
        }


        /// <summary>
        /// Shared handler for the combo boxes whose choices name a regular transaction or a
        /// reversal and cancellation. A reversal-type choice turns the OriginalData section red.
        /// Going from a reversal-type choice back to the regular one turns it black again.
        /// </summary>
        private void ComboBox_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            string sValue = "";
            string sXml = "";
            try
            {
                sXml = ((System.Windows.Controls.ComboBox)(sender)).Text;
                System.Windows.Media.SolidColorBrush sBrush = System.Windows.Media.Brushes.Black;
                sValue = ((EmvSimul_WPF.EnumClass)(e.AddedItems[0])).ValueEnumString.ToString().Trim();


                GroupBox gbControlR = new GroupBox();
                GroupBox gbControlRO = new GroupBox();

                // sBrush starts black, so a new value outside these cases paints only the detached
                // GroupBox.
                switch (sValue)
                {
                    case "reversal":
                    case "עסקת ביטול":
                        gbControlR = OriginalData;
                        sBrush = System.Windows.Media.Brushes.Red;
                        break;
                    case "עסקה רגילה":
                        sBrush = System.Windows.Media.Brushes.Black;
                        break;
                }
                gbControlR.Foreground = sBrush;

                // The previous value is tested as well, so OriginalData is reset only on the move
                // from a reversal-type choice to the regular one. Moving between the two reversal
                // labels keeps it red.
                switch (sXml)
                {
                    case "עסקת ביטול":
                    case "reversal":
                        if (sValue.Equals("עסקה רגילה"))
                            gbControlRO = OriginalData;
                        break;
                    case "עסקה רגילה":
                        break;
                }
                gbControlRO.Foreground = System.Windows.Media.Brushes.Black;

            }

            catch (Exception ex)
            {
                string sErrorMessage = ex.Message;
            }
        }
        #endregion
        private void btnXmlInput_Click(object sender, RoutedEventArgs e)
        {

        }
        #region "כפתורי טעינה"
        /// <summary>
        /// Runs one local transaction. It builds the request from the form, or takes the edited
        /// text, and passes it to AshGen together with the selected serial port and pinpad driver.
        /// It then copies device details back into the form and refreshes the trace trees and
        /// receipts from the files the run wrote.
        /// </summary>
        private void btnOk_Click(object sender, RoutedEventArgs e)
        {
            try
            {

                string sXml = "";
                // ProcessLogicalTree adds one list entry per emitted tag, so clearing first keeps
                // lstOutput in step with this request. btnGetXmlRecord_Click later rebuilds the
                // request text from this list.
                lstOutput.Items.Clear();
                EmvInterface.clsRequestTreatment iEmvInterface = new clsRequestTreatment();

                // The port is taken as the combo box's display text. The driver type is mapped
                // from the pinpad combo box's display text by getPinpadType.
                iEmvInterface.serialCommPort = this.cmbSerialCommPort.Text;
                iEmvInterface.pinpadDriverType = getPinpadType(this.cmbPinpadType.Text);

                BuildXmlStr(ref sXml);
                if (addendumXml != null && !addendumXml.Trim().Equals(""))
                    sXml = sXml + addendumXml;
                clsInput iInput = new clsInput();
                clsGlobal iGlobal = new clsGlobal();

                // IsChecked is a nullable bool, so Equals(true) is false for both unchecked and
                // indeterminate. In those states the request is the form XML wrapped in a Request
                // element.
                if (chkPassXmlStr.IsChecked.Equals(true))
                    iInput.xmlStr = sFrmTextMsg;
                else
                    iInput.xmlStr = "<Request>" + sXml + "</Request>";

                // AshGen fills iGlobal, and the next lines read its request, output and receipt
                // objects. Field accesses such as softwareDetails_115 assume these nested objects
                // exist after the call; if one does not, the generic catch below ends the handler.
                iEmvInterface.AshGen(iInput, ref iGlobal);
                txtSerialNumber.Text = iGlobal.requestObj.softwareDetails_115.pinpadSerialNumber.value;
                txtSoftwareVersion.Text = iGlobal.requestObj.softwareDetails_115.pinpadSoftwareVersion.value;
                // A PAN that the user typed is kept. Only an empty box is filled from the track-2
                // value returned by the run.
                if (txtClientInputPan.Text.Trim().Equals(""))
                    this.txtClientInputPan.Text = iGlobal.outputObj.track2.valueTag.Trim();

                // The views are refreshed from the daily files, not from iGlobal, so they show
                // whatever the run wrote to the paths that getPathFileStart computed.
                this.XmlIntOtTab.IsSelected = true;
                showAllTreeView(xmlLogFileName, xmlAnswerFileName);
                showReceipt();

                string clientReceipt = "";
                string sellerReceipt = "";
                iEmvInterface.BuildReceiptFromObj(iGlobal.receiptObj, true, ref clientReceipt, ref sellerReceipt);

                iEmvInterface = null;
                iInput = null;
                iGlobal = null;
                System.GC.Collect();
            }
            catch (System.Xml.XmlException exXml)
            {
                string sErrorMessage = exXml.Message;
            }
            catch (Exception ex)
            {
                string sErrorMessage = ex.Message;
            }
        }

        /// <summary>
        /// Maps pinpad display text to a driver enum value. The text is trimmed, lowercased and
        /// stripped of spaces before matching, so a value such as " UIC pp791" matches "uicpp791".
        /// Empty or unknown text falls to the same default driver as the first listed name.
        /// </summary>
        private EmvPinpad.clsPinPad.pinpadType getPinpadType(string sPinpadType)
        {
            EmvPinpad.clsPinPad.pinpadType iPinpadType = EmvPinpad.clsPinPad.pinpadType.verifone;
            switch (sPinpadType.Trim().ToLower().Replace(" ", ""))
            {
                case "caspit":
                    iPinpadType = EmvPinpad.clsPinPad.pinpadType.Caspit;
                    break;
                case "verifone":
                case "verifonevx805":
                    iPinpadType = EmvPinpad.clsPinPad.pinpadType.verifone;
                    break;
                case "uicpp791":
                    iPinpadType = EmvPinpad.clsPinPad.pinpadType.Uicpp791;
                    break;
                case "ingenicocpx":
                    iPinpadType = EmvPinpad.clsPinPad.pinpadType.IngenicoCPX;
                    break;
                case "ingenicorba":
                    iPinpadType = EmvPinpad.clsPinPad.pinpadType.IngenicoRBA;
                    break;
                case "ingenicouia":
                    iPinpadType = EmvPinpad.clsPinPad.pinpadType.IngenicoUIA;
                    break;
                // Three different display names share one driver value, so choosing any of them
                // uses the same driver.
                case "xacpp8006":
                case "paxs300":
                case "modularitymp3":
                    iPinpadType = EmvPinpad.clsPinPad.pinpadType.JbXACpp8006;
                    break;
                case "msc":
                    iPinpadType = EmvPinpad.clsPinPad.pinpadType.MSC;
                    break;
                case "verifonecxpi":
                    iPinpadType = EmvPinpad.clsPinPad.pinpadType.VeriFoneCXPI;
                    break;
                default:
                    iPinpadType = EmvPinpad.clsPinPad.pinpadType.verifone;
                    break;
            }
            return iPinpadType;
        }

        #endregion
        /// <summary>
        /// Feeds each daily file to two trees. InitTreeView checks the tree's name: the twOutputXml
        /// and twIntOtXml views show only the first record under the root, while the "Collect"
        /// views show every record.
        /// </summary>
        private void showAllTreeView(string sXmlLogFileName, string sXmlAnswerFileName)
        {
            InitTreeView(sXmlLogFileName, twOutputXml);
            InitTreeView(sXmlLogFileName, twOutputCollectXml);
            InitTreeView(sXmlAnswerFileName, twIntOtXml);
            InitTreeView(sXmlAnswerFileName, twIntOtCollectXml);
        }

        /// <summary>
        /// Web variant of showAllTreeView. Only the log file is shown, in a single view and a
        /// collect view.
        /// </summary>
        private void showAllWebTreeView(string sXmlLogFileName)
        {
            InitTreeView(sXmlLogFileName, twWebOutputXml);
            InitTreeView(sXmlLogFileName, twWebOutputCollectXml);
        }

        /// <summary>
        /// Turns an XML file into a colored TreeView of at most six levels: the root plus five slot
        /// variables, item1 to item5. The slots replace the reader's own depth: a start element
        /// fills the first empty slot below the deepest filled one, and an end element clears the
        /// deepest filled slot. A missing file just clears the tree. Any exception leaves the tree
        /// as it was when the error happened.
        /// </summary>
        private void InitTreeView(string xmlFile, System.Windows.Controls.TreeView tv)
        {
            bool bTvOut = false;
            try
            {
                if (!File.Exists(xmlFile))
                {

                    tv.Items.Clear();
                    return;
                }
                // bNewLine stays true until the first record under the root is created. bEndFound
                // marks that the first record has ended, and in single-record views it stops any
                // more nodes from being added.
                bool bNewLine = true;
                bool bEndFound = false;
                // These four names are the single-record views. The Collect trees, which are not
                // listed, keep every record.
                if (tv.Name.Equals("twOutputXml") || tv.Name.Equals("twIntOtXml") || tv.Name.Equals("twWebOutputXml") || tv.Name.Equals("twWebIntOtXml"))
                    bTvOut = true;
                tv.Items.Clear();
                System.Windows.Controls.TreeViewItem item = null;
                System.Windows.Controls.TreeViewItem item1 = null;
                System.Windows.Controls.TreeViewItem item2 = null;
                System.Windows.Controls.TreeViewItem item3 = null;
                System.Windows.Controls.TreeViewItem item4 = null;
                System.Windows.Controls.TreeViewItem item5 = null;
                System.Windows.Controls.TreeViewItem childItem1 = null;
                System.Windows.Controls.TreeViewItem cItem = new System.Windows.Controls.TreeViewItem();
                System.Windows.Media.SolidColorBrush cBrush = System.Windows.Media.Brushes.Black;
                System.Windows.Controls.TreeViewItem lastItem = null;
                double fSize = 12;
                string itemName = "";
                string itemValue = "";
                string sCheckName = "";
                string sAschDecDes = "";
                // XmlTextReader streams the file, so large daily logs are not loaded into a
                // document. The using block disposes the reader even when an exception leaves the
                // block.
                using (System.Xml.XmlTextReader r = new System.Xml.XmlTextReader(xmlFile))
                {
                    // Whitespace-only text nodes are skipped, so the only Text nodes reaching the
                    // handler below are real values.
                    r.WhitespaceHandling = WhitespaceHandling.None;
                    while (r.Read())
                    {
                        // Only start elements, end elements and text are handled. Attributes,
                        // comments and CDATA are never shown.
                        if (r.NodeType == System.Xml.XmlNodeType.Element || r.NodeType == System.Xml.XmlNodeType.EndElement)
                        {
                            itemName = "";
                            fSize = 12;
                            if (r.NodeType == System.Xml.XmlNodeType.Element)
                            {
                                // Names are grouped for coloring. A name longer than 8 characters
                                // that starts with SUCCESS_ counts as SUCCESS, for example
                                // SUCCESS_INIT. A name of 4 to 8 characters that starts with BIT
                                // counts as BIT, for example BIT22, but a longer BIT name keeps
                                // its own name.
                                sCheckName = r.LocalName.ToUpper();
                                if (r.LocalName.Length > 8)
                                {
                                    if (sCheckName.Substring(0, 8).Equals("SUCCESS_"))
                                    {
                                        sCheckName = "SUCCESS";
                                    }

                                }
                                else
                                {
                                    if (r.LocalName.Length > 3)
                                        if (sCheckName.Substring(0, 3).Equals("BIT"))
                                        {
                                            sCheckName = "BIT";
                                        }
                                }
                                // Picks the node color, the font size and the header text. Error
                                // nodes get a larger font (16 instead of 12) so they stand out.
                                // The CARDDECISION cases also set a fixed tooltip text that is
                                // kept for their parent until the root closes.
                                switch (sCheckName)
                                {
                                    case "DESCRIPTION":
                                        cBrush = System.Windows.Media.Brushes.Plum;
                                        itemName = r.Name;
                                        break;
                                    case "EXECEPTION":
                                    case "ERROR":
                                        cBrush = System.Windows.Media.Brushes.Red;
                                        itemName = r.Name;
                                        fSize = 16;
                                        break;
                                    case "SUCCESS":
                                        cBrush = System.Windows.Media.Brushes.Green;
                                        itemName = r.Name;
                                        break;
                                    case "ASHREASON":
                                        cBrush = System.Windows.Media.Brushes.Goldenrod;
                                        itemName = r.Name;
                                        break;
                                    case "SERVEROFFDEMAND":
                                        cBrush = System.Windows.Media.Brushes.CornflowerBlue;
                                        itemName = r.Name;
                                        break;
                                    case "INIT":
                                        cBrush = System.Windows.Media.Brushes.Coral;
                                        itemName = r.Name;
                                        break;
                                    case "CARDDECISION_1":
                                    case "CARDDECISION_2":
                                        cBrush = System.Windows.Media.Brushes.DarkViolet;
                                        itemName = r.Name;
                                        sAschDecDes = "החלטת כרטיס";
                                        break;
                                    // Unmatched names are black unless they are longer than 10
                                    // characters and start with EXCEPTION_, which makes them red.
                                    default:
                                        cBrush = System.Windows.Media.Brushes.Black;
                                        if (r.LocalName.Length > 10)
                                        {
                                            if (r.LocalName.ToUpper().Substring(0, 10).Equals("EXCEPTION_"))
                                                cBrush = System.Windows.Media.Brushes.Red;
                                        }
                                        // For an element node the reader's Value is always empty,
                                        // so this branch still shows the element name as the
                                        // header.
                                        if (string.IsNullOrWhiteSpace(r.Value))
                                            itemName = r.Name;
                                        break;
                                }
                                // The first element becomes the root node, which is selected and
                                // expanded. Every later element is placed under it.
                                if (item == null)
                                {
                                    item = new System.Windows.Controls.TreeViewItem();
                                    item.Header = itemName;
                                    item.Foreground = cBrush;
                                    item.FontSize = fSize;
                                    item.IsSelected = true;
                                    item.IsExpanded = true;
                                }
                                else
                                {
                                    if (!bEndFound)
                                    {

                                        if (item1 == null)
                                        {
                                            // In a single-record view, a second element at the
                                            // first level after the first record has closed sets
                                            // bEndFound. From then on no nodes are added, although
                                            // the reader keeps reading.
                                            if (bTvOut && !bNewLine)
                                                bEndFound = true;
                                            else
                                            {
                                                if (bNewLine)
                                                    bNewLine = false;
                                                item1 = new System.Windows.Controls.TreeViewItem();
                                                item1.Header = itemName;
                                                item1.Foreground = cBrush;
                                                item1.FontSize = fSize;
                                                if (tv.Name.Equals("twOutputXml") || tv.Name.Equals("twIntOtXml"))
                                                    item1.IsExpanded = true;
                                                item.Items.Add(item1);
                                                lastItem = item1;
                                                continue;
                                            }
                                        }
                                        // Each slot branch ends with continue, so one start
                                        // element fills exactly one slot. Elements more than five
                                        // levels below the root fill no slot and are not shown.
                                        if (item2 == null && !bEndFound)
                                        {
                                            item2 = new System.Windows.Controls.TreeViewItem();
                                            item2.Header = itemName;
                                            item2.Foreground = cBrush;
                                            item2.FontSize = fSize;
                                            // Only the answer view expands its second level and
                                            // explains each field with getTooltip, keyed by the
                                            // element name.
                                            if (tv.Name.Equals("twIntOtXml"))
                                            {
                                                item2.IsExpanded = true;
                                                item2.ToolTip = getTooltip(itemName);
                                            }
                                            item1.Items.Add(item2);
                                            lastItem = item2;
                                            // When the child's color is CornflowerBlue, Goldenrod
                                            // or Red, the ancestors take that color too, so a
                                            // collapsed branch shows its status. This is skipped
                                            // when item2 is already red, so an error color is
                                            // kept, or when the parent is the
                                            // originalpinpadobjfromclient node.
                                            if (!item2.Foreground.Equals(System.Windows.Media.Brushes.Red) && !item1.Header.ToString().ToLower().Equals("originalpinpadobjfromclient"))
                                            {
                                                if (cBrush == System.Windows.Media.Brushes.CornflowerBlue)
                                                    item1.Foreground = System.Windows.Media.Brushes.CornflowerBlue;
                                                if (cBrush == System.Windows.Media.Brushes.Goldenrod)
                                                    item1.Foreground = System.Windows.Media.Brushes.Goldenrod;
                                                if (cBrush == System.Windows.Media.Brushes.Red)
                                                    item1.Foreground = System.Windows.Media.Brushes.Red;
                                            }
                                            continue;
                                        }
                                        if (item3 == null && !bEndFound)
                                        {
                                            item3 = new System.Windows.Controls.TreeViewItem();
                                            item3.Header = itemName;
                                            item3.Foreground = cBrush;
                                            item3.FontSize = fSize;
                                            item2.Items.Add(item3);
                                            lastItem = item3;
                                            if (!item2.Foreground.Equals(System.Windows.Media.Brushes.Red) && !item2.Header.ToString().ToLower().Equals("originalpinpadobjfromclient"))
                                            {
                                                if (cBrush == System.Windows.Media.Brushes.CornflowerBlue)
                                                {
                                                    item1.Foreground = System.Windows.Media.Brushes.CornflowerBlue;
                                                    item2.Foreground = System.Windows.Media.Brushes.CornflowerBlue;
                                                }
                                                if (cBrush == System.Windows.Media.Brushes.Goldenrod)
                                                {
                                                    item1.Foreground = System.Windows.Media.Brushes.Goldenrod;
                                                    item2.Foreground = System.Windows.Media.Brushes.Goldenrod;
                                                }
                                                if (cBrush == System.Windows.Media.Brushes.Red)
                                                {
                                                    item1.Foreground = System.Windows.Media.Brushes.Red;
                                                    item2.Foreground = System.Windows.Media.Brushes.Red;
                                                }
                                            }
                                            continue;
                                        }
                                        // Same color passing from the fourth level up through
                                        // item3. The red check still looks at item2, so an error
                                        // color there blocks the change at every depth.
                                        if (item4 == null && !bEndFound)
                                        {
                                            item4 = new System.Windows.Controls.TreeViewItem();
                                            item4.Header = itemName;
                                            item4.Foreground = cBrush;
                                            item4.FontSize = fSize;
                                            item3.Items.Add(item4);
                                            lastItem = item4;
                                            if (!item2.Foreground.Equals(System.Windows.Media.Brushes.Red) && !item3.Header.ToString().ToLower().Equals("originalpinpadobjfromclient"))
                                            {
                                                if (cBrush == System.Windows.Media.Brushes.CornflowerBlue)
                                                {
                                                    item1.Foreground = System.Windows.Media.Brushes.CornflowerBlue;
                                                    item2.Foreground = System.Windows.Media.Brushes.CornflowerBlue;
                                                    item3.Foreground = System.Windows.Media.Brushes.CornflowerBlue;
                                                }
                                                if (cBrush == System.Windows.Media.Brushes.Goldenrod)
                                                {
                                                    item1.Foreground = System.Windows.Media.Brushes.Goldenrod;
                                                    item2.Foreground = System.Windows.Media.Brushes.Goldenrod;
                                                    item3.Foreground = System.Windows.Media.Brushes.Goldenrod;
                                                }
                                                if (cBrush == System.Windows.Media.Brushes.Red)
                                                {
                                                    item1.Foreground = System.Windows.Media.Brushes.Red;
                                                    item2.Foreground = System.Windows.Media.Brushes.Red;
                                                    item3.Foreground = System.Windows.Media.Brushes.Red;
                                                }
                                            }
                                            continue;
                                        }
                                        // At the fifth level, blue and gold reach item1 to item3
                                        // but not item4, while red is also applied to item4.
                                        if (item5 == null && !bEndFound)
                                        {
                                            item5 = new System.Windows.Controls.TreeViewItem();
                                            item5.Header = itemName;
                                            item5.Foreground = cBrush;
                                            item5.FontSize = fSize;
                                            item4.Items.Add(item5);
                                            lastItem = item5;
                                            if (!item2.Foreground.Equals(System.Windows.Media.Brushes.Red) && !item4.Header.ToString().ToLower().Equals("originalpinpadobjfromclient"))
                                            {
                                                if (cBrush == System.Windows.Media.Brushes.CornflowerBlue)
                                                {
                                                    item1.Foreground = System.Windows.Media.Brushes.CornflowerBlue;
                                                    item2.Foreground = System.Windows.Media.Brushes.CornflowerBlue;
                                                    item3.Foreground = System.Windows.Media.Brushes.CornflowerBlue;
                                                }
                                                if (cBrush == System.Windows.Media.Brushes.Goldenrod)
                                                {
                                                    item1.Foreground = System.Windows.Media.Brushes.Goldenrod;
                                                    item2.Foreground = System.Windows.Media.Brushes.Goldenrod;
                                                    item3.Foreground = System.Windows.Media.Brushes.Goldenrod;
                                                }
                                                if (cBrush == System.Windows.Media.Brushes.Red)
                                                {
                                                    item4.Foreground = System.Windows.Media.Brushes.Red;
                                                    item3.Foreground = System.Windows.Media.Brushes.Red;
                                                    item2.Foreground = System.Windows.Media.Brushes.Red;
                                                    item1.Foreground = System.Windows.Media.Brushes.Red;
                                                }
                                            }
                                            continue;
                                        }
                                    }
                                }
                            }
                            // End elements close the deepest open slot. The text held since that
                            // element opened becomes a child leaf under it, so a leaf value is
                            // shown one level below its tag.
                            if (r.NodeType == System.Xml.XmlNodeType.EndElement)
                            {
                                if (!string.IsNullOrWhiteSpace(itemValue))
                                {
                                    childItem1 = new System.Windows.Controls.TreeViewItem();
                                    childItem1.Header = itemValue;
                                }
                                if (item5 != null)
                                {
                                    if (!string.IsNullOrWhiteSpace(itemValue))
                                        item5.Items.Add(childItem1);
                                    item5 = null;
                                    itemValue = "";
                                    continue;
                                }
                                if (item4 != null)
                                {
                                    if (!string.IsNullOrWhiteSpace(itemValue))
                                        item4.Items.Add(childItem1);
                                    item4 = null;
                                    itemValue = "";
                                    continue;
                                }
                                if (item3 != null)
                                {
                                    if (!string.IsNullOrWhiteSpace(itemValue))
                                        item3.Items.Add(childItem1);
                                    // When a DESCRIPTION element at the third level closes, its
                                    // text becomes the tooltip of the second-level node that holds
                                    // it. Otherwise a pending card-decision text set in the color
                                    // switch is used as that tooltip.
                                    if (item3.Header.ToString().ToUpper().Equals("DESCRIPTION"))
                                        item2.ToolTip = itemValue;
                                    else
                                    {
                                        if (!sAschDecDes.Trim().Equals(""))
                                            item2.ToolTip = sAschDecDes;
                                    }
                                    item3 = null;
                                    itemValue = "";
                                    continue;
                                }
                                // In a single-record view whose end has been found, closing a
                                // second-level node stops reading the file altogether.
                                if (item2 != null)
                                {
                                    if (!string.IsNullOrWhiteSpace(itemValue))
                                        item2.Items.Add(childItem1);
                                    item2 = null;
                                    itemValue = "";
                                    if (bTvOut && bEndFound)
                                    {
                                        break;
                                    }
                                    continue;
                                }
                                if (item1 != null)
                                {
                                    if (!string.IsNullOrWhiteSpace(itemValue))
                                        item1.Items.Add(childItem1);
                                    item1 = null;
                                    itemValue = "";
                                    continue;
                                }
                                // Reached only when no slot is open, which is when the root itself
                                // closes. The card-decision tooltip text is cleared there.
                                sAschDecDes = "";
                            }
                        }
                        // The latest text is kept until its element closes. IndexOf must be
                        // greater than 0, so "bit is ON" at the very start of the text does not
                        // count. A match turns the last created node and its parent green.
                        if (r.NodeType == XmlNodeType.Text)
                        {
                            itemValue = r.Value;
                            if (itemValue.IndexOf("bit is ON") > 0)
                            {
                                lastItem.Foreground = System.Windows.Media.Brushes.Green;
                                if (lastItem.Equals(item5))
                                    item4.Foreground = System.Windows.Media.Brushes.Green;
                                if (lastItem.Equals(item4))
                                    item3.Foreground = System.Windows.Media.Brushes.Green;
                                if (lastItem.Equals(item3))
                                    item2.Foreground = System.Windows.Media.Brushes.Green;
                                if (lastItem.Equals(item2))
                                    item1.Foreground = System.Windows.Media.Brushes.Green;
                            }
                            // BIT-group elements show their own text as a tooltip on their node as
                            // well as in the child leaf.
                            if (sCheckName.Equals("BIT"))
                                lastItem.ToolTip = itemValue;
                        }
                    }
                    // Only the root is added to the tree, and the rest of the nodes hang under it.
                    tv.Items.Add(item);

                }

            }
            catch (Exception ex)
            {
                string sErrorMessage = ex.Message;
            }


        }
        /// <summary>
        /// Fills sXml through the ref parameter and also returns it. Form tags come first, in
        /// logical-tree order, and ClientInputPan is always last, including when it is empty,
        /// because ProcessLogicalTree skips that box.
        /// </summary>
        private string BuildXmlStr(ref string sXml)
        {
            ProcessLogicalTree(this, ref sXml);
            sXml = sXml + "<ClientInputPan>";
            // When Field55 is blank and the entry-mode combo box's numeric enum value formats as
            // "40", the PAN tag is set to the literal word pinpad instead of the typed PAN.
            if (txtField55.Text.Trim().Equals("") && GetValueComboBox(cmbPanEntryMode).Equals("40"))
                sXml = sXml + "pinpad";
            else
                sXml = sXml + txtClientInputPan.Text.Trim();
            sXml = sXml + "</ClientInputPan>";
            return sXml;
        }

        /// <summary>
        /// Maps a field tag name, trimmed and lowercased, to a fixed Hebrew tooltip for the answer
        /// tree. Some tags map to an empty string, so they show no tooltip. If the lookup throws,
        /// the exception message becomes the tooltip text.
        /// </summary>
        private string getTooltip(string sTagName)
        {
            string sToolTip = "";
            try
            {
                // Matching is done on the lowercased name, so only all-lowercase case labels can
                // match.
                switch (sTagName.Trim().ToLower())
                {
                    case "cardtype":
                        sToolTip = "סוג כרטיס";
                        break;
                    case "status":
                        sToolTip = "קוד שגיאה לפי טבלה 15.1";
                        break;
                    case "ashstatus":
                        sToolTip = "קוד שגיאה מפורטת";
                        break;
                    case "ashstatusdes":
                        sToolTip = "תאור השגיאה";
                        break;
                    case "pan":
                        sToolTip = "מספר כרטיס אשראי";
                        break;
                    case "brand":
                        sToolTip = "מספר מותג";
                        break;
                    case "solek":
                        sToolTip = "מספר סולק";
                        break;
                    case "expirationdate":
                        sToolTip = "תוקף כרטיס";
                        break;
                    case "responseid":
                        sToolTip = "קוד תשובה ת.ז";
                        break;
                    case "responsecvv2":
                        sToolTip = "קוד תשובה cvv";
                        break;
                    case "amount":
                        sToolTip = "סכום";
                        break;
                    case "manpik":
                        sToolTip = "מספר מנפיק";
                        break;
                    case "trantype":
                        sToolTip = "סוג עסקה";
                        break;
                    case "creditterms":
                        sToolTip = "סוג אשראי";
                        break;
                    case "cavvucafresult":
                        sToolTip = "נתוני אבטחת מידע";
                        break;
                    case "currency":
                        sToolTip = "קוד מטבע";
                        break;
                    case "currencyname":
                        sToolTip = "שם מטבע";
                        break;
                    case "authmanpikno":
                        sToolTip = "אישור מנפיק";
                        break;
                    case "authsolekno":
                        sToolTip = "אישור סולק";
                        break;
                    case "authcodesolek":
                        sToolTip = "מקור אישור סולק";
                        break;
                    case "authcodemanpik":
                        sToolTip = "מקור אישור מנפיק";
                        break;
                    case "nopayments":
                        sToolTip = "מספר תשלומים";
                        break;
                    case "firstpayment":
                        sToolTip = "סכום תשלום ראשון";
                        break;
                    case "notfirstpayment":
                        sToolTip = "סכום תשלום קבוע";
                        break;
                    case "fileno":
                        sToolTip = "מספר קובץ";
                        break;
                    case "termno":
                        sToolTip = "מספר קופה";
                        break;
                    case "termseq":
                        sToolTip = "מספר סודר בקופה";
                        break;
                    case "cardname":
                        sToolTip = "שם כרטיס";
                        break;
                    case "uid":
                        sToolTip = "מזהה עסקה";
                        break;
                    case "rrn":
                        sToolTip = "מספר מזהה בחברת אשראי";
                        break;
                    case "comretailernum":
                        sToolTip = "מספק ספק";
                        break;
                    case "terminalname":
                        sToolTip = "שם מסוף";
                        break;
                    case "telnocom":
                        sToolTip = "";
                        break;
                    case "retailer":
                        sToolTip = "מספר מסוף";
                        break;
                    case "hostversion":
                        sToolTip = "מספר גרסת אשראית";
                        break;
                    case "deferred":
                        sToolTip = "";
                        break;
                    case "duedate":
                        sToolTip = "מועד חיוב לקוח עסקה רגילה";
                        break;
                    case "tip":
                        sToolTip = "טיפ";
                        break;
                    case "ipayamount":
                        sToolTip = "סכום הנחה בהטבה";
                        break;
                    case "ipaynumber":
                        sToolTip = "מספר יחידות בהטבה/טעינה";
                        break;
                    case "ipaypercent":
                        sToolTip = "אחוז הנחה בהטבה";
                        break;
                    case "cashback":
                        sToolTip = "";
                        break;
                    case "displaymsgdetails":
                        sToolTip = "";
                        break;
                    case "datetime":
                        sToolTip = "תאריך ושעת עסקה";
                        break;
                    case "tvr":
                        sToolTip = "";
                        break;
                    case "responseavs":
                        sToolTip = "תוצאת בדיקת avs";
                        break;
                    case "f39response":
                        sToolTip = "קוד תשובה שהתקבל משאילתא - שדה 39";
                        break;
                    case "indxpayment":
                        sToolTip = "הצמדה לדולר/מדד";
                        break;
                    case "phaserequest2":
                        sToolTip = "בקשה לאישור דו-שלבי - לשימוש עסקאות דלק";
                        break;
                    case "authorizedamount":
                        sToolTip = "סכום מאושר - לשימוש עסקאות דלק";
                        break;
                    case "addendum1settl":
                        sToolTip = "שדה 104";
                        break;
                    case "addendum2settl":
                        sToolTip = "שדה 118";
                        break;
                    case "addendum3settl":
                        sToolTip = "שדה 122";
                        break;
                    case "addendum4settl":
                        sToolTip = "שדה 123";
                        break;
                    case "addendum5settl":
                        sToolTip = "שדה 126";
                        break;
                    case "addendum1":
                        sToolTip = "שדה 111";
                        break;
                    case "panentrymode":
                        sToolTip = "מקור נתוני הכרטיס";
                        break;
                    case "parameterj":
                        sToolTip = "פרמטר j";
                        break;
                    case "adddspmsg":
                        sToolTip = "הנחיות לטיפול בהודעה המתקבלת בשדה 111";
                        break;
                    case "sptype":
                        sToolTip = "זיהוי לכרטיס מיוחד";
                        break;
                    case "atc":
                        sToolTip = "...שדה בפתקית - סידורי ש";
                        break;
                    case "cardseqnumber":
                        sToolTip = "...שדה בפתקית - סידורי כ";
                        break;
                    case "appversion":
                        sToolTip = "שדה בפתקית - גרסת תוכנה";
                        break;
                    case "track2":
                        sToolTip = "ערוץ 2 ממוסך ";
                        break;
                    case "tranRecord":
                        sToolTip = "רשומת עסקה";
                        break;
                    case "zdata":
                        sToolTip = "z-data";
                        break;
                    case "tranrecord":
                        sToolTip = "רשומת תנועה לשידור";
                        break;
                    case "mti":
                        sToolTip = "איפיון עסקה";
                        break;
                    case "field55":
                        sToolTip = "שדה 55";
                        break;
                    // Any tag with no case of its own gets one fixed fallback message.
                    default:
                        sToolTip = "שדה חדש יש לעדכן את דנה";
                        break;
                }
            }
            catch (Exception ex)
            {
                sToolTip = ex.Message;

            }
            return sToolTip;

        }
        /// <summary>
        /// Resets the form by walking the logical tree recursively from the given object. Every
        /// TextBox and ComboBox reached must have a Name of at least three characters, because
        /// Substring(3) throws otherwise. That exception is caught in this call: a message box
        /// appears, that control's children are skipped, and the parent's loop carries on with the
        /// next sibling.
        /// </summary>
        private void ClearFields(object current)
        {
            try
            {
                string sElementType = "";
                string sCurrentType = current.GetType().Name;
                string sValue = "";
                int iComboBoxIndex = 0;
                bool bCombobox = true;

                System.Windows.Controls.ListBoxItem lstItem = new System.Windows.Controls.ListBoxItem();
                if (sCurrentType.Equals("TextBox"))
                {
                    // Control names have a three-character prefix, such as txt or cmb, that is
                    // dropped before matching, so txtCurrency matches "currency".
                    sElementType = ((System.Windows.FrameworkElement)current).Name.Substring(3).Trim().ToLower();


                    switch (sElementType)
                    {
                        // The currency box is reset to a fixed code, and the user name and
                        // password boxes to fixed defaults. btnClearScreen_Click then overwrites
                        // the user name and password from the ini file.
                        case "currency":
                            sValue = "376";
                            break;
                        // The web service URL comes from the WebServicePath configuration entry,
                        // with a fixed address used when that entry is blank.
                        case "urlws":
                            DAL.clsGenralDetails iGenralDetails = new DAL.clsGenralDetails();
                            string sUrlWsstring = iGenralDetails.getConfigurationEntry("WebServicePath");
                            if (!sUrlWsstring.Trim().Equals(""))
                            {
                                sValue = sUrlWsstring;
                            }
                            else
                                sValue = "http://203.0.113.10/EmvWeb/EmvRequest.asmx";
                            break;
                        case "username":
                            sValue = "TESTUSER";
                            break;
                        case "password":
                            sValue = "PASSWORD_PLACEHOLDER";
                            break;
                        default:
                            sValue = "";
                            break;

                    }
                    ((System.Windows.Controls.TextBox)((System.Windows.FrameworkElement)current)).Text = sValue;
                }
                else
                {
                    // Combo boxes go back to index 0, the blank first entry in several lists,
                    // except entry mode, which goes to index 5. The serial port and pinpad type
                    // keep their selection so the device settings survive a reset.
                    if (sCurrentType.Equals("ComboBox"))
                    {
                        bCombobox = true;
                        sElementType = ((System.Windows.FrameworkElement)current).Name.Substring(3).Trim().ToLower();
                        switch (sElementType)
                        {
                            case "panentrymode":
                                iComboBoxIndex = 5;
                                break;
                            case "creditterms":
                                iComboBoxIndex = 0;
                                break;
                            case "trantype":
                                iComboBoxIndex = 0;
                                break;
                            case "authorizationcodesolek":
                                iComboBoxIndex = 0;
                                break;
                            case "authorizationcodemanpik":
                                iComboBoxIndex = 0;
                                break;
                            case "indexpayment":
                                iComboBoxIndex = 0;
                                break;
                            case "originalauthorizationcodemanpik":
                                iComboBoxIndex = 0;
                                break;
                            case "originalauthorizationcodesolek":
                                iComboBoxIndex = 0;
                                break;
                            case "serialcommport":
                                bCombobox = false;
                                break;
                            case "pinpadtype":
                                bCombobox = false;
                                break;
                        }
                        if (bCombobox)
                            ((System.Windows.Controls.ComboBox)((System.Windows.FrameworkElement)current)).SelectedIndex = iComboBoxIndex;
                    }
                }
                // Recursion also runs after a TextBox or ComboBox, so every logical descendant of
                // the window is visited.
                DependencyObject dependencyObject = current as DependencyObject;
                if (dependencyObject != null)
                {
                    foreach (object child in LogicalTreeHelper.GetChildren(dependencyObject))
                    {

                        ClearFields(child);
                    }
                }
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(" פעולת איפוס נתונים נכשלה " + ex.Message, "ClearFields", System.Windows.MessageBoxButton.OK);

            }
        }



        /// <summary>
        /// Walks the logical tree in document order and appends one XML fragment per named input
        /// control to sXml. Each fragment is also listed in lstOutput. The tag name is the
        /// control's Name without its three-character prefix, with case kept, so txtRetailer with
        /// the text 123 gives &lt;Retailer&gt;123&lt;/Retailer&gt;.
        /// </summary>
        private void ProcessLogicalTree(object current, ref string sXml)
        {
            string sElementType = "";
            string xmlStr = "";
            string sCurrentType = current.GetType().Name;
            string sValue = "";
            System.Windows.Controls.ListBoxItem lstItem = new System.Windows.Controls.ListBoxItem();
            string sNewLine = "";
            if (sCurrentType.Equals("TextBox"))
            {
                // The user name, password, web service URL and PAN boxes are never put in the
                // request. The PAN is added separately by BuildXmlStr. Returning here also skips
                // those controls' children.
                sElementType = ((System.Windows.FrameworkElement)current).Name.Substring(3);
                if (sElementType.Trim().ToLower().Equals("username") || sElementType.Trim().ToLower().Equals("password") || sElementType.Trim().ToLower().Equals("urlws") || sElementType.Trim().ToLower().Equals("clientinputpan"))
                    return;
                sNewLine = "<" + sElementType + ">";
                sValue = ((System.Windows.Controls.TextBox)((System.Windows.FrameworkElement)current)).Text;
                sNewLine = sNewLine + sValue + "</" + sElementType + ">";



                // Blank or whitespace-only boxes produce no tag at all, so the receiver never sees
                // an empty element for them.
                if (!String.IsNullOrWhiteSpace(sValue))
                {
                    xmlStr += sNewLine;
                }
            }
            else
            {
                // Check boxes are sent only when checked, as 1. Unchecked and indeterminate states
                // give 0 and are left out. passxmlstr is a UI switch and is never sent.
                if (sCurrentType.Equals("CheckBox"))
                {
                    sElementType = ((System.Windows.FrameworkElement)current).Name.Substring(3);
                    if (sElementType.Trim().ToLower().Equals("passxmlstr"))
                        return;
                    sNewLine = "<" + sElementType + ">";
                    bool? chk = ((System.Windows.Controls.CheckBox)current).IsChecked;
                    if (chk == true)
                        sValue = "1";
                    else
                        sValue = "0";
                    sNewLine = sNewLine + sValue + "</" + sElementType + ">";
                    if (!String.IsNullOrWhiteSpace(sValue) && !sValue.Trim().Equals("0"))
                    {
                        xmlStr += sNewLine;
                    }
                }
                // Combo boxes send the numeric enum value from GetValueComboBox. The serial port
                // box is left out because the port is passed to the request handler directly.
                if (sCurrentType.Equals("ComboBox"))
                {
                    sElementType = ((System.Windows.FrameworkElement)current).Name.Substring(3);
                    if(!sElementType.Trim().ToUpper().Equals("SERIALCOMMPORT"))
                    {
                        sNewLine = "<" + sElementType + ">";
                        sValue += GetValueComboBox((System.Windows.Controls.ComboBox)(current as System.Windows.FrameworkElement));
                        sNewLine = sNewLine + sValue + "</" + sElementType + ">";
                        // An empty result, from no selection or an unmapped SelectedValuePath, is
                        // left out. A value that formats as -1 is also left out.
                        if (!String.IsNullOrWhiteSpace(sValue) && !sValue.Trim().Equals("-1"))
                        {
                            xmlStr += sNewLine;
                        }
                    }
                }
            }
            // Each control's fragment becomes a separate lstOutput entry. btnGetXmlRecord_Click
            // later joins these entries to rebuild the same request text.
            if (!String.IsNullOrWhiteSpace(xmlStr))
            {
                lstItem.Content = xmlStr;
                lstOutput.Items.Add(lstItem);
                sXml = sXml + xmlStr;
            }

            DependencyObject dependencyObject = current as DependencyObject;
            if (dependencyObject != null)
                foreach (object child in LogicalTreeHelper.GetChildren(dependencyObject))
                {
                    ProcessLogicalTree(child, ref sXml);
                }
        }

        /// <summary>
        /// Turns a combo box selection into the number of its enum member, as text. The
        /// SelectedValuePath picks the enum type, the member whose name matches the selected
        /// value's text is found, and Enum.Format with "d" gives its underlying number. Returns an
        /// empty string when nothing is selected or the path is not in the switch.
        /// </summary>
        public string GetValueComboBox(System.Windows.Controls.ComboBox cmbBox)
        {
            string sValue = "";
            if (cmbBox.SelectedValue == null)
                return sValue;

            Type t;
            // Only these twelve paths are known. Other paths, such as the serial port, pinpad type
            // or addendum settle type paths, return an empty string.
            switch (cmbBox.SelectedValuePath)
            {
                case "ValueTranTypeEnum":
                    t = typeof(ViewModelEnum.TranType);
                    break;
                case "ValuePanEntryModeEnum":
                    t = typeof(ViewModelEnum.PanEntryMode);
                    break;
                case "ValueCreditTermsEnum":
                    t = typeof(ViewModelEnum.CreditTerms);
                    break;
                case "ValuePayCodeEnum":
                    t = typeof(ViewModelEnum.PayCode);
                    break;
                case "ValuePayTypeEnum":
                    t = typeof(ViewModelEnum.PayType);
                    break;
                case "ValueGasolineTypeEnum":
                    t = typeof(ViewModelEnum.GasolineType);
                    break;

                case "ValueIndexPaymentEnum":
                    t = typeof(ViewModelEnum.IndexPayment);
                    break;

                case "ValueParameterJEnum":
                    t = typeof(ViewModelEnum.ParameterJ);
                    break;

                case "ValueAshReasonCreditEnum":
                    t = typeof(ViewModelEnum.AshReasonCredit);
                    break;

                case "ValueAuthorizationCodeManpikEnum":
                    t = typeof(ViewModelEnum.AuthorizationCodeManpik);
                    break;

                case "ValueAuthorizationCodeSolekEnum":
                    t = typeof(ViewModelEnum.AuthorizationCodeSolek);
                    break;

                case "ValueMtiEnum":
                    t = typeof(ViewModelEnum.Mti);
                    break;
                default:
                    return sValue;
            }
            // The comparison trims and ignores case. SelectedValue is the enum member, and its
            // ToString is the member name, such as Mti0400.
            string[] enumNamesGasolineTypeEnum = Enum.GetNames(t);
            for (int i = 0; i < enumNamesGasolineTypeEnum.Length; i++)
            {
                string s = enumNamesGasolineTypeEnum[i];
                if (s.ToUpper().Trim().Equals(cmbBox.SelectedValue.ToString().ToUpper().Trim()))
                {
                    // Enum.Parse turns the name back into the member, and format "d" writes its
                    // underlying number rather than its name.
                    sValue = Enum.Format(t, Enum.Parse(t, s), "d");
                    break;
                }
            }
            return sValue;
        }

        /// <summary>
        /// Depth-first search of the visual tree that returns the first element whose exact runtime
        /// type equals type, starting with obj itself. Subclasses of type do not match. Returns
        /// null for a null start or when nothing matches.
        /// </summary>
        public static DependencyObject FindInVisualTreeDown(DependencyObject obj, Type type)
        {
            if (obj != null)
            {
                if (obj.GetType() == type)
                {
                    return obj;
                }
                for (int i = 0; i < VisualTreeHelper.GetChildrenCount(obj); i++)
                {
                    DependencyObject child = FindInVisualTreeDown(VisualTreeHelper.GetChild(obj, i), type);
                    if (child != null)
                    {
                        return child;
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// Initializes the session in order. Paths come first, then the start-file values and
        /// pinpad choice. A start-file status other than 0 stops the method early. Otherwise it
        /// loads the file number, refreshes the trees and receipts, applies configuration, sets the
        /// version title, sets up the web paths and reads the web credentials.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            sFrmTextMsg = "";
            // getPathFileStart also sets the file-name fields and the sWorkingDirectory field. The
            // local of the same name receives its return value, the ParamPath folder when that
            // entry is configured, which is where the start file and emvWeb.ini are read.
            string sWorkingDirectory = getPathFileStart();
            clsXmlFile iStartInfo = new clsXmlFile();

            string sRetailerNumber = iStartInfo.getXmlTag("StartInfo", "RetailerNumber", sWorkingDirectory);
            string sPinpadType = iStartInfo.getXmlTag("StartInfo", "PinpadType", sWorkingDirectory);

            // Several aliases from the start file are mapped to display texts for the pinpad combo
            // box. An unknown value becomes empty, and the blank Default entry is selected below.
            switch (sPinpadType.Trim().ToLower())
            {
                case "caspit":
                    sPinpadType = "Caspit";
                    break;
                case "verifonevx805":
                case "verifone":
                    sPinpadType = "VerifoneVx805";
                    break;
                case "dangot":
                case "dangotuicpp791":
                    sPinpadType = "UICpp791";
                    break;
                case "pax":
                case "xac":
                case "jbxacpp8006":
                case "editecpaxs300":
                case "modularitymp3":
                    sPinpadType = "ModularityMP3";
                    break;
                default:
                    sPinpadType = "";
                    break;
            }

            // Status -6 and status -15 each show their own message box. Any non-zero status still
            // lets the pinpad selection below run, and then the method returns.
            if (iStartInfo.status.Equals(-6))
                MessageBox.Show("קובץ איתחול לא קיים", "Start קובץ");
            if (iStartInfo.status.Equals(-15))
                MessageBox.Show("קובץ איתחול לא במבנה מתאים", "Start קובץ");
            // Setting Text selects the item whose display text matches. Index 5 is the blank
            // Default entry built in the constructor.
            if (!sPinpadType.Trim().Equals(""))
                cmbPinpadType.Text = sPinpadType;
            else
                cmbPinpadType.SelectedIndex = 5;
            if (!iStartInfo.status.Equals(0))
                return;
            // checkRetailerNumber receives the retailer number by ref and may change it before it
            // is shown. The web folder below uses the first seven characters of that text, so a
            // shorter retailer number makes Substring throw.
            EmvTran.GeneralFunction.checkRetailerNumber(ref sRetailerNumber);
            txtRetailer.Text = sRetailerNumber;
            BLL.Data iData = new BLL.Data();
            string status = "";
            // The file number is shown when the data file loads. Otherwise the box shows the
            // returned status text, or a fixed error text when the status is empty.
            ModelInsideData.DataInfo iDataInfo = iData.GetDataInfo(out status, sWorkingDirectory);
            if (iDataInfo != null)
                txtFileNo.Text = iDataInfo.FileNumber.ToString();
            else
            {
                if (!status.Trim().Equals(""))
                    txtFileNo.Text = status;
                else
                    txtFileNo.Text = "תקלה!!!";
            }


            showAllTreeView(xmlLogFileName, xmlAnswerFileName);
            showReceipt();
            // Configured values override the form only when they are non-blank. An empty
            // WebServicePath keeps the URL box unchanged, and an empty SerialCommPort keeps the
            // port selection.
            DAL.clsGenralDetails iGenralDetails = new DAL.clsGenralDetails();
            string sUrlWsstring = iGenralDetails.getConfigurationEntry("WebServicePath");
            if (!sUrlWsstring.Trim().Equals(""))
                txtUrlWS.Text = sUrlWsstring;

            string sSerialCommPort = iGenralDetails.getConfigurationEntry("SerialCommPort");
            if (!sSerialCommPort.Trim().Equals(""))
            {
                cmbSerialCommPort.SelectedValue = sSerialCommPort;
            }

            clsPath iPath = new clsPath();
            clsGlobal iGlobal = new clsGlobal();

            clsGlobalF iGlobalFunc = new clsGlobalF(iGlobal, iPath);

            // The version string is shown as major.minor, with the last two digits as the minor
            // part. For example "00123" is trimmed to "123" and shown as 1.23. After the leading
            // zeros are trimmed, at least two characters must remain, or Substring throws.
            string sVersion = iGlobalFunc.getManufUse().TrimStart('0');
            this.Title = " מספר גרסה " + sVersion.Substring(0, sVersion.Length - 2) + "." + sVersion.Substring(sVersion.Length - 2);
            this.txtClientInputPan.Focus();


            // A blank Inter95WorkingDirectoryTest entry falls back to a fixed folder. The
            // retailer-number subfolder is added in both cases.
            sWebCurDir = iGenralDetails.getConfigurationEntry("Inter95WorkingDirectoryTest"); ;
            if (sWebCurDir.Equals(""))
                sWebCurDir = @"D:\ashraitEMV\Beta";
            sWebCurDir = Path.Combine(sWebCurDir, txtRetailer.Text.Substring(0, 7));


            // The web trace and answer files follow the same daily naming as the local ones,
            // TracesRequest\yyyyMMdd.xml and intOt\yyyyMMdd.xml, under the web folder.
            xmlWebLogFileName = Path.Combine(sWebCurDir, @"TracesRequest\" + DateTime.Now.Year.ToString().PadLeft(4, '0') + DateTime.Now.Month.ToString().PadLeft(2, '0') + DateTime.Now.Day.ToString().PadLeft(2, '0')) + ".xml";
            xmlWebAnswerFileName = Path.Combine(sWebCurDir, @"intOt\" + DateTime.Now.Year.ToString().PadLeft(4, '0') + DateTime.Now.Month.ToString().PadLeft(2, '0') + DateTime.Now.Day.ToString().PadLeft(2, '0')) + ".xml";
            receiptWebFileName = Path.Combine(sWebCurDir, @"Receipt");
            showAllWebTreeView(xmlWebLogFileName);
            // The web user name and password come from the webService section of emvWeb.ini in the
            // parameter folder returned above.
            clsIniFile ini = new clsIniFile(Path.Combine(sWorkingDirectory, "emvWeb.ini"));
            this.txtUserName.Text = ini.Read("userName", "webService");
            this.txtPassword.Text = ini.Read("password", "webService");

        }

        /// <summary>
        /// Works out three folders from configuration. Working folder: WorkingDirectory, or the
        /// current directory. Trace folder: TraceDirectoryPath, or the raw WorkingDirectory value.
        /// Parameter folder: ParamPath, or the working folder. It sets the daily file-name fields
        /// and the sWorkingDirectory field, and returns the parameter folder.
        /// </summary>
        private string getPathFileStart()
        {
            DAL.clsGenralDetails iGenralDetails = new DAL.clsGenralDetails();
            string sFilePathLog = "";
            string sFilePathIntOt = "";
            string sFilePathStart = System.IO.Directory.GetCurrentDirectory();
            sFilePathLog = sFilePathStart;
            sFilePathStart = iGenralDetails.getConfigurationEntry("WorkingDirectory");
            if (!sFilePathStart.Equals(""))
                sFilePathLog = sFilePathStart;
            // The trace fallback is the WorkingDirectory entry itself, not the resolved working
            // folder. If both entries are empty, the trace paths are relative, such as
            // TracesRequest\yyyyMMdd.xml, and resolve against the process's current directory.
            sFilePathIntOt = iGenralDetails.getConfigurationEntry("TraceDirectoryPath");
            if(sFilePathIntOt.Equals(""))
                sFilePathIntOt = sFilePathStart;

            // The date is taken when this runs, with a four-digit year and two-digit month and
            // day, so a run in the third month, fifth day gives ...05.xml after the month 03.
            xmlLogFileName = Path.Combine(sFilePathIntOt, @"TracesRequest\" + DateTime.Now.Year.ToString().PadLeft(4, '0') + DateTime.Now.Month.ToString().PadLeft(2, '0') + DateTime.Now.Day.ToString().PadLeft(2, '0') + ".xml");
            xmlAnswerFileName = Path.Combine(sFilePathIntOt, @"intOt\" + DateTime.Now.Year.ToString().PadLeft(4, '0') + DateTime.Now.Month.ToString().PadLeft(2, '0') + DateTime.Now.Day.ToString().PadLeft(2, '0') + ".xml");
            receiptFileName = Path.Combine(sFilePathIntOt, @"Receipt");

            sWorkingDirectory = sFilePathLog;

            // sFilePathLog is reused as the return value. A non-empty ParamPath replaces the
            // working folder in the returned path, while the sWorkingDirectory field set above
            // keeps the working folder.
            sFilePathStart = iGenralDetails.getConfigurationEntry("ParamPath");
            if (!sFilePathStart.Equals(""))
                sFilePathLog = sFilePathStart;

            return sFilePathLog;
        }

        /// <summary>
        /// Loads the last client and seller receipts from the two text files next to
        /// receiptFileName into their list boxes. A missing file still adds an empty item, which
        /// replaces any receipt shown before. Errors are shown in a message box.
        /// </summary>
        private void showReceipt()
        {
            try
            {
                string sFilePath = receiptFileName;

                sFilePath += "cl.txt";
                System.Windows.Controls.ListBoxItem receiptItem = new System.Windows.Controls.ListBoxItem();
                if (File.Exists(sFilePath))
                {
                    FileInfo f = new FileInfo(sFilePath);
                    // FileShare.ReadWrite lets the file be opened even while another writer still
                    // has it open. ASCII decoding turns any byte above 0x7F into a question mark.
                    FileStream fs = f.Open(FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                    StreamReader s = new StreamReader(fs, Encoding.ASCII);
                    receiptItem.Content = s.ReadToEnd();
                    s.Close();
                }
                lstClientReceipt.Items.Clear();
                lstClientReceipt.Items.Add(receiptItem);

                // The seller receipt is the base name plus .txt, while the client receipt above
                // adds "cl" before the extension.
                sFilePath = receiptFileName + ".txt";
                receiptItem = new System.Windows.Controls.ListBoxItem();
                if (File.Exists(sFilePath))
                {
                    FileInfo f = new FileInfo(sFilePath);
                    FileStream fs = f.Open(FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                    StreamReader s = new StreamReader(fs, Encoding.ASCII);
                    receiptItem.Content = s.ReadToEnd();
                    s.Close();
                }
                lstSellerReceipt.Items.Clear();
                lstSellerReceipt.Items.Add(receiptItem);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "תצוגת פתקית אחרונה", System.Windows.MessageBoxButton.OK);

            }
        }

        /// <summary>
        /// Opens the frmText editor with a request text and keeps whatever the editor returns in
        /// sFrmTextMsg. Checking chkPassXmlStr then makes the send handlers use that edited text as
        /// is.
        /// </summary>
        private void btnGetXmlRecord_Click(object sender, RoutedEventArgs e)
        {

            frmText iFrmText = new frmText();
            iFrmText.bShowButton = true;
            // Unchecked: the text is rebuilt from lstOutput, which holds the fragments of the last
            // build, plus the current addendum. Changes made on the form since the last send do
            // not appear until the next build. Checked: the previously edited text is reopened.
            if (chkPassXmlStr.IsChecked.Equals(false))
            {
                string xmlStr = "";
                for (int i = 0; i < lstOutput.Items.Count; i++)
                    xmlStr += ((System.Windows.Controls.ListBoxItem)lstOutput.Items[i]).Content;

                if (addendumXml != null && !addendumXml.Trim().Equals(""))
                    xmlStr = xmlStr + addendumXml;
                iFrmText.sMsg = "<Request>" + xmlStr + "</Request>";
            }
            else
            {
                iFrmText.sMsg = sFrmTextMsg;

            }
            // ShowDialog blocks until the editor closes. sMsg is read afterwards, so text typed in
            // the dialog replaces the stored message even when it is unchanged.
            iFrmText.ShowDialog();
            sFrmTextMsg = iFrmText.sMsg;

        }

        /// <summary>
        /// Opens the addendum dialog. When earlier addendum XML exists, its five settle values and
        /// five type indexes are loaded into the dialog first. A non-blank result is stored for the
        /// next request; otherwise the addendum is cleared while the earlier raw XML is kept.
        /// </summary>
        private void btnAddendum_Click(object sender, RoutedEventArgs e)
        {
            Window1 winAdd = new Window1();
            if (!sOriginalXml.Trim().Equals(""))
            {
                winAdd.txtAddendum1Settl.Text = getXmlTagValue("Addendum1Settl", typeof(System.String));
                winAdd.txtAddendum2Settl.Text = getXmlTagValue("Addendum2Settl", typeof(System.String));
                winAdd.txtAddendum3Settl.Text = getXmlTagValue("Addendum3Settl", typeof(System.String));
                winAdd.txtAddendum4Settl.Text = getXmlTagValue("Addendum4Settl", typeof(System.String));
                winAdd.txtAddendum5Settl.Text = getXmlTagValue("Addendum5Settl", typeof(System.String));
                // getXmlTagValue returns "0" for a missing numeric tag, so the matching combo box
                // falls back to index 0. The text of a stored tag must be an integer, or
                // Convert.ToInt32 throws.
                winAdd.cmbAddendum1SettlType.SelectedIndex = Convert.ToInt32(getXmlTagValue("Addendum1SettlType", typeof(System.Int32)));
                winAdd.cmbAddendum2SettlType.SelectedIndex = Convert.ToInt32(getXmlTagValue("Addendum2SettlType", typeof(System.Int32)));
                winAdd.cmbAddendum3SettlType.SelectedIndex = Convert.ToInt32(getXmlTagValue("Addendum3SettlType", typeof(System.Int32)));
                winAdd.cmbAddendum4SettlType.SelectedIndex = Convert.ToInt32(getXmlTagValue("Addendum4SettlType", typeof(System.Int32)));
                winAdd.cmbAddendum5SettlType.SelectedIndex = Convert.ToInt32(getXmlTagValue("Addendum5SettlType", typeof(System.Int32)));
            }
            winAdd.ShowDialog();
            // Only a non-blank dialog result replaces the stored addendum and its raw XML. Closing
            // the dialog with nothing clears addendumXml and keeps sOriginalXml.
            if (winAdd.sXml != null && !winAdd.sXml.Trim().Equals(""))
            {
                addendumXml = winAdd.sXml.Trim();
                sOriginalXml = winAdd.sOriginalXml;
            }
            else
                addendumXml = "";
        }

        /// <summary>
        /// Reads the text between the first &lt;s&gt; and the first &lt;/s&gt; in sOriginalXml by
        /// plain string search. For example "&lt;A&gt;12&lt;/A&gt;" with s "A": the start is
        /// 0+1+2=3 and the end is 5, giving "12". A missing open or close tag, or an empty value,
        /// gives "" for a String type and "0" for any other type.
        /// </summary>
        private string getXmlTagValue(string s, Type t)
        {
            string sValue = "";
            string sXml = sOriginalXml.Trim();
            int iPosEnd = 0;
            int iPosStart = 0;
            // Only an exact open tag with no attributes matches, so <A x="1"> is not found.
            int iPos = sXml.IndexOf("<" + s.Trim() + ">");
            if (iPos == -1)
            {
                if (t.Equals(typeof(System.String)))
                    sValue = "";
                else
                    sValue = "0";
            }
            else
            {
                // Skips the tag name plus the two angle brackets to reach the first character of
                // the value.
                iPosStart = iPos + s.Trim().Length + 2;
                iPosEnd = sXml.IndexOf("</" + s.Trim() + ">");
                if (iPosEnd == -1)
                {
                    if (t.Equals(typeof(System.String)))
                        sValue = "";
                    else
                        sValue = "0";
                }
                else
                {
                    // Equal positions mean an empty element such as <A></A>, which is treated like
                    // a missing tag.
                    if (iPosStart == iPosEnd)
                    {
                        if (t.Equals(typeof(System.String)))
                            sValue = "";
                        else
                            sValue = "0";
                    }
                    else
                    {
                        sValue = sXml.Substring(iPosStart, iPosEnd - iPosStart);
                    }
                }
            }
            return sValue;
        }

        /// <summary>
        /// Resets all form fields, forgets the earlier addendum XML and reloads the web credentials
        /// from emvWeb.ini, which replaces the defaults ClearFields set. addendumXml itself is not
        /// cleared here, so the last addendum is still appended until the dialog is used again.
        /// </summary>
        private void btnClearScreen_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                ClearFields(this);
                sOriginalXml = "";
                string sWorkingDirectory = getPathFileStart();
                // The local sWorkingDirectory is the parameter folder returned by
                // getPathFileStart. The call also recomputes the daily file names for the current
                // date.
                clsIniFile ini = new clsIniFile(Path.Combine(sWorkingDirectory, "emvWeb.ini"));
                this.txtUserName.Text = ini.Read("userName", "webService");
                this.txtPassword.Text = ini.Read("password", "webService");
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(" פעולת איפוס נתונים נכשלה " + ex.Message, "איפוס נתונים", System.Windows.MessageBoxButton.OK);
            }
        }


        /// <summary>
        /// After a Yes to the confirmation, whose default button is No, the pinpad is initialized
        /// on the UI thread with the selected port and driver. The window does not respond until
        /// the call returns.
        /// </summary>
        private void btnInitPinpad_Click(object sender, RoutedEventArgs e)
        {


            MessageBoxResult mr = MessageBox.Show("פעולה זו עלולה להארך זמן לא מבוטל \r\n האם ברצונך להמשיך ", "איתחול מכשיר",
                                    MessageBoxButton.YesNo, MessageBoxImage.Question, MessageBoxResult.No, MessageBoxOptions.RightAlign);
            if (!mr.Equals(MessageBoxResult.Yes))
                return;
            EmvInterface.clsRequestTreatment iEmvInterface = new clsRequestTreatment();
            iEmvInterface.serialCommPort = this.cmbSerialCommPort.Text;
            iEmvInterface.pinpadDriverType = getPinpadType(this.cmbPinpadType.Text);

            // The working folder here is the field set by getPathFileStart, and the result decides
            // which message is shown.
            if (iEmvInterface.PinPadDeviceInitialize(sWorkingDirectory,""))
                System.Windows.MessageBox.Show("פעולת איתחול מכשיר הסתיימה בהצלחה", "איתחול מכשיר", System.Windows.MessageBoxButton.OK);
            else
                System.Windows.MessageBox.Show("פעולת איתחול מכשיר נכשלה\r\n לפרוט הבעיה Pinpad.txt יש לפתוח קובץ", "איתחול מכשיר", System.Windows.MessageBoxButton.OK);
            return;
        }


        public void Copy(object sender, RoutedEventArgs e)
        {
            string scrText = "";
            Clipboard.ContainsText(TextDataFormat.Text);

            string strCheckText = Clipboard.GetText(TextDataFormat.Text);
            Clipboard.SetText(scrText, TextDataFormat.Text);
        }

        /// <summary>
        /// Copies the selected node's header to the clipboard. With TreeViewItems added directly
        /// and no SelectedValuePath, SelectedValue is the selected item itself. The header is
        /// either an element name or a leaf value. Clipboard failures are caught and nothing is
        /// shown.
        /// </summary>
        private void MenuItemOutputXml_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                if (twOutputXml.SelectedItem != null)
                    Clipboard.SetData(DataFormats.Text, ((System.Windows.Controls.HeaderedItemsControl)twOutputXml.SelectedValue).Header);
            }
            catch
            {
            }
        }

        private void MenuItemOutputCollectXml_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                if (twOutputCollectXml.SelectedItem != null)
                    Clipboard.SetData(DataFormats.Text, ((System.Windows.Controls.HeaderedItemsControl)twOutputCollectXml.SelectedValue).Header);
            }
            catch
            {
            }

        }

        private void MenuItemIntOtXml_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                if (twIntOtXml.SelectedItem != null)
                    Clipboard.SetData(DataFormats.Text, ((System.Windows.Controls.HeaderedItemsControl)twIntOtXml.SelectedValue).Header);
            }
            catch
            {
            }
        }

        private void MenuItemIntOtCollectXml_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                if (twIntOtCollectXml.SelectedItem != null)
                    Clipboard.SetData(DataFormats.Text, ((System.Windows.Controls.HeaderedItemsControl)twIntOtCollectXml.SelectedValue).Header);
            }
            catch
            {
            }
        }
        private void MenuItemWebOutputCollectXml_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                if (twWebOutputCollectXml.SelectedItem != null)
                    Clipboard.SetData(DataFormats.Text, ((System.Windows.Controls.HeaderedItemsControl)twWebOutputCollectXml.SelectedValue).Header);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Serializes an object to XML text with XmlSerializer for the static type T. A null
        /// argument returns null instead of an XML document.
        /// </summary>
        public string Serialize<T>(T dataToSerialize)
        {
            try
            {
                if (dataToSerialize == null) return null;

                using (StringWriter stringwriter = new System.IO.StringWriter())
                {
                    var serializer = new XmlSerializer(typeof(T));
                    serializer.Serialize(stringwriter, dataToSerialize);
                    return stringwriter.ToString();
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Web-service version of btnOk_Click. It builds the same request, sends it with AshGenWeb
        /// using the retailer, user name, password and URL from the form, writes the result files,
        /// and adds any returned transaction record to webTran.txt. Then it refreshes the web and
        /// local trees and the receipts.
        /// </summary>
        private void btnIntefaceWS_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                string sXml = "";
                lstOutput.Items.Clear();
                int iStatus;
                EmvInterface.clsRequestTreatment iEmvInterface = new clsRequestTreatment();

                clsInput iInput = new clsInput();
                clsGlobal iGlobal = new clsGlobal();

                // The request is built exactly as in btnOk_Click, including the addendum and the
                // pass-through text, so the two sending paths receive the same request.
                BuildXmlStr(ref sXml);
                if (addendumXml != null && !addendumXml.Trim().Equals(""))
                    sXml = sXml + addendumXml;
                if (chkPassXmlStr.IsChecked.Equals(true))
                    iInput.xmlStr = sFrmTextMsg;
                else
                    iInput.xmlStr = "<Request>" + sXml + "</Request>";
                // This working folder is resolved again from configuration here, falling back to
                // the current directory, instead of using the field.
                DAL.clsGenralDetails iGenralDetails = new DAL.clsGenralDetails();
                string sWorkingDirectory = "";
                sWorkingDirectory = iGenralDetails.getConfigurationEntry("WorkingDirectory");
                if (sWorkingDirectory.Equals(""))
                    sWorkingDirectory = System.IO.Directory.GetCurrentDirectory();

                iEmvInterface.serialCommPort = this.cmbSerialCommPort.Text;
                iEmvInterface.pinpadDriverType = getPinpadType(this.cmbPinpadType.Text);

                iEmvInterface.path.workingDirectory = sWorkingDirectory;
                iEmvInterface.url = this.txtUrlWS.Text.Trim();

                // The status is returned but not checked. The next steps rely on what AshGenWeb
                // wrote into iGlobal.
                iStatus = iEmvInterface.AshGenWeb(this.txtRetailer.Text.Trim(), this.txtUserName.Text.Trim(), this.txtPassword.Text.Trim(), iInput, ref iGlobal);
                iEmvInterface.BuildFileFromObj(iGlobal, iInput);
                // A non-blank transaction record is appended through clsTran to a file named
                // webTran.txt. btnTransWS_Click later reads a file of that name from the working
                // folder and sends its lines as one batch.
                if (!iGlobal.outputObj.tranRecord.valueTag.Trim().Equals(""))
                {
                    EmvTran.clsTran tran = new clsTran(iEmvInterface.path.tran);
                    tran.retailerNum = this.txtRetailer.Text.Trim();
                    tran.fileName = "webTran.txt";
                    tran.strRecord = iGlobal.outputObj.tranRecord.valueTag;
                    tran.addRecord();
                }
                // The web log view is refreshed from the web daily file, and the local views from
                // the local daily files.
                this.XmlIntOtTab.IsSelected = true;
                showAllWebTreeView(xmlWebLogFileName);
                showAllTreeView(xmlLogFileName, xmlAnswerFileName);
                iEmvInterface.buildReceiptFromObj(iGlobal);
                string clientReceipt = "";
                string sellerReceipt = "";
                iEmvInterface.BuildReceiptFromObj(iGlobal.receiptObj, true, ref clientReceipt, ref sellerReceipt);
                showReceipt();

            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message);
            }

        }
        private void EmvInerface_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {

        }

        /// <summary>
        /// Closes the transaction file through the writer kept in stW by btnOpenTran_Click. Success
        /// or failure is reported from CloseTranFile's result.
        /// </summary>
        private void btnCloseTran_Click(object sender, RoutedEventArgs e)
        {

            EmvInterface.clsRequestTreatment iEmvInterface = new clsRequestTreatment();


            if (iEmvInterface.CloseTranFile(stW))
                System.Windows.MessageBox.Show("פעולת סגירת קובץ תנועות הסתיימה בהצלחה", "סגירת קובץ תנועות", System.Windows.MessageBoxButton.OK);
            else
                System.Windows.MessageBox.Show("פעולת סגירת קובץ תנועות נכשלה ", "סגירת קובץ תנועות", System.Windows.MessageBoxButton.OK);
        }

        /// <summary>
        /// Opens a transaction file and keeps the returned writer in stW for btnCloseTran_Click. A
        /// null writer is reported as a failure.
        /// </summary>
        private void btnOpenTran_Click(object sender, RoutedEventArgs e)
        {

            EmvInterface.clsRequestTreatment iEmvInterface = new clsRequestTreatment();

            stW = iEmvInterface.OpenTranFile(1);
            if (stW != null)
                System.Windows.MessageBox.Show("פעולת פתיחת קובץ תנועות הסתיימה בהצלחה", "פתיחת קובץ תנועות", System.Windows.MessageBoxButton.OK);
            else
                System.Windows.MessageBox.Show("פעולת פתיחת קובץ תנועות נכשלה ", "פתיחת קובץ תנועות", System.Windows.MessageBoxButton.OK);

        }



        private void lstOutput_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {

        }

        /// <summary>
        /// Calls the web service's ChangePassword with the retailer, the current user name and
        /// password, and the new password. Status 0 means success, and any other status is shown as
        /// its number.
        /// </summary>
        private void btnChangePasswordWS_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                EmvSimul_WPF.EMVWeb.EmvRequest wsRequest = new EmvSimul_WPF.EMVWeb.EmvRequest();
                wsRequest.Url = this.txtUrlWS.Text.Trim();
                int iStatus = wsRequest.ChangePassword(this.txtRetailer.Text.Trim(), this.txtUserName.Text.Trim(), this.txtPassword.Text.Trim(), this.txtNewPassword.Text.Trim());
                if (iStatus == 0)
                    System.Windows.MessageBox.Show("סיסמא הוחלפה בהצלחה");
                else
                    System.Windows.MessageBox.Show(iStatus.ToString() + " תקלה בהחלפת הסיסמא. קוד שגיאה הינו ");
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Sends the saved web transaction records as one batch. Every non-blank line of
        /// webTran.txt is joined with semicolons and passed to TransEMV. On success the result is
        /// shown and the file is renamed so the next batch starts a new file.
        /// </summary>
        private void btnTransWS_Click(object sender, RoutedEventArgs e)
        {

            string sRetailer = this.txtRetailer.Text.Trim();
            string sUser = this.txtUserName.Text.Trim();
            string sPassword = this.txtPassword.Text.Trim();
            string sInput = "";
            string sResult = "";
            int iStatus;
            long lTranNumber, lDumee;
            string sMti = "";
            string sReserv = "";
            string sLastRes = "";
            try
            {
                string sLine = "";
                EmvTran.clsISO iso = new EmvTran.clsISO();

                DAL.clsGenralDetails iGenralDetails = new DAL.clsGenralDetails();
                string sWorkingDirectory = "";
                sWorkingDirectory = iGenralDetails.getConfigurationEntry("WorkingDirectory");
                if (sWorkingDirectory.Equals(""))
                    sWorkingDirectory = System.IO.Directory.GetCurrentDirectory();

                // Opening with FileMode.Open throws when webTran.txt does not exist. The catch
                // below shows that message.
                FileInfo f = new FileInfo(Path.Combine(sWorkingDirectory, "webTran.txt"));
                FileStream fs = f.Open(FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                StreamReader s = new StreamReader(fs, Encoding.ASCII);
                // Blank lines are skipped and the rest are joined with ";", so the lines "A", "",
                // "B" become "A;B".
                while ((sLine = s.ReadLine()) != null)
                {
                    if(sLine.Trim().Equals(""))
                    {
                    }
                    else
                    {
                        if (!sInput.Trim().Equals(""))
                            sInput += ";";
                        sInput += sLine;
                    }
                }
                s.Close();
                if (sInput.Trim().Equals(""))
                {
                    System.Windows.MessageBox.Show("אין קובץ לשידור");
                    return;
                }

                EmvSimul_WPF.EMVWeb.EmvRequest wsRequest = new EmvSimul_WPF.EMVWeb.EmvRequest();
                wsRequest.Url = this.txtUrlWS.Text.Trim();
                // The timeout is in milliseconds, so 600000 gives the batch call ten minutes.
                wsRequest.Timeout = 600000;
                iStatus = wsRequest.TransEMV(sRetailer, sUser, sPassword, sInput, out sLastRes, out sResult, out lTranNumber, out lDumee, out sMti, out sReserv);

                // Both status 0 and status 262 count as success here, so the result is shown and
                // the file is renamed. Any other status is shown as a number and the file stays in
                // place for another try.
                if (iStatus == 0 || iStatus == 262)
                {
                    frmText iFrmText = new frmText();
                    iFrmText.bShowButton = false;
                    iFrmText.sMsg = sResult.Replace("\n", "\r\n");
                    iFrmText.Font = new System.Drawing.Font("Courier New", 8);
                    iFrmText.ShowDialog();
                    bool fileExists = false;
                    int i = 0;
                    string sNewFileName = "";
                    // Tries time-stamped names until one is free and then moves the sent file to
                    // it. The stamp is taken again on every pass, and a retry counter is added
                    // after ".txt", for example webTran...txt1.
                    do
                    {
                        sNewFileName = "webTran" + System.DateTime.Now.ToString("yyMMddHHmmssffff") + ".txt";
                        sNewFileName += (i > 0 ? i.ToString() : "");
                        fileExists = System.IO.File.Exists(Path.Combine(sWorkingDirectory, sNewFileName));
                        if (!fileExists)
                            System.IO.File.Move(Path.Combine(sWorkingDirectory, "webTran.txt"), Path.Combine(sWorkingDirectory, sNewFileName));
                        else
                            i++;
                    }
                    while (fileExists);
                }
                else
                    System.Windows.MessageBox.Show(iStatus.ToString());

            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Asks the web service for a parameter update by calling TransEMV with a null input
        /// string. Only status 0 counts as success and shows the result text in the frmText viewer.
        /// </summary>
        private void btnUpdateParamWS_Click(object sender, RoutedEventArgs e)
        {

            string sRetailer = this.txtRetailer.Text.Trim();
            string sUser = this.txtUserName.Text.Trim();
            string sPassword = this.txtPassword.Text.Trim();
            string sInput = null;
            string sResult = "";
            int iStatus;
            long lTranNumber, lDumee;
            string sMti = "";
            string sReserv = "";
            string sLastRes = "";
            try
            {
                EmvSimul_WPF.EMVWeb.EmvRequest wsRequest = new EmvSimul_WPF.EMVWeb.EmvRequest();
                wsRequest.Url = this.txtUrlWS.Text.Trim();
                wsRequest.Timeout = 600000;
                iStatus = wsRequest.TransEMV(sRetailer, sUser, sPassword, sInput, out sLastRes, out sResult, out lTranNumber, out lDumee, out sMti, out sReserv);

                if (iStatus == 0)
                {
                    frmText iFrmText = new frmText();
                    iFrmText.sMsg = sResult.Replace("\n", "\r\n");
                    iFrmText.Font = new System.Drawing.Font("Courier New", 8);
                    iFrmText.ShowDialog();

                }
                else
                    System.Windows.MessageBox.Show(iStatus.ToString());

            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// After confirmation, downloads device setup data from the web service and writes it to
        /// Config.xml, BinTable.xml and CAKey.xml in the working folder. Then it initializes the
        /// pinpad from those files. A non-zero status shows the status and the version text
        /// instead.
        /// </summary>
        private void btnInitPinpadWS_Click(object sender, RoutedEventArgs e)
        {
            string sRetailer = this.txtRetailer.Text.Trim();
            string sUser = this.txtUserName.Text.Trim();
            string sPassword = this.txtPassword.Text.Trim();
            string sVersion = "";
            string sConfigContent = "";
            string sBinTableContent = "";
            string sCAKeyContent = "";
            int iStatus;
            try
            {
                MessageBoxResult mr = MessageBoxResult.No;
                mr = MessageBox.Show("פעולה זו עלולה להארך זמן לא מבוטל \r\n האם ברצונך להמשיך ", "איתחול מכשיר",
                                        MessageBoxButton.YesNo, MessageBoxImage.Question, MessageBoxResult.No, MessageBoxOptions.RightAlign);
                if (!mr.Equals(MessageBoxResult.Yes))
                    return;

                EmvSimul_WPF.EMVWeb.EmvRequest wsRequest = new EmvSimul_WPF.EMVWeb.EmvRequest();
                wsRequest.Url = this.txtUrlWS.Text.Trim();
                wsRequest.Timeout = 600000;
                iStatus = wsRequest.DeviceInit(sRetailer, sUser, sPassword, ref sConfigContent, ref sBinTableContent, ref sCAKeyContent, ref sVersion);

                if (iStatus == 0)
                {
                    string sFilePath = "";
                    byte[] data;
                    // Each file is deleted and created again, so its content is exactly the
                    // returned text encoded as UTF-8. The using blocks close each stream before
                    // the next file.
                    sFilePath = Path.Combine(this.sWorkingDirectory, "Config.xml");
                    if (System.IO.File.Exists(sFilePath))
                        System.IO.File.Delete(sFilePath);
                    using (System.IO.FileStream FS = System.IO.File.Create(sFilePath))
                    {
                        data = new System.Text.UTF8Encoding(true).GetBytes(sConfigContent);
                        FS.Write(data, 0, data.Length);
                    }
                    sFilePath = Path.Combine(this.sWorkingDirectory, "BinTable.xml");
                    if (System.IO.File.Exists(sFilePath))
                        System.IO.File.Delete(sFilePath);
                    using (System.IO.FileStream FS = System.IO.File.Create(sFilePath))
                    {
                        data = new System.Text.UTF8Encoding(true).GetBytes(sBinTableContent);
                        FS.Write(data, 0, data.Length);
                    }
                    sFilePath = Path.Combine(this.sWorkingDirectory, "CAKey.xml");
                    if (System.IO.File.Exists(sFilePath))
                        System.IO.File.Delete(sFilePath);
                    using (System.IO.FileStream FS = System.IO.File.Create(sFilePath))
                    {
                        data = new System.Text.UTF8Encoding(true).GetBytes(sCAKeyContent);
                        FS.Write(data, 0, data.Length);
                    }
                    // Initialization runs only after all three files are written, using the same
                    // working folder the files were written to.
                    EmvInterface.clsRequestTreatment iEmvInterface = new clsRequestTreatment();
                    iEmvInterface.serialCommPort = this.cmbSerialCommPort.Text;
                    iEmvInterface.pinpadDriverType = getPinpadType(this.cmbPinpadType.Text);

                    if (iEmvInterface.PinPadDeviceInitialize(sWorkingDirectory,""))
                        System.Windows.MessageBox.Show("פעולת איתחול מכשיר הסתיימה בהצלחה", "איתחול מכשיר", System.Windows.MessageBoxButton.OK);
                    else
                        System.Windows.MessageBox.Show("פעולת איתחול מכשיר נכשלה", "איתחול מכשיר", System.Windows.MessageBoxButton.OK);
                }
                else
                    System.Windows.MessageBox.Show(iStatus.ToString() + "\r\n" + sVersion);
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message);
            }
        }

        private void ScrollViewer_ScrollChanged(object sender, System.Windows.Controls.ScrollChangedEventArgs e)
        {

        }

        /// <summary>
        /// Lets the user pick a software file and, after confirmation, sends it to the pinpad with
        /// PinPadDownload. A cancelled dialog returns false, which shows a message and stops.
        /// </summary>
        private void btnDownloadPinPad_Click(object sender, RoutedEventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.DefaultExt = "*.*";
            dlg.InitialDirectory = sWorkingDirectory;
            Nullable<bool> result = dlg.ShowDialog();
            if (result == false)
            {
                System.Windows.MessageBox.Show("חובה לבחור קובץ לצורך ביצוע פעולת עידכון מכשיר", "עידכון גרסת תוכנה", System.Windows.MessageBoxButton.OK);
                return;
            }

            MessageBoxResult mr = MessageBoxResult.No;
            mr = MessageBox.Show("פעולה זו עלולה להארך זמן לא מבוטל \r\n האם ברצונך להמשיך ", "עידכון מכשיר",
                                    MessageBoxButton.YesNo, MessageBoxImage.Question, MessageBoxResult.No, MessageBoxOptions.RightAlign);
            if (!mr.Equals(MessageBoxResult.Yes))
                return;

            EmvInterface.clsRequestTreatment iEmvInterface = new clsRequestTreatment();
            iEmvInterface.serialCommPort = this.cmbSerialCommPort.Text;
            iEmvInterface.pinpadDriverType = getPinpadType(this.cmbPinpadType.Text);

            // A true result only reports that the update has started on the device. On failure the
            // message points to the pinpad log file.
            if (iEmvInterface.PinPadDownload(dlg.FileName, ""))
                System.Windows.MessageBox.Show("כעת מתבצעת פעולת עדכון גרסת תוכנה במכשיר", "עידכון גרסת תוכנה", System.Windows.MessageBoxButton.OK);
            else
                System.Windows.MessageBox.Show("pinpad.txt פעולת עדכון מכשיר נכשלה יש לבדוק בקובץ", "עידכון גרסת תוכנה", System.Windows.MessageBoxButton.OK);

        }

        /// <summary>
        /// Reads a card swipe from the pinpad with a new pinpad object and puts the returned PAN,
        /// trimmed, into the input PAN box.
        /// </summary>
        private void btnGetSwipe_Click(object sender, RoutedEventArgs e)
        {
            clsRequestTreatment iEmvInterface = new clsRequestTreatment();
            EmvPinpad.clsPinPad iPinpadInterface = new EmvPinpad.clsPinPad();
            string sPan = "";
            iEmvInterface = new clsRequestTreatment();
            iEmvInterface.serialCommPort = this.cmbSerialCommPort.Text;
            iEmvInterface.pinpadDriverType = getPinpadType(this.cmbPinpadType.Text);

            iEmvInterface.PinPadGetSwipe(sWorkingDirectory, "", ref sPan, iPinpadInterface);

            this.txtClientInputPan.Text = sPan.Trim();
        }

        private void twIntOtXml_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {

        }

        /// <summary>
        /// Reads the pinpad's serial number and software version into the form. The first ref
        /// argument receives the serial number.
        /// </summary>
        private void btnGetDetails_Click(object sender, RoutedEventArgs e)
        {

            EmvInterface.clsRequestTreatment iEmvInterface = new clsRequestTreatment();
            iEmvInterface.serialCommPort = this.cmbSerialCommPort.Text;
            iEmvInterface.pinpadDriverType = getPinpadType(this.cmbPinpadType.Text);
            string sPan = "";
            string sVersion = "";
            iEmvInterface.PinPadGetDetails(sWorkingDirectory, "", ref sPan, ref sVersion);
            this.txtSerialNumber.Text = sPan;
            this.txtSoftwareVersion.Text = sVersion;
        }

        /// <summary>
        /// Collects the examine fields from the form as name and value pairs and inserts them as
        /// one row into the EmvExamine table through SqlClass. OutputXml and DateTime are sent as
        /// empty strings.
        /// </summary>
        private void btnAddRecord_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                SqlClass sql = new SqlClass(null);

                ArrayList fieldsList = new ArrayList();
                clsTableField tableField = new clsTableField();

                tableField.sName = "ExamineNumber ";
                tableField.sValue = this.txtExamineNumber.Text;
                fieldsList.Add(tableField);

                tableField = new clsTableField();
                tableField.sName = "ExamineDes";
                tableField.sValue = this.txtExamineDes.Text;
                fieldsList.Add(tableField);

                tableField = new clsTableField();
                tableField.sName = "ExamineTitle";
                tableField.sValue = this.txtExamineTitle.Text;
                fieldsList.Add(tableField);

                tableField = new clsTableField();
                tableField.sName = "ExamineStatusExpected";
                tableField.sValue = this.txtExamineStatusExpected.Text;
                fieldsList.Add(tableField);

                tableField = new clsTableField();
                tableField.sName = "ExamineAddDetails";
                tableField.sValue = this.txtExamineAddDetails.Text;
                fieldsList.Add(tableField);

                tableField = new clsTableField();
                tableField.sName = "ExamineEqualsParameters";
                tableField.sValue = this.txtExamineEqualsParameters.Text;
                fieldsList.Add(tableField);

                tableField = new clsTableField();
                tableField.sName = "InputXml";
                tableField.sValue = this.txtInputXml.Text;
                fieldsList.Add(tableField);

                tableField = new clsTableField();
                tableField.sName = "OutputXml";
                tableField.sValue = "";
                fieldsList.Add(tableField);

                tableField = new clsTableField();
                tableField.sName = "DateTime";
                tableField.sValue = "";
                fieldsList.Add(tableField);

                tableField = new clsTableField();
                tableField.sName = "Retailer";
                tableField.sValue = this.txtRetailer.Text;
                fieldsList.Add(tableField);

                tableField = new clsTableField();
                tableField.sName = "ExamineStatus";
                tableField.sValue = this.txtExamineStatus.Text;
                fieldsList.Add(tableField);


                // Column order in the list follows the order fields were added. An error is caught
                // and only its message is stored locally.
                sql.InsertRow("EmvExamine", fieldsList);
            }
            catch (Exception ex)
            {
                string sErrorMessage = ex.Message;
            }
        }

        /// <summary>
        /// Starts a pinpad transaction on a worker thread. The request XML and the driver settings
        /// are read from the form here, because WPF controls can be used only on the thread that
        /// created them. startPP then uses only the fields set here.
        /// </summary>
        private void btnStartPinpad_Click(object sender, RoutedEventArgs e)
        {
            iEmvInterfacePP = new clsRequestTreatment();
            iEmvInterfacePP.serialCommPort = this.cmbSerialCommPort.Text;
            iEmvInterfacePP.pinpadDriverType = getPinpadType(this.cmbPinpadType.Text);

            // The request is built like the other send paths, with the addendum and the Request
            // wrapper, but the chkPassXmlStr text is not used. lstOutput is not cleared first, so
            // its entries build up across starts.
            sXmlPP = "";
            BuildXmlStr(ref sXmlPP);

            if (addendumXml != null && !addendumXml.Trim().Equals(""))
                sXmlPP = sXmlPP + addendumXml;
            sXmlPP = "<Request>" + sXmlPP + "</Request>";
            // A new thread is created on each click and replaces the reference in threadStart.
            // Threads are foreground by default, so the process keeps running until startPP
            // returns.
            threadStart = new Thread(startPP);
            threadStart.Name = "start pinpad";
            threadStart.Start();
        }
       

        /// <summary>
        /// Initializes the shared pinpad object and reads a swipe through the shared handler
        /// instance. The PAN is read into a local only.
        /// </summary>
        public void swipePP()
        {
            string sPan = "";
            iEmvInterfacePP.PinPadInit(ref testPP);
            iEmvInterfacePP.PinPadGetSwipe(sWorkingDirectory, "", ref sPan, testPP);
        }
        /// <summary>
        /// Worker-thread body for btnStartPinpad_Click. It sets a fixed working folder on the
        /// shared handler, initializes the shared pinpad object and passes the prebuilt request to
        /// PinPadStart. It must not touch window controls, because it runs off the UI thread.
        /// </summary>
        public void startPP()
        {
            EmvInterface.clsInput iInput = new clsInput();
            iEmvInterfacePP.path.workingDirectory = @"c:\ashrait\emv-pret";
            iInput.xmlStr = sXmlPP;
            // PinPadInit may replace testPP through ref, and PinPadStart receives the same object,
            // which btnClosePinpad_Click later cancels.
            iEmvInterfacePP.PinPadInit(ref testPP);
            iEmvInterfacePP.PinPadStart(ref iInput, ref testPP);




        }
        /// <summary>
        /// Cancels the pinpad transaction started by btnStartPinpad_Click, using the same handler's
        /// working folder, port and the shared pinpad object. Before any start the handler is null
        /// and nothing happens.
        /// </summary>
        private void btnClosePinpad_Click(object sender, RoutedEventArgs e)
        {
            if (iEmvInterfacePP == null)
                return;
            iEmvInterfacePP.PinPadCancel(iEmvInterfacePP.path.workingDirectory, iEmvInterfacePP.serialCommPort, testPP);
        }




    }
}
