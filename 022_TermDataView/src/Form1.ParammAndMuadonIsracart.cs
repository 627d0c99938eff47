/*
 * Loads, shows, edits and writes back several parameter records on tabs of a Windows Forms form,
 * keeping each one in a form field (PSCT, PCI, MII, MLC) that is read and written through Data.
 * For each record, a SetData method loads it from Data and fills the header labels and, for
 * records with entries, a combo box of entry indexes. Selecting an index copies that entry into
 * text boxes, and a Save method copies the boxes back into the in-memory record, writes it through
 * Data and reloads. Add buttons grow the entry array by one blank slot in memory, up to the type's
 * MaxOccurs, and the slot lasts until a save or a cancel. Loading is skipped while IsPrint is 1 or
 * more.
 */
using Model;
using PRUtility;
using System;
using System.Linq;
using System.Windows.Forms;
using BLL;
using ModelInsideData;
using IDAL;
using PRUtility;
namespace TermDataView
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// נתוני  פרמ-סולק-כארט-טייר
        /// </summary>
        void SetDataParammSolekCartTayar()
        {
            // Reloads PSCT from Data on every call, so any unsaved edit or added slot held in
            // memory is replaced. The cancel-add path and the failed-save path rely on this to put
            // the tab back to what Data returns. The out message m is read only when no record
            // came back.
            string m;
            btnSave2.Visible = false;
            // With IsPrint at 1 or more, the whole load is skipped and the controls keep whatever
            // they last showed.
            if (IsPrint < 1)
            {
                btnCancelAdd2.Visible = false;
                try
                {
                    PSCT = Data.GetParamSolekManpikTayar(out m);
                    // A loaded record gets the previous/next buttons and the combo box through
                    // SetNewDateView2(true). btnAdd2 ends up hidden in this branch and in the else
                    // branch.
                    if (PSCT != null)
                    {
                        btnAdd2.Visible = false;
                        SetNewDateView2(true);
                    }
                    else
                    {
                        // An error box appears only when Data returned a non-blank message that
                        // Helper.IsFileNotExist does not accept. In that case PSCT stays null, the
                        // fill block below is skipped, and the tab keeps its previous values. A
                        // blank message, or one that Helper.IsFileNotExist accepts, leads instead
                        // to building an empty record.
                        if (!String.IsNullOrWhiteSpace(m) && !Helper.IsFileNotExist(m))
                        {
                            MessageBox.Show("ERROR receive data from file! " + m);
                        }
                        else
                        {
                            // The empty record holds one TouristParams and has num_entries 1, so
                            // the combo box gets a single index. Navigation is hidden because
                            // there is nothing to step through.
                            SetNewDateView2(false);
                            PSCT = new ParammSolekCartTayarInfo();
                            PSCT.num_entries = 1;
                            int TouristIncex = 0;
                            // Helper.Resize takes the array by ref and must leave at least one
                            // slot, because slot 0 is assigned on the next line.
                            Helper.Resize(ref PSCT.touristParams, 1);
                            PSCT.touristParams[TouristIncex]  = new TouristParams();
                        }
                        btnAdd2.Visible = false;
                    }

                    // Reached both after a successful load and after an empty record is built. The
                    // combo box is filled from touristParams.Length, not from num_entries.
                    if (PSCT != null)
                    {

                        lblReason2.Text = PSCT.header.reason.ToString();
                        lblMoreData2.Text = PSCT.header.MoreData.ToString();
                        lblMsgSeg2.Text = PSCT.header.MsgSeq.ToString();
                        // ToShortDateString uses the current culture.
                        // GetChangedParamSolekManpikTayar parses this box back with
                        // Convert.ToDateTime, which uses the same culture.
                        txtParmTouristDate2.Text = PSCT.parm_tourist_date.ToShortDateString();
                        lblNumEntries2.Text = PSCT.num_entries.ToString();
                        FillcomboBox(PSCT.touristParams.Length, comboBox2);
                    }

                }
                catch (Exception ex)
                {
                    // A failure while loading or filling is only reported in a message box.
                    // Controls that were filled before the failure keep their new values.
                    MessageBox.Show(ex.Message);
                }
            }
        }
       
        /// <summary>
        /// Shows or hides tab 2's previous/next buttons and combo box together. Showing them also
        /// hides the cancel-add button. Hiding them leaves that button as the caller set it;
        /// btnAdd2_Click makes it visible first.
        /// </summary>
        void SetNewDateView2(bool d)
        {
            btnFor2.Visible = d;
            btnPrev2.Visible = d;
            comboBox2.Visible = d;
            if (d)
                btnCancelAdd2.Visible = false;
        }

        /// <summary>
        /// שימוש ב- comboBox2 חזרת נתונים מה  
        /// </summary>
        void SetTouristParamsData(int index)
        {
            // Copies entry index of PSCT into the tab 2 text boxes. It is called on every combo
            // box change and after a declined save. In the declined case it puts the stored values
            // back over anything typed.
            string msg;
            try
            {
                // PSCT is loaded only when no record is held, and the load message is ignored
                // here.
                if (PSCT == null)
                {
                    PSCT = Data.GetParamSolekManpikTayar(out msg);
                }
                // The index is compared only with the array length. An index at or past the end,
                // or a null record, leaves the boxes unchanged and shows no message.
                if (PSCT != null && index < PSCT.touristParams.Length)
                {
                    TouristParams kar = PSCT.touristParams[index];
                    // A null slot is skipped, so the boxes keep showing the previously selected
                    // entry.
                    if (kar != null)
                    {
                        txtBrand2.Text = kar.brand.ToString().Trim();
                        txtSolek2.Text = kar.solek.ToString().Trim();
                        txtForeignCurr2.Text = kar.foreign_curr.ToString().Trim();
                        txtNumPaymentAuth2.Text = kar.max_no_pay.ToString().Trim();
                        txtDebitImmAuth.Text = kar.debit_imm_auth.ToString().Trim();
                        txtMustCvv2.Text = kar.must_cvv.ToString().Trim();
                        txtNoPauseOverFloor2.Text = kar.no_pause_over_floor.ToString().Trim();
                        txtCompRetailerNum2.Text = kar.comp_retailer_num.ToString();
                        // telephon_company is copied as text and saved back as text without
                        // parsing, unlike the other boxes on this tab.
                        txtTelephonCompany2.Text = kar.telephon_company.Trim();
                        txtTopUpUnit.Text = kar.top_up_units.ToString().Trim();
                        txtCashBackAuth2.Text = kar.cashback_auth.ToString();
                        txtCashAuth2.Text = kar.cash_auth.ToString().Trim();
                        txtMustAvs2.Text = kar.must_avs.ToString().Trim();
                        txtPhoneAuth2.Text = kar.phone_auth.ToString().Trim();
                        txtRefundAuth2.Text = kar.refund_auth.ToString().Trim();
                        txtTopUpAuth2.Text = kar.top_up_auth.ToString().Trim();
                        // txtSpecialRefundAuth2 shows payment_auth, and
                        // GetChangedParamSolekManpikTayar writes it back into the same field.
                        txtSpecialRefundAuth2.Text = kar.payment_auth.ToString().Trim();
                        txtReceipt2.Text = kar.receipt.ToString().Trim();
                        txtUFL2.Text = kar.UFL.ToString().Trim();
                        txtFloorLimit2.Text = kar.floor_limit.ToString().Trim();
                        txtFrequency2.Text = kar.frequency.ToString().Trim();
                        txtNoTransacInq2.Text = kar.no_transac_inq.ToString().Trim();
                        txtSmallAmountInq2.Text = kar.small_amount_inq.ToString().Trim();
                        txtTipAuth2.Text = kar.tip_auth.ToString().Trim();
                        txtStndOrdrAuth2.Text = kar.stnd_ordr_auth.ToString().Trim();
                        txtKeyedAuth2.Text = kar.keyed_auth.ToString().Trim();
                        txtDebitImmAuth.Text = kar.debit_imm_auth.ToString().Trim();
                        txtTopUpUnit.Text = kar.top_up_units.ToString().Trim();
                        txtAddOnParam.Text = kar.add_on_param.ToString().Trim();
                        txtIndxPayAuth.Text = kar.indx_pay_auth.ToString().Trim();
                        txtFloorMethod.Text = kar.floor_method.ToString().Trim();
                        txtCreditAuth.Text = kar.credit_auth.ToString().Trim();
                        txtCreditMinNoPay.Text = kar.credit_min_no_pay.ToString().Trim();
                        txtMaxNoPay.Text = kar.credit_max_no_pay.ToString().Trim();
                        txtMinAmount.Text = kar.min_amount.ToString().Trim();
                        txtMobileAuth.Text = kar.mobile_auth.ToString().Trim();
                        txtMinReceiptSum.Text = kar.min_receipt_sum.ToString().Trim();
                        txtNoTranLog.Text = kar.no_tran_log.ToString().Trim();
                        txtContectlessMinReceiptSum2.Text = kar.contactless_min_receipt_sum.ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are reported here, for example the array access with index -1 when the
                // combo box has no selection.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Copies the tab 2 boxes into the selected entry of PSCT, together with the record date
        /// and the entry count. It does not write to file; Save2 does that. comboBox2.SelectedIndex
        /// must point into touristParams. Convert.ToInt32 throws FormatException on empty or
        /// non-numeric text and OverflowException outside the Int32 range. Nothing is caught here,
        /// so the exception reaches Save2, and any fields assigned before the failing one stay
        /// changed in PSCT.
        /// </summary>
        void GetChangedParamSolekManpikTayar()
        {
            string m;
            if (PSCT == null)
            {
                PSCT = Data.GetParamSolekManpikTayar(out m);
            }
            if (PSCT != null)
            {
                // Parsed in the current culture, matching the ToShortDateString format used when
                // the box was filled.
                PSCT.parm_tourist_date = Convert.ToDateTime(txtParmTouristDate2.Text.Trim());
                // num_entries comes from the label, which btnAdd2_Click raises after adding a
                // slot. An added entry is therefore counted when it is saved.
                PSCT.num_entries = Convert.ToInt32(lblNumEntries2.Text.Trim());
                int index = comboBox2.SelectedIndex;
                PSCT.touristParams[index].brand = Convert.ToInt32(txtBrand2.Text.Trim());
                PSCT.touristParams[index].solek = Convert.ToInt32(txtSolek2.Text.Trim());
                PSCT.touristParams[index].foreign_curr = Convert.ToInt32(txtForeignCurr2.Text.Trim());
                PSCT.touristParams[index].max_no_pay = Convert.ToInt32(txtNumPaymentAuth2.Text.Trim());
                PSCT.touristParams[index].debit_imm_auth = Convert.ToInt32(txtDebitImmAuth.Text.Trim());
                PSCT.touristParams[index].must_cvv = Convert.ToInt32(txtMustCvv2.Text.Trim());
                PSCT.touristParams[index].no_pause_over_floor = Convert.ToInt32(txtNoPauseOverFloor2.Text.Trim());
                PSCT.touristParams[index].comp_retailer_num = Convert.ToInt32(txtCompRetailerNum2.Text.Trim());
                PSCT.touristParams[index].telephon_company = txtTelephonCompany2.Text.Trim();
                PSCT.touristParams[index].top_up_units = Convert.ToInt32(txtTopUpUnit.Text.Trim());
                PSCT.touristParams[index].cashback_auth = Convert.ToInt32(txtCashBackAuth2.Text.Trim());
                PSCT.touristParams[index].cash_auth = Convert.ToInt32(txtCashAuth2.Text.Trim());
                PSCT.touristParams[index].must_avs = Convert.ToInt32(txtMustAvs2.Text.Trim());
                PSCT.touristParams[index].phone_auth = Convert.ToInt32(txtPhoneAuth2.Text.Trim());
                PSCT.touristParams[index].refund_auth = Convert.ToInt32(txtRefundAuth2.Text.Trim());
                PSCT.touristParams[index].top_up_auth = Convert.ToInt32(txtTopUpAuth2.Text.Trim());
                PSCT.touristParams[index].payment_auth = Convert.ToInt32(txtSpecialRefundAuth2.Text.Trim());
                PSCT.touristParams[index].receipt = Convert.ToInt32(txtReceipt2.Text.Trim());
                PSCT.touristParams[index].UFL = Convert.ToInt32(txtUFL2.Text.Trim());
                PSCT.touristParams[index].floor_limit = Convert.ToInt32(txtFloorLimit2.Text.Trim());
                PSCT.touristParams[index].frequency = Convert.ToInt32(txtFrequency2.Text.Trim());
                PSCT.touristParams[index].no_transac_inq = Convert.ToInt32(txtNoTransacInq2.Text.Trim());
                PSCT.touristParams[index].small_amount_inq = Convert.ToInt32(txtSmallAmountInq2.Text.Trim());
                PSCT.touristParams[index].tip_auth = Convert.ToInt32(txtTipAuth2.Text.Trim());
                PSCT.touristParams[index].stnd_ordr_auth = Convert.ToInt32(txtStndOrdrAuth2.Text.Trim());
                PSCT.touristParams[index].keyed_auth = Convert.ToInt32(txtKeyedAuth2.Text.Trim());
                PSCT.touristParams[index].debit_imm_auth = Convert.ToInt32(txtDebitImmAuth.Text.Trim());
                PSCT.touristParams[index].top_up_units = Convert.ToInt32(txtTopUpUnit.Text.Trim());
                PSCT.touristParams[index].add_on_param = Convert.ToInt32(txtAddOnParam.Text.Trim());
                PSCT.touristParams[index].indx_pay_auth = Convert.ToInt32(txtIndxPayAuth.Text.Trim());
                PSCT.touristParams[index].floor_method = Convert.ToInt32(txtFloorMethod.Text.Trim());
                PSCT.touristParams[index].credit_auth = Convert.ToInt32(txtCreditAuth.Text.Trim());
                PSCT.touristParams[index].credit_min_no_pay = Convert.ToInt32(txtCreditMinNoPay.Text.Trim());
                PSCT.touristParams[index].credit_max_no_pay = Convert.ToInt32(txtMaxNoPay.Text.Trim());
                // min_amount is the only field here parsed with Convert.ToInt64 instead of
                // Convert.ToInt32.
                PSCT.touristParams[index].min_amount = Convert.ToInt64(txtMinAmount.Text.Trim());
                PSCT.touristParams[index].mobile_auth = Convert.ToInt32(txtMobileAuth.Text.Trim());
                PSCT.touristParams[index].min_receipt_sum = Convert.ToInt32(txtMinReceiptSum.Text.Trim());
                PSCT.touristParams[index].no_tran_log = Convert.ToInt32(txtNoTranLog.Text.Trim());
                // This box is not trimmed first, but Convert.ToInt32 still accepts leading and
                // trailing white space.
                PSCT.touristParams[index].contactless_min_receipt_sum = Convert.ToInt32(txtContectlessMinReceiptSum2.Text);
            }
        }

        /// <summary>
        /// שמירת נתונים בפרמ-סולק-כארט-טייר
        /// </summary>
        void Save2()
        {
            // On Yes, edits are copied into PSCT, written with
            // Data.WriteChangesToParamSolekManpikTayar, and the tab is reloaded from file. Any
            // exception, including a parse error from the copy step, skips the write and is shown
            // by the catch below.
            try
            {
                var dr = MessageBox.Show("?האם ברצונך לשמור את השינויים", " תשומת-לב", MessageBoxButtons.YesNo,
                          MessageBoxIcon.Exclamation);
                if (dr == DialogResult.Yes)
                {
                    string m;
                    // The selection is saved before the write because reloading refills the combo
                    // box. It is restored at the end so the user stays on the same entry.
                    int index = comboBox2.SelectedIndex;
                    GetChangedParamSolekManpikTayar();


                    if (PSCT == null)
                    {
                        PSCT = Data.GetParamSolekManpikTayar(out m);
                    }
                    if (PSCT != null)
                    {
                        if (!Data.WriteChangesToParamSolekManpikTayar(PSCT))
                        {
                            // A failed write reloads tab 2 from file before the error appears, so
                            // the edits held in memory are dropped.
                            SetDataParammSolekCartTayar();
                            MessageBox.Show("Error write new data to file !");
                        }
                        else
                        {
                            PSCT = Data.GetParamSolekManpikTayar(out m);
                            SetDataParammSolekCartTayar();
                            // Setting SelectedIndex raises comboBox2_SelectedIndexChanged, which
                            // fills the boxes for that entry and sets the buttons. An index past
                            // the reloaded item count throws ArgumentOutOfRangeException, which
                            // the catch below shows.
                            comboBox2.SelectedIndex = index;
                        }
                    }
                }
                else
                {
                    // On No, nothing was copied, so PSCT still holds its earlier values and this
                    // puts them back into the boxes.
                    SetTouristParamsData(comboBox2.SelectedIndex);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }
        private void btnSave2_Click(object sender, EventArgs e)
        {
            Save2();
        }
        private void btnFor2_Click(object sender, EventArgs e)
        {
            // comboBox2_SelectedIndexChanged disables this button on the last item, which keeps
            // the step inside the item range. For example, with 3 items it is off at index 2.
            comboBox2.SelectedIndex += 1;
        }
        private void btnPrev2_Click(object sender, EventArgs e)
        {
            // Disabled at index 0 by comboBox2_SelectedIndexChanged, so the index does not go
            // below 0 from this button.
            comboBox2.SelectedIndex -= 1;
        }
        private void comboBox2_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Any exception in this handler is swallowed without a message.
            try
            {
                // The boxes are filled first, then the buttons are set. With 3 items: index 0
                // disables previous, index 2 disables next, and index 1 enables both. Index -1
                // also disables previous.
                SetTouristParamsData(comboBox2.SelectedIndex);
                if (comboBox2.SelectedIndex <= 0)
                    btnPrev2.Enabled = false;
                else
                    btnPrev2.Enabled = true;
                if (comboBox2.SelectedIndex == comboBox2.Items.Count - 1)
                    btnFor2.Enabled = false;
                else
                    btnFor2.Enabled = true;
            }
            catch
            {
            }
        }
        /// <summary>
        /// הוספת נתונים לפרמ-סולק-כארט-טייר
        /// </summary>
        private void btnAdd2_Click(object sender, EventArgs e)
        {
            // Adding works only on the in-memory record. The new blank slot exists until Save2
            // writes it or btnCancelAdd2_Click reloads from file. Navigation is hidden and cancel
            // is shown while adding.
            btnCancelAdd2.Visible = true;
            SetNewDateView2(false);
            string m;
            int index = 0;
            if (PSCT == null)
            {
                PSCT = Data.GetParamSolekManpikTayar(out m);
            }
            if (PSCT != null)
            {
                // The cap is checked on num_entries, not on the array length. For example,
                // num_entries 3 becomes 4, and the add is refused if 4 exceeds
                // ParammSolekCartTayarInfo.MaxOccurs. A refused add reloads the tab from file and
                // adds nothing.
                int num_entries = PSCT.num_entries + 1;
                if (num_entries > ParammSolekCartTayarInfo.MaxOccurs)
                {
                    MessageBox.Show("הוספה אסורה");
                    SetDataParammSolekCartTayar();
                    return;
                }

                // Helper.Redim returns an array that is cast back to TouristParams[]. With 2
                // entries it is asked for 3, and the new last index 2 receives a fresh
                // TouristParams below.
                int i = PSCT.touristParams.Length + 1;
                PSCT.touristParams = (TouristParams[])Helper.Redim(PSCT.touristParams, i);
                index = PSCT.touristParams.Length - 1;
                PSCT.num_entries++;
            }
            else
            {
                // When nothing could be loaded, a new record is built with a single slot at index
                // 0.
                PSCT = new ParammSolekCartTayarInfo();
                PSCT.num_entries = 1;
                index = 0;
                Helper.Resize(ref PSCT.touristParams, 1);
            }
            PSCT.touristParams[index] = new TouristParams();

            // Refilling the combo box and then selecting the last index fires
            // comboBox2_SelectedIndexChanged. That shows the blank entry in the boxes even though
            // the combo box is hidden.
            FillcomboBox(PSCT.touristParams.Length, comboBox2);
            comboBox2.SelectedIndex = PSCT.touristParams.Length - 1;

            // GetChangedParamSolekManpikTayar reads this label back into num_entries on save.
            lblNumEntries2.Text = PSCT.num_entries.ToString().Trim();
        }
        private void btnCancelAdd2_Click(object sender, EventArgs e)
        {
            // Cancelling shows navigation again and reloads PSCT from file, which drops the
            // unsaved slot.
            SetNewDateView2(true);
            SetDataParammSolekCartTayar();
        }
        #region Tab3-פרמטר כלים
        /// <summary>
        /// Loads PCI, a single record without an entry list, and fills tab 3. As in tab 2, nothing
        /// happens while IsPrint is 1 or more. An error message that Helper.IsFileNotExist does not
        /// accept leaves PCI null and the boxes unchanged. A blank or accepted message gives a new
        /// empty ParammClalimInfo.
        /// </summary>
        void SetDataParammClalim()
        {
            string m;
            btnSave3.Visible = false;
            if (IsPrint < 1)
            {
                try
                {
                    PCI = Data.GetParammClalim(out m);
                    if (PCI == null)
                    {
                        if (!String.IsNullOrWhiteSpace(m) && !Helper.IsFileNotExist(m))
                        {
                            MessageBox.Show("ERROR receive data from file! " + m);
                        }
                        else
                        {
                            PCI = new ParammClalimInfo();
                        }
                    }
                    if (PCI != null)
                    {
                        lblReason3.Text = PCI.header.reason.ToString().Trim();
                        lblMoreData3.Text = PCI.header.MoreData.ToString().Trim();
                        lblMsgSeq3.Text = PCI.header.MsgSeq.ToString().Trim();
                        txtParmTermDate3.Text = PCI.parm_term_date.ToShortDateString();
                        txtPpStatus.Text = PCI.pp_status.Trim();
                        // Hour and minute are left-padded to two digits, so 7 shows as "07". On
                        // save they are read back through Helper.GetEnurableNullData.
                        txtHour3.Text = PCI.transmit_hour.ToString().Trim().PadLeft(2, '0');
                        txtMin3.Text = PCI.transmit_min.ToString().Trim().PadLeft(2, '0');
                        txtAttempts3.Text = PCI.attempts.ToString().Trim();
                        txtWait3.Text = PCI.wait.ToString().Trim();
                        txtTelephonZone1_3.Text = PCI.telephon_zone_1.Trim();
                        txtTelephon1_3.Text = PCI.telephon_number_1.Trim();
                        txtTelephonZone2_3.Text = PCI.telephon_zone_2.Trim();
                        txtTelephonNumber2_3.Text = PCI.telephon_number_2.Trim();
                        txtNumOfNegRecords3.Text = PCI.num_of_neg_records.ToString().Trim();
                        txtNumNegNotValid3.Text = PCI.num_neg_not_valid.ToString();
                        txtAshTermType3.Text = PCI.ash_term_type.ToString().Trim();
                        txtCatLevelParam3.Text = PCI.cat_level_param.ToString().Trim();
                        txtDaysNoTransac3.Text = PCI.stop_activity_days_no_transac.ToString().Trim();
                        txtDaysNoNeg3.Text = PCI.stop_activity_days_no_neg.ToString().Trim();
                        txtRavSapakMutav3.Text = PCI.rav_sapak_mutav.ToString().Trim();
                        txtTerminalName3.Text = PCI.terminal_name.Trim().Trim();
                        txtNeedTrace3.Text = PCI.need_trace.ToString().Trim();
                        txtMaxContactlessAmountNIS3.Text = PCI.max_contactless_amount_NIS.ToString().Trim();
                        txtMaxContactlessAmount_USD3.Text = PCI.max_contactless_amount_USD.ToString().Trim();
                        txtDownloadUp3.Text = PCI.download.ToString().Trim();
                        txtUsageNumber3.Text = PCI.usage_number.ToString().Trim();
                        txtNoOfcConnection3.Text = PCI.no_of_connection.ToString().Trim();
                        txtEncode3.Text = PCI.encode.ToString().Trim();
                    }
                }
                catch (Exception ex)
                {

                    // Load or fill failures are only shown; controls already filled keep their new
                    // values.
                    MessageBox.Show(ex.Message);
                }
            }



        }

        /// <summary>
        /// Checks the four telephone strings in order: zone 1, number 1, zone 2, number 2. A blank
        /// string passes, and a non-blank one must pass Helper.IsNumericType. The first failure
        /// shows its own message and returns false, so at most one message appears per call.
        /// </summary>
        bool IsStringIsNumeric(string TZ1, string TN1, string TZ2, string TN2)
        {
            try
            {
                if (!String.IsNullOrWhiteSpace(TZ1) && !Helper.IsNumericType(TZ1))
                {
                    MessageBox.Show("Telephon Zon 1 must be numeric or empty!");
                    return false;
                }
                if (!String.IsNullOrWhiteSpace(TN1) && !Helper.IsNumericType(TN1))
                {
                    MessageBox.Show("Telephon Number 1 must be numeric or empty!");
                    return false;
                }
                if (!String.IsNullOrWhiteSpace(TZ2) && !Helper.IsNumericType(TZ2))
                {
                    MessageBox.Show("Telephon Zon 2 must be numeric or empty!");
                    return false;
                }
                if (!String.IsNullOrWhiteSpace(TN2) && !Helper.IsNumericType(TN2))
                {
                    MessageBox.Show("Telephon Number 2 must be numeric or empty!");
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {

                MessageBox.Show(ex.Message);
            }
            // Reached only after an exception has been caught and shown, so an exception also
            // counts as failed validation.
            return false;
        }
        /// <summary>
        /// Copies the tab 3 boxes into PCI only when IsStringIsNumeric accepts the four telephone
        /// strings. Otherwise PCI is left as it was and the method returns without an exception.
        /// </summary>
        void GetChangedParammClalimInfo()
        {
            try
            {
                string msg;
                if (PCI == null)
                {
                    PCI = Data.GetParammClalim(out msg);
                }
                if (PCI != null)
                {

                    if (IsStringIsNumeric(txtTelephonZone1_3.Text.Trim(), txtTelephon1_3.Text.Trim(), txtTelephonZone2_3.Text.Trim(), txtTelephonNumber2_3.Text.Trim()))
                    {
                        // Convert.ToDateTime throws on text it cannot parse, and the catch below
                        // rethrows it to Save3.
                        PCI.parm_term_date = Convert.ToDateTime(txtParmTermDate3.Text);
                        PCI.pp_status = txtPpStatus.Text.Trim();
                        // Unlike tab 2, the numeric fields here go through
                        // Helper.GetEnurableNullData instead of Convert.ToInt32.
                        PCI.transmit_hour = Helper.GetEnurableNullData(txtHour3.Text.Trim());
                        PCI.transmit_min = Helper.GetEnurableNullData(txtMin3.Text.Trim());
                        PCI.attempts = Helper.GetEnurableNullData(txtAttempts3.Text.Trim());
                        PCI.wait = Helper.GetEnurableNullData(txtWait3.Text.Trim());
                        PCI.telephon_zone_1 = txtTelephonZone1_3.Text.Trim();
                        PCI.telephon_number_1 = txtTelephon1_3.Text.Trim();
                        PCI.telephon_zone_2 = txtTelephonZone2_3.Text.Trim();
                        PCI.telephon_number_2 = txtTelephonNumber2_3.Text.Trim();
                        PCI.num_of_neg_records = Helper.GetEnurableNullData(txtNumOfNegRecords3.Text.Trim());
                        PCI.num_neg_not_valid = Helper.GetEnurableNullData(txtNumNegNotValid3.Text.Trim());
                        PCI.ash_term_type = Helper.GetEnurableNullData(txtAshTermType3.Text.Trim());
                        PCI.cat_level_param = Helper.GetEnurableNullData(txtCatLevelParam3.Text.Trim());
                        PCI.stop_activity_days_no_transac = Helper.GetEnurableNullData(txtDaysNoTransac3.Text.Trim());
                        PCI.stop_activity_days_no_neg = Helper.GetEnurableNullData(txtDaysNoNeg3.Text.Trim());
                        PCI.rav_sapak_mutav = Helper.GetEnurableNullData(txtRavSapakMutav3.Text.Trim());
                        PCI.terminal_name = txtTerminalName3.Text.Trim();
                        PCI.need_trace = Helper.GetEnurableNullData(txtNeedTrace3.Text.Trim());
                        PCI.max_contactless_amount_NIS = Helper.GetEnurableNullData(txtMaxContactlessAmountNIS3.Text.Trim());
                        PCI.max_contactless_amount_USD = Helper.GetEnurableNullData(txtMaxContactlessAmount_USD3.Text.Trim());
                        PCI.download = Helper.GetEnurableNullData(txtDownloadUp3.Text.Trim());
                        PCI.usage_number = Helper.GetEnurableNullData(txtUsageNumber3.Text.Trim());
                        PCI.no_of_connection = Helper.GetEnurableNullData(txtNoOfcConnection3.Text.Trim());
                        PCI.encode = Helper.GetEnurableNullData(txtEncode3.Text.Trim());
                    }
                }
            }
            catch
            {

                // The bare throw keeps the original stack trace and hands the error to Save3,
                // which shows it and reloads the tab.
                throw;
            }
        }
        /// <summary>
        /// On Yes, the boxes are copied into PCI, written with Data.WriteParammClalim, and the tab
        /// is reloaded. On No, the tab is reloaded from file, which discards anything typed. Every
        /// path, including the catch, ends with SetDataParammClalim.
        /// </summary>
        void Save3()
        {
            try
            {
                var dr = MessageBox.Show("?האם ברצונך לשמור את השינויים", " תשומת-לב", MessageBoxButtons.YesNo,
                                          MessageBoxIcon.Exclamation);
                if (dr == DialogResult.Yes)
                {
                    string m;
                    GetChangedParammClalimInfo();
                    if (PCI == null)
                    {
                        PCI = Data.GetParammClalim(out m);
                    }
                    if (PCI != null)
                    {
                        if (!Data.WriteParammClalim(PCI))
                        {
                            SetDataParammClalim();
                            MessageBox.Show("Error write new data to file !");
                        }
                        else
                        {
                            PCI = Data.GetParammClalim(out m);
                            SetDataParammClalim();
                        }
                    }
                    else
                    {
                        // PCI is still null here, so another load is tried before the tab is
                        // refreshed.
                        PCI = Data.GetParammClalim(out m);
                        SetDataParammClalim();
                    }
                }
                else
                {
                    SetDataParammClalim();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                // Reloading after the error shows what Data now returns instead of the half-copied
                // values.
                SetDataParammClalim();
            }
        }


        private void btnSave3_Click(object sender, EventArgs e)
        {
            Save3();
        }

        #endregion
        #region טאב 4-  מועדון ישראכרט
        /// <summary>
        /// Follows the tab 2 pattern for MII. It loads the record, or, for a blank or missing-file
        /// message, builds one with a single empty M_ISRACART. It then fills the header labels and
        /// fills the combo box from ARR_M_ISRACART.Length.
        /// </summary>
        void SetDataMuadonIsracart()
        {
            string m;
            btnSaveMuadonIsracart4.Visible = false;
            if (IsPrint < 1)
            {
                btnCancelAdd4.Visible = false;
                try
                {

                    MII = Data.GetMuadonIsracart(out m);
                    if (MII != null)
                    {
                        btnAdd4.Visible = false;
                        SetNewDateView4(true);
                    }
                    else
                    {
                        if (!String.IsNullOrWhiteSpace(m) && !Helper.IsFileNotExist(m))
                        {
                            MessageBox.Show("ERROR receive data from file! " + m);
                        }
                        else
                        {
                            SetNewDateView4(false);
                            MII = new MuadonIsracartInfo_3_6_1();
                            MII.No_entries = 1;
                            int M_ISRACARTIncex = 0;
                            // Slot 0 is assigned right after, so Helper.Resize must leave at least
                            // one element.
                            Helper.Resize(ref MII.ARR_M_ISRACART, 1);
                            MII.ARR_M_ISRACART[M_ISRACARTIncex] = new M_ISRACART();
                        }
                        btnAdd4.Visible = false;
                    }
                    if (MII != null)
                    {

                        lblReason4.Text = MII.header.reason.ToString().Trim();
                        lblMoreData4.Text = MII.header.MoreData.ToString().Trim();
                        txtMoadonIsraDate4.Text = MII.moadon_isra_date.ToShortDateString();
                        lblNoEntries4.Text = MII.No_entries.ToString().Trim();
                        FillcomboBox(MII.ARR_M_ISRACART.Length, comboBoxMuadonIsracart4);
                    }

                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }
        /// <summary>
        /// Unlike SetTouristParamsData, an index at or past the end, or a missing record, shows an
        /// error message here. A null slot is still skipped without a message.
        /// </summary>
        void SetMuadonIsracartData(int index)
        {
            string msg;
            try
            {
                if (MII == null)
                {
                    MII = Data.GetMuadonIsracart(out msg);
                }
                if (MII != null && index < MII.ARR_M_ISRACART.Length)
                {
                    M_ISRACART kar = MII.ARR_M_ISRACART[index];
                    if (kar != null)
                    {
                        // Only the start and end of the club group range are shown for an entry.
                        txtClubGroupStart4.Text = kar.club_group_start.ToString();
                        txtClubGroupEnd4.Text = kar.club_group_end.ToString();
                    }
                }
                else
                    MessageBox.Show("ERROR receive data from file!");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Tab 4 counterpart of SetNewDateView2. It toggles the navigation controls together and
        /// hides cancel-add when they are shown.
        /// </summary>
        void SetNewDateView4(bool d)
        {
            btnForv4.Visible = d;
            btnPrev4.Visible = d;
            comboBoxMuadonIsracart4.Visible = d;
            if (d)
                btnCancelAdd4.Visible = false;
        }
        /// <summary>
        /// Only the selected range and the record date are copied back. Errors are passed to the
        /// caller, so the save does not go ahead.
        /// </summary>
        void GetChangedMuadonIsracart()
        {
            // comboBoxMuadonIsracart4.SelectedIndex must point into ARR_M_ISRACART. With no
            // selection it is -1 and the array access throws, which is passed to the caller.
            string msg;
            try
            {
                if (MII == null)
                {
                    MII = Data.GetMuadonIsracart(out msg);
                }
                if (MII != null)
                {
                    MII.moadon_isra_date = Convert.ToDateTime(txtMoadonIsraDate4.Text.Trim());
                    int index = comboBoxMuadonIsracart4.SelectedIndex;
                    MII.ARR_M_ISRACART[index].club_group_start = Convert.ToInt32(txtClubGroupStart4.Text.Trim());
                    MII.ARR_M_ISRACART[index].club_group_end = Convert.ToInt32(txtClubGroupEnd4.Text.Trim());

                }
            }
            catch
            {
                throw;
            }
        }

        private void comboBoxMuadonIsracart4_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Same rule as comboBox2: previous is off at index 0 or below, and next is off on
                // the last item. Exceptions here are swallowed.
                SetMuadonIsracartData(comboBoxMuadonIsracart4.SelectedIndex);
                if (comboBoxMuadonIsracart4.SelectedIndex <= 0)
                    btnPrev4.Enabled = false;
                else
                    btnPrev4.Enabled = true;
                if (comboBoxMuadonIsracart4.SelectedIndex == comboBoxMuadonIsracart4.Items.Count - 1)
                    btnForv4.Enabled = false;
                else
                    btnForv4.Enabled = true;
            }
            catch
            {
            }
        }
        private void btnPrev4_Click(object sender, EventArgs e)
        {
            // Kept at 0 or above because the change handler disables this button at index 0.
            comboBoxMuadonIsracart4.SelectedIndex -= 1;
        }

        private void btnForv4_Click(object sender, EventArgs e)
        {
            // Kept inside the item range because the change handler disables this button on the
            // last item.
            comboBoxMuadonIsracart4.SelectedIndex += 1;
        }


        /// <summary>
        /// Same flow as Save2, but writing MII with Data.WriteChangesToMuadonIsracart. On No, the
        /// selected range is shown again from MII, which still holds its values from before
        /// editing.
        /// </summary>
        void SaveMuadonIsracart4()
        {
            try
            {
                var dr = MessageBox.Show("?האם ברצונך לשמור את השינויים", " תשומת-לב", MessageBoxButtons.YesNo,
                          MessageBoxIcon.Exclamation);
                if (dr == DialogResult.Yes)
                {
                    string msg;
                    // Saved because reloading refills the combo box; it is restored after a
                    // successful write.
                    int index = comboBoxMuadonIsracart4.SelectedIndex;
                    GetChangedMuadonIsracart();

                    if (MII == null)
                    {
                        MII = Data.GetMuadonIsracart(out msg);
                    }
                    if (MII != null)
                    {
                        if (!Data.WriteChangesToMuadonIsracart(MII))
                        {
                            // A failed write reloads tab 4 from file before the error appears,
                            // dropping the edits held in memory.
                            SetDataMuadonIsracart();
                            MessageBox.Show("Error write new data to file !");
                        }
                        else
                        {
                            MII = Data.GetMuadonIsracart(out msg);
                            SetDataMuadonIsracart();
                            // Raises comboBoxMuadonIsracart4_SelectedIndexChanged, which refills
                            // the range boxes for the restored entry.
                            comboBoxMuadonIsracart4.SelectedIndex = index;
                        }
                    }
                }
                else
                {
                    SetMuadonIsracartData(comboBoxMuadonIsracart4.SelectedIndex);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }
        private void btnSaveMuadonIsracart4_Click(object sender, EventArgs e)
        {
            SaveMuadonIsracart4();
        }

        /// <summary>
        /// הוספת נתונים ל-טאב 4
        /// </summary>
        private void btnAdd4_Click(object sender, EventArgs e)
        {
            // Same in-memory add as btnAdd2_Click. It is capped by
            // MuadonIsracartInfo_3_6_1.MaxOccurs on No_entries, and the new range stays blank
            // until edited and saved.
            btnCancelAdd4.Visible = true;
            SetNewDateView4(false);
            string m;
            int index = 0;
            if (MII == null)
            {
                MII = Data.GetMuadonIsracart(out m);
            }
            if (MII != null)
            {
                int num_entries = MII.No_entries + 1;
                // For example, No_entries 5 becomes 6 and is refused if 6 exceeds MaxOccurs. A
                // refused add reloads the tab and adds nothing.
                if (num_entries > MuadonIsracartInfo_3_6_1.MaxOccurs)
                {
                    MessageBox.Show("הוספה אסורה");
                    SetDataMuadonIsracart();
                    return;
                }

                int i = MII.ARR_M_ISRACART.Length + 1;
                // With 4 ranges the array is redimmed to 5, and index 4 receives the new
                // M_ISRACART.
                MII.ARR_M_ISRACART = (M_ISRACART[])Helper.Redim(MII.ARR_M_ISRACART, i);
                index = MII.ARR_M_ISRACART.Length - 1;
                MII.No_entries++;
            }
            else
            {
                MII = new MuadonIsracartInfo_3_6_1();
                MII.No_entries = 1;
                index = 0;
                Helper.Resize(ref MII.ARR_M_ISRACART, 1);
            }
            MII.ARR_M_ISRACART[index] = new M_ISRACART();

            FillcomboBox(MII.ARR_M_ISRACART.Length, comboBoxMuadonIsracart4);
            // Selecting the last index fires the change handler, which shows the blank range's
            // values.
            comboBoxMuadonIsracart4.SelectedIndex = MII.ARR_M_ISRACART.Length - 1;

            // No_entries is shown here, although GetChangedMuadonIsracart does not read this label
            // back.
            lblNoEntries4.Text = MII.No_entries.ToString().Trim();
        }
        private void btnCancelAdd4_Click(object sender, EventArgs e)
        {
            // Cancelling reloads MII from file, dropping the unsaved range, and restores
            // navigation.
            SetNewDateView4(true);
            SetDataMuadonIsracart();
        }

        #endregion
        #region tab 5 - מועדון  לאומיכארט
        /// <summary>
        /// Loads MLC the same way as the other entry-based tabs, with entries in ARR_M_LEUMI. For a
        /// blank or missing-file message it builds one empty MOADON_LEUMI. This method only loads
        /// the record and fills the labels and combo box.
        /// </summary>
        void SetDataMoadonLeumicard()
        {
            string m;
            btnSaveMoadonLeumicart5.Visible = false;
            if (IsPrint < 1)
            {
                btnCancelAdd5.Visible = false;
                try
                {
                    MLC = Data.GetMoadonLeumiCard(out m);
                    if (MLC != null)
                    {
                        btnAdd5.Visible = false;
                        SetNewDateView5(true);
                    }
                    else
                    {
                        if (!String.IsNullOrWhiteSpace(m) && !Helper.IsFileNotExist(m))
                        {
                            MessageBox.Show("ERROR receive data from file! " + m);
                        }
                        else
                        {
                            SetNewDateView5(false);
                            MLC = new MoadonLeumiCardInfo_3_6_3();
                            MLC.No_entries = 1;
                            int MOADON_LEUMIIncex = 0;
                            Helper.Resize(ref MLC.ARR_M_LEUMI, 1);
                            MLC.ARR_M_LEUMI[MOADON_LEUMIIncex] = new MOADON_LEUMI();
                        }
                        btnAdd5.Visible = false;
                    }
                    if (MLC != null)
                    {

                        lblReason5.Text = MLC.header.reason.ToString().Trim();
                        lblMoreData5.Text = MLC.header.MoreData.ToString().Trim();
                        txtMoadonLeumiDate5.Text = MLC.moadon_leumi_date.ToShortDateString();
                        lblNoEntries5.Text = MLC.No_entries.ToString().Trim();
                        // The combo box is filled from ARR_M_LEUMI.Length, not from No_entries.
                        FillcomboBox(MLC.ARR_M_LEUMI.Length, comboBoxMoadonLeumicard5);
                    }

                }
                catch (Exception ex)
                {
                    // Failures are only shown in a message box; controls already filled keep their
                    // values.
                    MessageBox.Show(ex.Message);
                }
            }
        }
        #endregion
    }
}
