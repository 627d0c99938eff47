/*
 * Declares what the engine calls on a PIN pad: open and close, setup, text prompts, card entry by
 * swipe, chip or keys, PIN and signature capture, and EMV chip steps. Results come back either as
 * a bool or as a PINPadBase.PINPadEvent, whose aliases cover success, failure, cancel and timeout.
 */
using System;

namespace TELNOVO.PaymentTransactionEngine.PINPadDrivers
{
    /// <summary>
    /// What the engine asks of a PIN pad driver. PINPadObject creates the driver for the
    /// configured type.
    /// </summary>
    public interface IPINPad : IDisposable
    {
        event EventHandler<EventLogArgs> PINPadEventLog;
        event EventHandler<TraceEventArgs> PINPadTraceEvent;

        bool IsOpen { get; }
        bool IsCardInserted { get; }
        /// <summary>
        /// PINPadBase returns true here for every driver.
        /// </summary>
        bool IsPinOperationsSupported { get; }
        bool IsSignatureCaptureSupported { get; }

        void Open();
        void Close();
        void Cancel();
        bool Initialize();
        string GetSerialNumber();
        bool Download(string fileName, bool restartDevice);
        void DisplayWelcomeScreen();
        PINPadBase.PINPadEvent DisplayText(string text, bool waitForKey);
        /// <summary>
        /// In PINPadBase this overload looks up the text in the transaction's language and passes
        /// it to the string form.
        /// </summary>
        PINPadBase.PINPadEvent DisplayText(Message.PINPadMessageID messageId, bool waitForKey);

        bool GetSwipe();
        bool GetSwipeOrInsert();
        bool GetManualEntry();
        PINPadBase.PINPadEvent SelectCreditOrDebit();
        PINPadBase.PINPadEvent DoMsrDebit(bool retryAttempt);
        PINPadBase.PINPadEvent GetOnlinePin(PINPadBase.PinEntryPrompt promptType);
        PINPadBase.PINPadEvent GetSignatureCapture(string[] textLines);

        bool EmvStart();
        bool EmvExecute();
        bool EmvFinish();
        bool EmvCancel();
        bool EmvRemoveCard(string text);
        bool EmvVerifyOfflinePin();
    }
}
