namespace TELNOVO.PaymentTransactionEngine
{
    /// <summary>
    /// The next step a PTxEngine step asks its caller to run.
    /// </summary>
    public enum PTxEngineStateCode
    {
        Idle = 0,
        PromptForCardEntry,
        CardEntered,
        ProcessEmv,
        HostAuthRequired,
        FinishEmv,
        MerchantStandIn,
        FinishTxn,
        HostSendChipReversal,
        HostSendAdjustment,
        Finished,
        // EmvPinpad's names for the states its loops wait for
        Success = PromptForCardEntry,
        ApplicationSelectionNeeded = CardEntered,
        CardDataReceived = ProcessEmv, Inputing = ProcessEmv,
        InputCompleted = HostAuthRequired, FallbackRequested = HostAuthRequired, TransactionResultAvailable = HostAuthRequired,
        HostCalling = MerchantStandIn,
        HostCallCompleted = FinishTxn, TransactionComplete = FinishTxn,
        Canceled = Finished, InputCanceled = Finished, ReceiptPrinting = Finished, ReceiptPrintCompleted = Finished,
        EngineAppDef = Idle
    }
}
