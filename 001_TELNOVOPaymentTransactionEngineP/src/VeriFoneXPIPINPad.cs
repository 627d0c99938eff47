/*
 * Drives a PIN pad through card entry, credit/debit choice, PIN entry, EMV chip processing,
 * signature capture and on-screen messages by building short ASCII command frames and reading
 * their response codes. Each public method requires `_open`, reads settings from `_configObj` and
 * `_driverProperties`, and records outcomes in the shared `_tagsObj` that later steps and callers
 * read. The Xpi* helpers send one command each; the ones that wait for a reply branch on
 * `_xpiResponseCode`, which the receive path sets. Card presence is tracked in `_cardInserted` and
 * the cashback prompt state in `_cashbackPromptPerformed`, both shared across calls.
 */
using System;
using System.Data;
using System.Text;
using System.Globalization;
using System.Security.Cryptography;
using System.Threading;

using TELNOVO.PaymentTransactionEngine;
using TELNOVO.PaymentTransactionEngine.PINPadDrivers;

namespace TELNOVO.PaymentTransactionEngine.PINPadDrivers.VeriFoneXPI
{
	public partial class VeriFoneXPIPINPad : PINPadBase, IPINPad
	{
		#region Generic IPINPad Interface Implementation
		
		/// <summary>
		/// Prompts for a card and loops until a read succeeds or retrying stops, then tidies track
		/// data, collects a contactless online PIN if one is needed, parses track 2 and fetches
		/// encrypted data for the configured E2EE mode. Returns false on any failed step.
		/// </summary>
		public bool GetSwipeOrInsert()
		{
			if(!_open)
				throw new PTxCoreException(Message.GetOperatorText(Message.OperatorMessageID.NotOpen));

			// Only the prompt text differs between these branches: the tap option is offered only
			// when contactless is enabled.
			if (_configObj.Contactless.EnableContactless == true)
			{
				if (XpiD30PromptMessageChanges(GetTransactionString(), 
						GetPINPadText(Message.PINPadMessageID.TapOrInsertOrSwipeCard, _cardHolderLanguage), 
						GetPINPadText(Message.PINPadMessageID.ContactlessTransactionNotAllowed, _cardHolderLanguage)) == false)	
					return false;
			}
			else
			{
				if (XpiD30PromptMessageChanges(GetTransactionString(),
						 GetPINPadText(Message.PINPadMessageID.InsertOrSwipeCard, _cardHolderLanguage),
						GetPINPadText(Message.PINPadMessageID.ContactlessTransactionNotAllowed, _cardHolderLanguage)) == false)	
					return false;
			}


			// Starts true and is changed only in the failure branch, so a `continue` in the
			// success branch re-enters the loop and prompts again.
			bool keepRetrying = true;
			bool result;
			do
			{
				// Reset on every attempt so that EmvExecute can tell whether a cashback prompt was
				// shown during this card read.
				_cashbackPromptPerformed = false;

				result = XpiC30EnableCardInsert();
				
				if(result == true)
				{
					if (_driverProperties.EnableFormAgent == true)
					{
						// With forms enabled, a tapped card whose AID starts with the checked
						// prefix, that needs full EMV data and returned CID "00", is refused: the
						// pad shows a message asking to insert or tap, waits 2 seconds and prompts
						// again.
						if (_tagsObj.GetIntValue(TagsObject.Element.ActiveInterface) == (int)PTxCore.ActiveInterface.Tap)
						{
							if ( _tagsObj.GetStringValue(TagsObject.Element.AID).Substring(0,10) == "A000000004" )
							{
								if (PTxCore.IsFullEmvDataTransaction((PTxCore.TxnType)_tagsObj.GetIntValue(TagsObject.Element.EmvTransactionType),
									     _tagsObj.GetStringValue(TagsObject.Element.AID)) == true)
								{
									if (_tagsObj.GetStringValue(TagsObject.Element.CID) == "00")
									{
										DisplayText(Message.PINPadMessageID.UICSNeedsInsertOrTap, false);
										Sleep(2000);
										continue;
									}
								}
							}
						}
					}

					// Response code 31 after a read reported as successful also causes the prompt
					// to be shown again.
					if (_xpiResponseCode == 31)
						continue;

					break;
				}
				else
				{
                    // A failed read with a card still in the slot asks for its removal first, with
                    // empty text.
                    if (_cardInserted == true)
                        EmvRemoveCard("");

					// Only a timeout is retried, and only when the supported card tech includes
					// ICC; any other failure, or a timeout on a non-ICC setup, ends the loop with
					// result false.
					if (_tagsObj.GetIntValue(TagsObject.Element.PTxResult) != (int)PTxCore.Result.Timeout)
						keepRetrying = false;

					else if ((_tagsObj.GetIntValue(TagsObject.Element.CardTechSupported) == (int)PTxCore.CardTechSupported.ICC) ||
						(_tagsObj.GetIntValue(TagsObject.Element.CardTechSupported) == (int)PTxCore.CardTechSupported.ICCAndSwipe))
						keepRetrying = true;
					else
						keepRetrying = false;

				}
			}while(keepRetrying == true);

			if(result == true)
			{

                // For swipe and fallback reads, a track whose '?' is missing or not the final
                // character loses its last character. Example: "1234=56?X" has '?' at index 7,
                // less than 8, so it becomes "1234=56?". Only one character is removed per call.
                if ((_tagsObj.GetIntValue(TagsObject.Element.ActiveInterface) == (int)PTxCore.ActiveInterface.Swipe) ||
                    (_tagsObj.GetIntValue(TagsObject.Element.ActiveInterface) == (int)PTxCore.ActiveInterface.Fallback))
                {
                    string track = _tagsObj.GetStringValue(TagsObject.Element.Track2);
					if (track.IndexOf('?') < (track.Length -1))
					{
                        track = track.Substring(0, track.Length - 1);
						_tagsObj.SetStringValue(TagsObject.Element.Track2, track);
					}
                    track = _tagsObj.GetStringValue(TagsObject.Element.EncTrack2);
					if (track.IndexOf('?') < (track.Length -1)) 
					{
                        track = track.Substring(0, track.Length - 1);
						_tagsObj.SetStringValue(TagsObject.Element.EncTrack2, track);
					}
                }
                
				// If a contactless transaction requires an online PIN, collect it
				if (_tagsObj.GetIntValue(TagsObject.Element.ActiveInterface) == (int)PTxCore.ActiveInterface.Tap)
				{
					if (PTxCore.IsContactlessOnlinePinRequired(_tagsObj) == true)
					{
						if (GetOnlinePin(PinEntryPrompt.EnterPin) != PINPadEvent.CommandSuccessful)
							return false;
					}
				}

				ParseTrack2();

				// The encrypted card data is fetched only after the card read and PIN step;
				// VfiSred uses E02 and ShimEncryption uses E06, and any other mode fetches nothing
				// here.
				if (_configObj.Terminal.E2EEMode  == PTxCore.E2EEMode.VfiSred)
				{
					if(XpiE02RetrieveEParmsData() == false)
						return false;
				} 
				else if (_configObj.Terminal.E2EEMode == PTxCore.E2EEMode.ShimEncryption)
				{
					if(XpiE06GetEncryptedData() == false)
						return false;
				}
			}

			return result;
		}
        
		/// <summary>
		/// Shows a two-item menu until the cardholder picks Credit or Debit or the command ends;
		/// picking stores PromptType and returns CommandSuccessful.
		/// </summary>
		public PINPadEvent SelectCreditOrDebit()
		{
			if(!_open)
				throw new PTxCoreException(Message.GetOperatorText(Message.OperatorMessageID.NotOpen));

			while(true)
			{
				string line1 = "";
				string line2 = "";
				string[] menuLines = GetPINPadText(Message.PINPadMessageID.SelectCreditDebit, _cardHolderLanguage).Split(' ');
				if(menuLines.Length == 2)
				{
					line1 = menuLines[0];
					line2 = menuLines[1];
				} 
				else if(menuLines.Length == 3)
				{
					line1 = menuLines[0];
					line2 = menuLines[1] + " " + menuLines[2];
				}

				PINPadEvent result = XpiS13DisplayMenu(line1, line2, GetPINPadText(Message.PINPadMessageID.Credit, _cardHolderLanguage),
					GetPINPadText(Message.PINPadMessageID.Debit, _cardHolderLanguage), "", "");
				// Events not listed, such as the third or fourth menu item or a plain success,
				// leave the switch and redisplay the menu.
				switch(result)
				{
					case PINPadEvent.ItemAFBottom:
						_tagsObj.SetIntValue(TagsObject.Element.PromptType, (int)PTxCore.PromptType.Credit);
						return PINPadEvent.CommandSuccessful;
					case PINPadEvent.ItemGTop:
						_tagsObj.SetIntValue(TagsObject.Element.PromptType, (int)PTxCore.PromptType.Debit);
						return PINPadEvent.CommandSuccessful;
					case PINPadEvent.CommandFailure:
					case PINPadEvent.ExitTop:
					case PINPadEvent.CommandTimeout:
					case PINPadEvent.CommandCancelled:
						return result;
				}
			}
		}

		/// <summary>
		/// Runs a magnetic-stripe debit: optional cashback entry, then PIN capture by the key
		/// management mode. Any mode other than the two DUKPT modes throws.
		/// </summary>
		public PINPadEvent DoMsrDebit(bool retryAttempt)
		{
			if(!_open)
				throw new PTxCoreException(Message.GetOperatorText(Message.OperatorMessageID.NotOpen));

			// Cashback is asked for only on the first attempt, so a retry keeps the amount already
			// entered.
			if ((PTxCore.IsCashbackAllowed(_tagsObj, _configObj) == true) && (!retryAttempt))
			{
				PINPadEvent result  = XpiS21DataEntryRequest();
				if (result != PINPadEvent.CommandSuccessful)
					return result;
			}

			if(_configObj.Terminal.KeyManagement == PTxCore.KeyManagement.DukptConversion)
				return XpiS70InteracRequest();

			else if(_configObj.Terminal.KeyManagement == PTxCore.KeyManagement.DukptDirect)
			{
				// Under DukptDirect the amount is confirmed first, then the account type is
				// selected for merchandise returns, then the PIN is taken with Z62 and the display
				// cleared.
				PINPadEvent result = XpiS11DisplayMessageWaitForKey(GetTransactionString(), GetAmountConfirmationString());
				if(result != PINPadEvent.CommandSuccessful)
					return result;

                if (_tagsObj.GetIntValue(TagsObject.Element.HostTransactionType) == (int)PTxCore.TxnType.MerchandiseReturn)
                {
                    result = DoEmvDebitAccountSelect();
                    if (result != PINPadEvent.CommandSuccessful)
                        return result;
                }

				result = XpiZ62AcceptAndEncryptPinDisplayMessage(Message.PINPadMessageID.EnterPIN);
				ClearDisplay();
                return result;
			}
			else
				throw new PTxCoreException(Message.GetOperatorText(Message.OperatorMessageID.InvalidDriverConfiguration));
		}

		/// <summary>
		/// Only checks that the pad is open; EMV processing is done in EmvExecute.
		/// </summary>
		public bool EmvStart()
		{
			if(!_open)
				throw new PTxCoreException(Message.GetOperatorText(Message.OperatorMessageID.NotOpen));

			return true;
		}
        
		/// <summary>
		/// Runs the chip transaction. With QuickChip, C32 runs and C34 completes online at once
		/// when the contact card asks for online authorisation (ARQC). Without it, prompts come
		/// first, then C32, then PIN steps by transaction type.
		/// </summary>
		public bool EmvExecute()
		{
			if(!_open)
				throw new PTxCoreException(Message.GetOperatorText(Message.OperatorMessageID.NotOpen));

			if (_configObj.EMV.EnableQuickChip == true)
			{
				if (XpiC32EmvTxnRequest() == false)
					return false;

				if ((_tagsObj.GetIntValue(TagsObject.Element.CardTechUsed) == (int)PTxCore.CardTech.ICC) &&
					(PTxCore.GetCryptogramType(_tagsObj.GetStringValue(TagsObject.Element.CID)) == (int)PTxCore.CryptoType.ARQC))
				{
					if (XpiC34EmvTxnCompleteOnline() == false)
						return false;
				}
			}
			else	// If quickchip is disabled for contact ICC transactions only
			{
				PTxCore.TxnType txnType = (PTxCore.TxnType)_tagsObj.GetIntValue(TagsObject.Element.TransactionType);

				// Verification, PIN set, PIN change, reversal, refund void and manually entered
				// transactions skip the cashback, amount confirmation and account selection
				// prompts.
				if (!(
						(txnType == PTxCore.TxnType.Verification) ||
						(txnType == PTxCore.TxnType.PinSet) ||
						(txnType == PTxCore.TxnType.PinChange) ||
						(txnType == PTxCore.TxnType.Reversal) ||
						(txnType == PTxCore.TxnType.VoidRefund) ||
						(_tagsObj.GetBoolValue(TagsObject.Element.ManualEntry) == true)
					))
				{
				    // The application usage control tag is read only when some form of cashback is
				    // enabled, before the cashback check below is made.
				    if ((_configObj.Terminal.EnableDebitCashback == true) || 
					    (_configObj.Terminal.EnableCreditCashback == true))
					    XpiC20GetEmvTag(TagsObject.Element.ApplicationUsageControl);
                        
					// The cashback prompt is skipped if it already ran during the card read in
					// this attempt.
					if ((PTxCore.IsCashbackAllowed(_tagsObj, _configObj) == true) && (!_cashbackPromptPerformed))
					{
						if (XpiS21DataEntryRequest() != PINPadEvent.CommandSuccessful)
							return false;
					}

					if (XpiS11DisplayMessageWaitForKey(GetTransactionString(), GetAmountConfirmationString()) != PINPadEvent.CommandSuccessful)
						return false;

					if (_tagsObj.GetIntValue(TagsObject.Element.HostTransactionType) == (int)PTxCore.TxnType.MerchandiseReturn)
						if (DoEmvDebitAccountSelect() != PINPadEvent.CommandSuccessful)
							return false;
				}

				if (XpiC32EmvTxnRequest() == false)
					return false;

	            // PIN set asks for a new PIN twice, PIN change asks for the old PIN then the new
	            // one, and verification asks once; the first failed entry ends with false.
	            if (txnType == PTxCore.TxnType.PinSet)
	            {
	                if (GetOnlinePin(PinEntryPrompt.EnterNewPin) != PINPadEvent.CommandSuccessful)
	                    return false;
	                if (GetOnlinePin(PinEntryPrompt.ReEnterNewPin) != PINPadEvent.CommandSuccessful)
	                    return false;
	            }
				if (txnType == PTxCore.TxnType.PinChange)
				{
					if (GetOnlinePin(PinEntryPrompt.EnterOldPin) != PINPadEvent.CommandSuccessful)
						return false;
					if (GetOnlinePin(PinEntryPrompt.EnterNewPin) != PINPadEvent.CommandSuccessful)
						return false;
				}
				if (txnType == PTxCore.TxnType.Verification)
				{
					if (GetOnlinePin(PinEntryPrompt.EnterPin) != PINPadEvent.CommandSuccessful)
						return false;
				}
			}
			return true;
		}
		
		/// <summary>
		/// Completes a non-QuickChip chip transaction after the host reply. It throws when no card
		/// tech was used or when QuickChip is on, because QuickChip completes inside EmvExecute.
		/// </summary>
		public bool EmvFinish()
		{
			if(!_open)
				throw new PTxCoreException(Message.GetOperatorText(Message.OperatorMessageID.NotOpen));

			if (_tagsObj.GetIntValue(TagsObject.Element.CardTechUsed) == (int)PTxCore.CardTech.None)
				throw new PTxCoreException(Message.GetOperatorText(Message.OperatorMessageID.EmvCompletionNotRequired) + ": EmvFinish() Method");

			if (_configObj.EMV.EnableQuickChip == true)
				throw new PTxCoreException(Message.GetOperatorText(Message.OperatorMessageID.EmvCompletionNotRequiredQuickChip) + ": EmvFinish() Method");
			
			// Check for script results and authentication data and add them to the script file as needed
			string scriptResults = _tagsObj.GetStringValue(TagsObject.Element.LoadScriptResults);
			// Host script results and authentication data are written to the script file only when
			// present, and before C34, so completion can use them.
			if (scriptResults.Length > 0)
				XpiC25WriteToScriptFile(TagsObject.Element.LoadScriptResults, (int)PTxCore.HostRecord.ISF, 0, scriptResults);
			string authenticationData = _tagsObj.GetStringValue(TagsObject.Element.AuthenticationData);
			if (authenticationData.Length > 0)
				XpiC25WriteToScriptFile(TagsObject.Element.AuthenticationData, (int)PTxCore.HostRecord.ISF, 0, authenticationData);

			if (XpiC34EmvTxnCompleteOnline() == false)
				return false;
	
			return true;
		}

		/// <summary>
		/// Only checks that the pad is open and reports success; nothing is sent to the pad.
		/// </summary>
		public bool EmvCancel()
		{
			if(!_open)
				throw new PTxCoreException(Message.GetOperatorText(Message.OperatorMessageID.NotOpen));
			
			return true;
		}

		/// <summary>
		/// Keeps showing the removal prompt until `_cardInserted` turns false; returns false as
		/// soon as an I02 request fails.
		/// </summary>
		public bool EmvRemoveCard(string text)
		{
			if(!_open)
				throw new PTxCoreException(Message.GetOperatorText(Message.OperatorMessageID.NotOpen));

			// Text is reversed for the CardHolder language setting before being sent.
			if (_cardHolderLanguage == PTxCore.Language.CardHolder)
				text = ReverseText(text);

			while (_cardInserted)
			{
				if(XpiI02CardRemove(text) == false)
                {
                    return false;
                }

			}
            
			return true;
		}

		/// <summary>
		/// Sends an I05 presence request and returns `_cardInserted` as it stands afterwards.
		/// </summary>
		public bool CheckCardInserted()
		{
			if(!_open)
				throw new PTxCoreException(Message.GetOperatorText(Message.OperatorMessageID.NotOpen));

			XpiI05CardPresenceRequest();
            return _cardInserted;

		}

		/// <summary>
		/// Returns CommandFailure at once when the pad has no signature capture; otherwise shows
		/// the configured signature form with the given text lines.
		/// </summary>
		public PINPadEvent GetSignatureCapture(string[] textLines)
		{
			if(!_open)
				throw new PTxCoreException(Message.GetOperatorText(Message.OperatorMessageID.NotOpen));

			if(_signatureCaptureSupported == false)
				return PINPadEvent.CommandFailure;
			else
				return FormAgentDisplaySignatureForm(_driverProperties.SignatureForm, textLines);
		}

		/// <summary>
		/// Same as GetSignatureCapture but uses the dual signature form.
		/// </summary>
		public PINPadEvent GetDualSignatureCapture(string[] textLines)
		{
			if(!_open)
				throw new PTxCoreException(Message.GetOperatorText(Message.OperatorMessageID.NotOpen));

			if(_signatureCaptureSupported == false)
				return PINPadEvent.CommandFailure;
			else
				return FormAgentDisplaySignatureForm(_driverProperties.DualSignatureForm, textLines);
		}

		/// <summary>
		/// Maps the generic prompt to the pad's PIN command for the key management mode; any other
		/// mode throws.
		/// </summary>
		public PINPadEvent GetOnlinePin(PinEntryPrompt promptType)
		{
			if(!_open)
				throw new PTxCoreException(Message.GetOperatorText(Message.OperatorMessageID.NotOpen));

			if(_configObj.Terminal.KeyManagement == PTxCore.KeyManagement.DukptConversion)
			{
				// DukptConversion uses S67; both ReEnterPin and ReEnterNewPin map to the same S67
				// re-entry prompt.
				switch (promptType)
				{
					case PinEntryPrompt.EnterPin:
						return XpiS67PinReentry(S67Prompt.EnterPin);
					case PinEntryPrompt.ReEnterPin:
						return XpiS67PinReentry(S67Prompt.ReEnterPin);
					case PinEntryPrompt.EnterOldPin:
						return XpiS67PinReentry(S67Prompt.EnterCurrentPin);
					case PinEntryPrompt.EnterNewPin:
						return XpiS67PinReentry(S67Prompt.EnterAssignedPin);
					case PinEntryPrompt.ReEnterNewPin:
						return XpiS67PinReentry(S67Prompt.ReEnterPin);
					default:
						return PINPadEvent.CommandFailure;
				}
			}
			else if(_configObj.Terminal.KeyManagement == PTxCore.KeyManagement.DukptDirect)
			{
				PINPadEvent result = PINPadEvent.CommandFailure;
				// DukptDirect handles only EnterPin, ReEnterPin and EnterOldPin; any other prompt,
				// including EnterNewPin, returns CommandFailure without prompting or clearing the
				// display.
				switch (promptType)
				{
					case PinEntryPrompt.EnterPin:
						result = XpiZ62AcceptAndEncryptPinDisplayMessage(Message.PINPadMessageID.EnterPIN);
						break;
					case PinEntryPrompt.ReEnterPin:
						result = XpiZ62AcceptAndEncryptPinDisplayMessage(Message.PINPadMessageID.ReEnterPIN);
						break;
					case PinEntryPrompt.EnterOldPin:
						result = XpiZ62AcceptAndEncryptPinDisplayMessage(Message.PINPadMessageID.EnterOldPIN);
						break;
					default:
						return PINPadEvent.CommandFailure;
				}
				ClearDisplay();
				return result;
			}
			else
				throw new PTxCoreException(Message.GetOperatorText(Message.OperatorMessageID.InvalidDriverConfiguration));
		}

		/// <summary>
		/// Runs C32 for offline PIN verification and, if it succeeds, records an offline approval
		/// as the result code.
		/// </summary>
		public bool EmvVerifyOfflinePin()
		{
			if(!_open)
				throw new PTxCoreException(Message.GetOperatorText(Message.OperatorMessageID.NotOpen));

			if (XpiC32EmvTxnRequest() == false)
				return false;

			_tagsObj.SetIntValue(TagsObject.Element.TransactionResultCode, (int)PTxCore.Result.OfflineApproval);

			return true;
		}

		#endregion

		#region Generic XPI Functions

		/// <summary>
		/// Returns CommandFailure for null text. With forms enabled it shows the generic form with
		/// the text and a blank second line; otherwise it splits the text into two 16-character
		/// display lines.
		/// </summary>
		private PINPadEvent XpiDisplayText(string text, bool waitForKey)	// Used to implement FormAgent's displayText()
		{
			if(text == null)
				return PINPadEvent.CommandFailure;

			if(_driverProperties.EnableFormAgent == true)
			{
				return FormAgentDisplayForm(
					_driverProperties.GenericDisplayForm,
					new string[] { text, " "}, 
					waitForKey);
			}
			else
			{
				string line1 = "";
				string line2 = "";
				
				if(text.Length <= 16)
					line1 = text;
				if(text.Length > 16)
				{
					line1 = text.Substring(0, 16);
					line2 = text.Substring(16);
				}

				if(waitForKey == true)
					return XpiS11DisplayMessageWaitForKey(line1, line2);
				else
				{
					// Without a key wait, the message is sent with S14 and no reply is read, so
					// success is reported as PINPadEvent.None.
					if (XpiS14DisplayMessage(line1, line2) == false)
						return PINPadEvent.CommandFailure;
					return PINPadEvent.None;
				}
			}
		}

        /// <summary>
        /// Shows a Checking/Savings menu and stores AccountType from the chosen item. Any other
        /// outcome, including a plain success with no item chosen, sets PTxResult to Failure and
        /// returns CommandFailure.
        /// </summary>
        private PINPadBase.PINPadEvent DoEmvDebitAccountSelect()
        {
            switch (XpiS13DisplayMenu(GetPINPadText(Message.PINPadMessageID.SelectAccountType, _cardHolderLanguage), "",
                GetPINPadText(Message.PINPadMessageID.Checking, _cardHolderLanguage),
                GetPINPadText(Message.PINPadMessageID.Savings, _cardHolderLanguage), "", ""))
            {
                case PINPadBase.PINPadEvent.CommandSuccessful:
                    _tagsObj.SetIntValue(TagsObject.Element.PTxResult, (int)PTxCore.Result.Failure);
                    return PINPadBase.PINPadEvent.CommandFailure;
                case PINPadBase.PINPadEvent.ItemAFBottom:
                    _tagsObj.SetIntValue(TagsObject.Element.AccountType, (int)PTxCore.AccountType.Checking);
                    return PINPadBase.PINPadEvent.CommandSuccessful;
                case PINPadBase.PINPadEvent.ItemGTop:
                    _tagsObj.SetIntValue(TagsObject.Element.AccountType, (int)PTxCore.AccountType.Savings);
                    return PINPadBase.PINPadEvent.CommandSuccessful;
            }
            _tagsObj.SetIntValue(TagsObject.Element.PTxResult, (int)PTxCore.Result.Failure);
            return PINPadBase.PINPadEvent.CommandFailure;
        }


		#endregion

		#region XPI General Control Messages

		// First step in the XPI Download process is to initiate Download Request
		private bool XpiDownloadRequest(char downloadType, char appType)
		{
			// The frame is "*01", the download type, a fixed 0x32 byte and the application type,
			// six bytes in all.
			byte[] requestBuffer = new byte[50];
			int requestBufferLen = 0;

			TriggerEventLog(EventLogArgs.Level.Info, "VeriFoneXPI: Download Request");
			
			Array.Copy(Encoding.ASCII.GetBytes("*01"), 0, requestBuffer, requestBufferLen, 3);
			requestBufferLen += 3;

			requestBuffer[requestBufferLen++] = (byte)downloadType;

			requestBuffer[requestBufferLen++] = 0x32;

			//applicationType
			requestBuffer[requestBufferLen++] = (byte)appType;

			if(XpiSendMessage(requestBuffer, requestBufferLen, "S00 Command") == false)
				return false;

			return true;
		}

		/// <summary>
		/// Sends the single 0x18 byte on its own and reports success without waiting for a reply.
		/// </summary>
		private bool XpiX18Cancel()
		{
			byte[] sendBuffer = new byte[2];
			sendBuffer[0] = 0x18;
			XpiSendChar(0x18);

			return true;
		}

		/// <summary>
		/// Sends "S00". When forms are disabled, it waits up to 1000 for any reply, removes it from
		/// the receive buffer and acknowledges it so a stale reply does not reach the next read.
		/// Receive errors are swallowed, so the method returns true once the send succeeds.
		/// </summary>
		private bool XpiS00Cancel()
		{
			byte[] sendBuffer = new byte[3];
			int sendBufferLen = 0;

			TriggerEventLog(EventLogArgs.Level.Info, "VeriFoneXPI: S00 Cancel");

			Array.Copy(Encoding.ASCII.GetBytes("S00"), 0, sendBuffer, sendBufferLen, 3);
			sendBufferLen += 3;

			if(XpiSendMessage(sendBuffer, sendBufferLen, "S00 Command") == false)
				return false;

			if (_driverProperties.EnableFormAgent == false)
			{
				try
				{
					byte[] deviceReceiveBuffer = _deviceComms.Receive(1000);
					if (deviceReceiveBuffer != null && deviceReceiveBuffer.Length > 0)
					{
						_deviceComms.RemoveFromReceiveBuffer(deviceReceiveBuffer.Length,"S00 Response");
						XpiSendChar(VeriFoneXPIProtocol.ACK);
					}
				}
				catch {}
			}

			return true;
		}

		private bool XpiS01QueryAndInitialize()
		{
			// The frame is "S01" followed by a fixed 0x33 byte.
			byte[] sendBuffer = new byte[10];
			int sendBufferLen = 0;
			TriggerEventLog(EventLogArgs.Level.Info, "VeriFoneXPI: S01 Query");
			
			Array.Copy(Encoding.ASCII.GetBytes("S01"), 0, sendBuffer, sendBufferLen, 3);
			sendBufferLen += 3;

			sendBuffer[sendBufferLen++] = 0x33;

			if(XpiSendMessage(sendBuffer, sendBufferLen, "S01 Command") == false)
				return false;

			return true;
		}

		/// <summary>
		/// Sends two display lines with S11 and waits for a key press. Response codes map as 0
		/// success, 1 cancel, 2 timeout, 4 exit; codes 1 and 2 record Cancelled, 4 records Aborted
		/// and any other code records Failure.
		/// </summary>
		private PINPadEvent XpiS11DisplayMessageWaitForKey(string line1, string line2)
		{
			// Sized as 3 bytes for "S11", 1 for the separator and one per character of both lines,
			// before any truncation.
			byte[] sendBuffer = new byte[line1.Length + line2.Length + 4];
			int sendBufferLen = 0;

			TriggerEventLog(EventLogArgs.Level.Info, "VeriFoneXPI: S11 Display Message, Wait for Key");

			Array.Copy(Encoding.ASCII.GetBytes("S11"), 0, sendBuffer, sendBufferLen, 3);
			sendBufferLen += 3;

			if(line1.Length > 16)                //make sure not sending characters that don't fit
				line1 = line1.Substring(0, 16);
			byte[] line1Bytes = GetEncodedLanguageByteArray(line1);
			Array.Copy(line1Bytes, 0, sendBuffer, sendBufferLen, line1Bytes.Length);
			sendBufferLen += line1Bytes.Length;
			sendBuffer[sendBufferLen++] = FS;

			if (line2.Length > 0)
			{
				if(line2.Length > 16)            //make sure not sending characters that don't fit
					line2 = line2.Substring(0, 16);

				byte[] line2Bytes = GetEncodedLanguageByteArray(line2);
				Array.Copy(line2Bytes, 0, sendBuffer, sendBufferLen, line2Bytes.Length);
				sendBufferLen += line2Bytes.Length;
			}

			TriggerEventLog(EventLogArgs.Level.Detail, "Message: " + line1 + " / " + line2);

			if (XpiSendMessage(sendBuffer, sendBufferLen, "S11 Command") == false)
				return PINPadEvent.CommandFailure;

			byte[] deviceResponse = XpiRecvMessage(20000, "000", "S11 Response");
			if(deviceResponse == null)
				return PINPadEvent.CommandFailure;

			TriggerEventLog(EventLogArgs.Level.Detail, "S11 Response = " + string.Format(CultureInfo.InvariantCulture, "{0:00}", _xpiResponseCode));

			switch(_xpiResponseCode)
			{
				case 0:
					return PINPadEvent.CommandSuccessful;
				case 1:
					_tagsObj.SetIntValue(TagsObject.Element.PTxResult, (int)PTxCore.Result.Cancelled);
					return PINPadEvent.CommandCancelled;
				case 2:
					_tagsObj.SetIntValue(TagsObject.Element.PTxResult, (int)PTxCore.Result.Cancelled);
					return PINPadEvent.CommandTimeout;
				case 4:
					_tagsObj.SetIntValue(TagsObject.Element.PTxResult, (int)PTxCore.Result.Aborted);
					return PINPadEvent.ExitTop;
			}
			
			_tagsObj.SetIntValue(TagsObject.Element.PTxResult, (int)PTxCore.Result.Failure);
			return PINPadEvent.CommandFailure;
		}

		/// <summary>
		/// Sends S13 with two header lines and four item texts, each followed by a separator except
		/// the last item, and turns the reply code into a menu event. Codes 10 to 13 select items A
		/// to D; 0, 2, 3 and 4 mean success, exit, timeout and cancel.
		/// </summary>
		private PINPadEvent XpiS13DisplayMenu(string line1, string line2, string item1, string item2, string item3, string item4)
		{
			byte[] sendBuffer = new byte[3 + line1.Length + line2.Length + item1.Length + item2.Length + item3.Length + item4.Length+ 5];
			int sendBufferLen = 0;

			TriggerEventLog(EventLogArgs.Level.Info, "VeriFoneXPI: S13 Display Message");

			Array.Copy(Encoding.ASCII.GetBytes("S13"), 0, sendBuffer, sendBufferLen, 3);
			sendBufferLen += 3;

			byte[] line1Bytes = GetEncodedLanguageByteArray(line1);
			Array.Copy(line1Bytes, 0, sendBuffer, sendBufferLen, line1Bytes.Length);
			sendBufferLen += line1Bytes.Length;
			sendBuffer[sendBufferLen++] = FS;

			// Empty lines and items add no bytes but keep their separators, so each field stays in
			// its position.
			if(line2.Length > 0)
			{
				byte[] line2Bytes = GetEncodedLanguageByteArray(line2);
				Array.Copy(line2Bytes, 0, sendBuffer, sendBufferLen, line2Bytes.Length);
				sendBufferLen += line2Bytes.Length;
			}
			sendBuffer[sendBufferLen++] = FS;

			TriggerEventLog(EventLogArgs.Level.Detail, "Menu Message: " + line1 + " / " + line2);

			if(item1.Length > 0)
			{
				byte[] line3Bytes = GetEncodedLanguageByteArray(item1);
				Array.Copy(line3Bytes, 0, sendBuffer, sendBufferLen, line3Bytes.Length);
				sendBufferLen += line3Bytes.Length;
			}
			sendBuffer[sendBufferLen++] = FS;

			if(item2.Length > 0)
			{
				byte[] line4Bytes = GetEncodedLanguageByteArray(item2);
				Array.Copy(line4Bytes, 0, sendBuffer, sendBufferLen, line4Bytes.Length);
				sendBufferLen += line4Bytes.Length;
			}
			sendBuffer[sendBufferLen++] = FS;

			if(item3.Length > 0)
			{
				byte[] line5Bytes = GetEncodedLanguageByteArray(item3);
				Array.Copy(line5Bytes, 0, sendBuffer, sendBufferLen, line5Bytes.Length);
				sendBufferLen += line5Bytes.Length;
			}
			sendBuffer[sendBufferLen++] = FS;

			if(item4.Length > 0)
			{
				byte[] line6Bytes = GetEncodedLanguageByteArray(item4);
				Array.Copy(line6Bytes, 0, sendBuffer, sendBufferLen, line6Bytes.Length);
				sendBufferLen += line6Bytes.Length;
			}

			TriggerEventLog(EventLogArgs.Level.Detail, "Menu Items: " + item1 + " / " + item2 + " / " + item3 + " / " + item4);

			if(XpiSendMessage(sendBuffer, sendBufferLen, "S13 Command") == false)
				return PINPadEvent.CommandFailure;

			byte[] deviceResponse = XpiRecvMessage(20000, "", "S13 Response");
			if(deviceResponse == null)
				return PINPadEvent.CommandFailure;

			TriggerEventLog(EventLogArgs.Level.Detail, "S13 Response = " + string.Format(CultureInfo.InvariantCulture, "{0:00}", _xpiResponseCode));

			switch(_xpiResponseCode)
			{
				case 0:
					return PINPadEvent.CommandSuccessful;
				case 2:
					_tagsObj.SetIntValue(TagsObject.Element.PTxResult, (int)PTxCore.Result.Aborted);
					return PINPadEvent.ExitTop;
				case 3:
					_tagsObj.SetIntValue(TagsObject.Element.PTxResult, (int)PTxCore.Result.Cancelled);
					return PINPadEvent.CommandTimeout;
				case 4:
					_tagsObj.SetIntValue(TagsObject.Element.PTxResult, (int)PTxCore.Result.Cancelled);
					return PINPadEvent.CommandCancelled;
				case 10:
					return PINPadEvent.ItemAFBottom;
				case 11:
					return PINPadEvent.ItemGTop;
				case 12:
					return PINPadEvent.ItemHMiddle;
				case 13:
					return PINPadEvent.ItemIAbove;
			}
			
			_tagsObj.SetIntValue(TagsObject.Element.PTxResult, (int)PTxCore.Result.Failure);
			return PINPadEvent.CommandFailure;
		}

		/// <summary>
		/// Sends two lines with S14 and returns after the send without reading a reply. Unlike S11,
		/// the lines are not cut to 16 characters here.
		/// </summary>
		private bool XpiS14DisplayMessage(string line1, string line2)
		{
			// 3 bytes for "S14", 1 for the separator and one per character of both lines.
			byte[] sendBuffer = new byte[line1.Length + line2.Length + 4];
			int sendBufferLen = 0;

			TriggerEventLog(EventLogArgs.Level.Info, "VeriFoneXPI: S14 Display Message");

			Array.Copy(Encoding.ASCII.GetBytes("S14"), 0, sendBuffer, sendBufferLen, 3);
			sendBufferLen += 3;

			byte[] line1Bytes = GetEncodedLanguageByteArray(line1);
			Array.Copy(line1Bytes, 0, sendBuffer, sendBufferLen, line1Bytes.Length);
			sendBufferLen += line1Bytes.Length;
			sendBuffer[sendBufferLen++] = FS;

			if(line2.Length > 0)
			{
				byte[] line2Bytes = GetEncodedLanguageByteArray(line2);
				Array.Copy(line2Bytes, 0, sendBuffer, sendBufferLen, line2Bytes.Length);
				sendBufferLen += line2Bytes.Length;
			}
            
			TriggerEventLog(EventLogArgs.Level.Detail, "Message: " + line1 + " / " + line2);

			if (XpiSendMessage(sendBuffer, sendBufferLen, "S14 Command") == false)
				return false;

			return true;
		}

		#endregion
	
	
	}

}
