/*
 * Runs three record-editor pages of VectorsForm, each bound to a vector kept in a form field (V12,
 * V15, V18) that Data reads from and writes to a file. For V15 and V18 a Set method reloads the
 * vector and resets the page's buttons, a combo box picks a record, a SetVectorData method fills
 * the text boxes, and a GetChanged method copies edited text back into the in-memory record. A
 * save handler confirms, copies, writes the whole vector and reloads it. Add handlers append a
 * blank record in memory up to MaxOccurs, cancel handlers drop it by reloading, and delete
 * handlers remove the selected record and write at once while keeping one. V15 records are sorted
 * by card type then brand before saving, and can be found by those two numbers.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Model;
using PRUtility;
using System.IO;
namespace TermDataView
{
    public partial class VectorsForm : Form
    {
        //טען כרטיס 
        private void GetChangedVector12()
        {
            // Copies page 6's text boxes into the V12 record picked in comboBoxPage6. V12 is
            // loaded from Data only if it is not yet loaded, so earlier in-memory edits survive.
            // If it still cannot be loaded, nothing is copied.
            string Path = "";
            try
            {
                if (V12 == null) V12 = Data.GetVector_5_12(out Path, null);
                if (V12 != null)
                {
                    int index = comboBoxPage6.SelectedIndex;
                    // manpik has no empty-text guard, so an empty box makes Convert.ToInt32 throw
                    // FormatException. Fields assigned before a throw stay changed in V12.
                    V12.repeat[index].manpik = Convert.ToInt32(txtManpik6.Text);
                    // Operation box N goes to code_and_operation entry N, from 0 to 29, so the
                    // record needs at least 30 entries. Empty text becomes 0, but whitespace-only
                    // text passes IsNullOrEmpty and then fails to parse.
                    V12.repeat[index].code_and_operation[0].operation = string.IsNullOrEmpty(txtOperation6_0.Text) ? 0 : Convert.ToInt32(txtOperation6_0.Text);
                    V12.repeat[index].code_and_operation[1].operation = string.IsNullOrEmpty(txtOperation6_1.Text) ? 0 : Convert.ToInt32(txtOperation6_1.Text);
                    V12.repeat[index].code_and_operation[2].operation = string.IsNullOrEmpty(txtOperation6_2.Text) ? 0 : Convert.ToInt32(txtOperation6_2.Text);
                    V12.repeat[index].code_and_operation[3].operation = string.IsNullOrEmpty(txtOperation6_3.Text) ? 0 : Convert.ToInt32(txtOperation6_3.Text);
                    V12.repeat[index].code_and_operation[4].operation = string.IsNullOrEmpty(txtOperation6_4.Text) ? 0 : Convert.ToInt32(txtOperation6_4.Text);
                    V12.repeat[index].code_and_operation[5].operation = string.IsNullOrEmpty(txtOperation6_5.Text) ? 0 : Convert.ToInt32(txtOperation6_5.Text);
                    V12.repeat[index].code_and_operation[6].operation = string.IsNullOrEmpty(txtOperation6_6.Text) ? 0 : Convert.ToInt32(txtOperation6_6.Text);
                    V12.repeat[index].code_and_operation[7].operation = string.IsNullOrEmpty(txtOperation6_7.Text) ? 0 : Convert.ToInt32(txtOperation6_7.Text);
                    V12.repeat[index].code_and_operation[8].operation = string.IsNullOrEmpty(txtOperation6_8.Text) ? 0 : Convert.ToInt32(txtOperation6_8.Text);
                    V12.repeat[index].code_and_operation[9].operation = string.IsNullOrEmpty(txtOperation6_9.Text) ? 0 : Convert.ToInt32(txtOperation6_9.Text);
                    V12.repeat[index].code_and_operation[10].operation = string.IsNullOrEmpty(txtOperation6_10.Text) ? 0 : Convert.ToInt32(txtOperation6_10.Text);
                    V12.repeat[index].code_and_operation[11].operation = string.IsNullOrEmpty(txtOperation6_11.Text) ? 0 : Convert.ToInt32(txtOperation6_11.Text);
                    V12.repeat[index].code_and_operation[12].operation = string.IsNullOrEmpty(txtOperation6_12.Text) ? 0 : Convert.ToInt32(txtOperation6_12.Text);
                    V12.repeat[index].code_and_operation[13].operation = string.IsNullOrEmpty(txtOperation6_13.Text) ? 0 : Convert.ToInt32(txtOperation6_13.Text);
                    V12.repeat[index].code_and_operation[14].operation = string.IsNullOrEmpty(txtOperation6_14.Text) ? 0 : Convert.ToInt32(txtOperation6_14.Text);
                    V12.repeat[index].code_and_operation[15].operation = string.IsNullOrEmpty(txtOperation6_15.Text) ? 0 : Convert.ToInt32(txtOperation6_15.Text);
                    V12.repeat[index].code_and_operation[16].operation = string.IsNullOrEmpty(txtOperation6_16.Text) ? 0 : Convert.ToInt32(txtOperation6_16.Text);
                    V12.repeat[index].code_and_operation[17].operation = string.IsNullOrEmpty(txtOperation6_17.Text) ? 0 : Convert.ToInt32(txtOperation6_17.Text);
                    V12.repeat[index].code_and_operation[18].operation = string.IsNullOrEmpty(txtOperation6_18.Text) ? 0 : Convert.ToInt32(txtOperation6_18.Text);
                    V12.repeat[index].code_and_operation[19].operation = string.IsNullOrEmpty(txtOperation6_19.Text) ? 0 : Convert.ToInt32(txtOperation6_19.Text);
                    V12.repeat[index].code_and_operation[20].operation = string.IsNullOrEmpty(txtOperation6_20.Text) ? 0 : Convert.ToInt32(txtOperation6_20.Text);
                    V12.repeat[index].code_and_operation[21].operation = string.IsNullOrEmpty(txtOperation6_21.Text) ? 0 : Convert.ToInt32(txtOperation6_21.Text);
                    V12.repeat[index].code_and_operation[22].operation = string.IsNullOrEmpty(txtOperation6_22.Text) ? 0 : Convert.ToInt32(txtOperation6_22.Text);
                    V12.repeat[index].code_and_operation[23].operation = string.IsNullOrEmpty(txtOperation6_23.Text) ? 0 : Convert.ToInt32(txtOperation6_23.Text);
                    V12.repeat[index].code_and_operation[24].operation = string.IsNullOrEmpty(txtOperation6_24.Text) ? 0 : Convert.ToInt32(txtOperation6_24.Text);
                    V12.repeat[index].code_and_operation[25].operation = string.IsNullOrEmpty(txtOperation6_25.Text) ? 0 : Convert.ToInt32(txtOperation6_25.Text);
                    V12.repeat[index].code_and_operation[26].operation = string.IsNullOrEmpty(txtOperation6_26.Text) ? 0 : Convert.ToInt32(txtOperation6_26.Text);
                    V12.repeat[index].code_and_operation[27].operation = string.IsNullOrEmpty(txtOperation6_27.Text) ? 0 : Convert.ToInt32(txtOperation6_27.Text);
                    V12.repeat[index].code_and_operation[28].operation = string.IsNullOrEmpty(txtOperation6_28.Text) ? 0 : Convert.ToInt32(txtOperation6_28.Text);
                    V12.repeat[index].code_and_operation[29].operation = string.IsNullOrEmpty(txtOperation6_29.Text) ? 0 : Convert.ToInt32(txtOperation6_29.Text);




                }
            }
            catch (Exception)
            {
                // Parse errors go to Save6, which shows them and reloads V12 without writing.
                throw;
            }

        }
        //שמור כרטיס
        private void btnSave6_Click(object sender, EventArgs e)
        {
            Save6();
        }
        //חדש
        private void btnAddVec6_Click(object sender, EventArgs e)
        {

            // The cancel button is shown before anything else so the user can back out. The
            // appended record lives only in V12 in memory until it is saved.
            btnCancelAddVec6.Visible = true;
            SetNewDateView12(false);
            #region when ok
            string Path = "";
            int index = 0;
            // Sets the length of the new record's code_and_operation array from the record type's
            // fixed Occurs count.
            int OPTMP_OCCURS = RepeatVector_12.Occurs;


            // Loads only when V12 is null, so records appended or edited earlier in this session
            // are kept.
            if (V12 == null) V12 = Data.GetVector_5_12(out Path, null);
            if (V12 != null)
            {
                int NO_REC_TMP = V12.no_entries + 1;
                // The limit is checked against no_entries, not the array length. For example, if
                // MaxOccurs were 10 and no_entries is 10, NO_REC_TMP is 11 and the add is refused.
                // SetVector12 then resets the page.
                if (NO_REC_TMP > VectorInfo_5_12.MaxOccurs)
                {
                    MessageBox.Show("הוספה אסורה");
                    SetVector12();
                    return;
                }
                // Grows the array by one slot at the end and increments no_entries to match, so
                // the new record's index is the old length.
                int Redim_OPTMP = V12.repeat.Length + 1;
                V12.repeat = (RepeatVector_12[])Helper.Redim(V12.repeat, Redim_OPTMP);
                index = V12.repeat.Length - 1;
                V12.no_entries++;
            }
            else
            {
                // No vector could be loaded, so a fresh one is started that holds just this
                // record.
                V12 = new VectorInfo_5_12();
                V12.no_entries = 1;
                index = 0;
                Helper.Resize(ref V12.repeat, 1);
            }
            // The slot gets a new object, and each code_and_operation entry is created in the
            // loop. Later writes to .operation then find real objects instead of null.
            V12.repeat[index] = new RepeatVector_12();

            V12.repeat[index].code_and_operation = new CodeAndOperationVector_12[OPTMP_OCCURS];
            for (int i = 0; i < V12.repeat[index].code_and_operation.Length; i++)
            {
                V12.repeat[index].code_and_operation[i] = new CodeAndOperationVector_12();
            }

            // The page list is rebuilt for the new length and the last entry, the record just
            // appended, is selected.
            FillcomboBox(V12.repeat.Length, comboBoxPage6);
            comboBoxPage6.SelectedIndex = V12.repeat.Length - 1;
            #endregion
        }
        //בטל
        private void btnCancelAddVec6_Click(object sender, EventArgs e)
        {
            //ניקוי
            comboBoxPage6.Visible = true;
            btnForv6.Visible = true;
            btnPrev6.Visible = true;
            // SetVector12 rebuilds page 6. Nothing in this handler writes V12, so the appended
            // record has not reached the file.
            SetVector12();
            btnCancelAddVec6.Visible = false;
        }

        //-------------------------------------------------------------------------
        #region VECTORINFO_5_15-PAGE 7
        private void SetVector15()
        {
            // Reloads V15 from Data on every call, discarding any unsaved in-memory change, and
            // resets page 7's buttons. The save, cancel and delete handlers call it so the page
            // reflects what the file holds.
            string pathTmp = "";
            btnCancelAddVec7.Visible = false;
            btnSave7.Visible = false;
            #region when ok
            try
            {
                V15 = Data.GetVector_5_15(out pathTmp, null);
                if (V15 != null)
                {
                    btnAddVec7.Visible = false;
                    SetNewDateView15(true);
                    // Search controls are offered only when there is more than one record to
                    // choose among.
                    if (V15.repeat.Length > 1)
                    {
                        EditeView7(true);
                    }
                }
                else
                {
                    // A file that exists but could not be read is reported as an error. A missing
                    // file or an empty path starts a new vector instead.
                    if (!string.IsNullOrWhiteSpace(pathTmp) && !Helper.IsFileNotExist(pathTmp))
                    {
                        MessageBox.Show("ERROR receive data from file! " + pathTmp);

                    }
                    else//if the file not exist
                    {
                        SetNewDateView15(false);
                        // Starts a blank vector with one default record and hides navigation, so
                        // the user fills that single record as the first entry.
                        V15 = new VectorInfo_5_15();
                        V15.no_entries = 1;
                        int index = 0;
                        Helper.Resize<Repetitions_5_15>(ref V15.repeat, 1);
                        V15.repeat[index] = new Repetitions_5_15();
                    }
                    btnAddVec7.Visible = false;
                    EditeView7(false);
                }
                // The label shows no_entries, while the combo list is sized by the array length.
                lblNoEntries7.Text = V15.no_entries.ToString();
                FillcomboBox(V15.repeat.Length, comboBoxPage7);

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            #endregion

        }

        private void EditeView7(bool v)
        {

            // Search controls follow v, and both search boxes are cleared on every call so an old
            // query does not carry over.
            if (v)
            {
                btnDelete7.Visible = false;
            }
            else
            { btnDelete7.Visible = v; }
            btnSearch7.Visible = v;
            txtSearchCardType7.Visible = v;
            txtSearchBrand7.Visible = v;
            label1.Visible = v;
            label79.Visible = v;
            txtSearchCardType7.Text = "";
            txtSearchBrand7.Text = "";
        }

        //btnAddVec7
        private void SetNewDateView15(bool d)
        {
            // Navigation follows d. The cancel button is hidden only when navigation comes back.
            // When d is false it is left to the caller, as btnAddVec7_Click shows it itself.
            btnForv7.Visible = d;
            btnPrev7.Visible = d;
            comboBoxPage7.Visible = d;
            if (d)
            {
                btnCancelAddVec7.Visible = false;
            }
        }
        private void SetVectorData15(int index)
        {
            // Fills page 7's boxes from the record at index. An index at or past the array end
            // shows an error instead of reading.
            string pathTmp = "";
            try
            {
                if (V15 == null) V15 = Data.GetVector_5_15(out pathTmp, null);
                if (V15 != null && index < V15.repeat.Length)
                {
                    // Each number is shown through ToString in the same box that
                    // GetChangedVectorData15 later parses back with Convert.ToInt32, field for
                    // field.
                    txtBrand7.Text = V15.repeat[index].brand.ToString();
                    txtCardType3_7.Text = V15.repeat[index].card_type.ToString();
                    txtDcode7.Text = V15.repeat[index].dcode.ToString();
                    txtSpType7.Text = V15.repeat[index].sp_type.ToString();
                    txtFloorNo7.Text = V15.repeat[index].floor_no.ToString();
                    txtMTop_UpUnits7.Text = V15.repeat[index].m_top_up_units.ToString();
                    txtMForeignCurr7.Text = V15.repeat[index].m_foreign_curr.ToString();
                    txtMNumPaymentAuth7.Text = V15.repeat[index].m_num_payment_auth.ToString();
                    txtMPhoneAuth7.Text = V15.repeat[index].m_phone_auth.ToString();
                    txtMCreditAuth7.Text = V15.repeat[index].m_credit_auth.ToString();
                    txtMImmAuth7.Text = V15.repeat[index].m_imm_auth.ToString();
                    txtMSug2Auth7.Text = V15.repeat[index].m_sug2_auth.ToString();
                    txtMDeferredAuth7.Text = V15.repeat[index].m_deferred_auth.ToString();
                    txtMTopUpAuth7.Text = V15.repeat[index].m_top_up_auth.ToString();
                    txtMStndOrdrAuth7.Text = V15.repeat[index].m_stnd_ordr_auth.ToString();
                    txtMIpayAuth7.Text = V15.repeat[index].m_ipay_auth.ToString();
                    txtNoPauseOverFloor7.Text = V15.repeat[index].m_no_pause_over_floor.ToString();
                    txtCheckScode7.Text = V15.repeat[index].check_scode.ToString();
                    txtMRagilAuth7.Text = V15.repeat[index].m_ragil_auth.ToString();
                }
                else
                {
                    MessageBox.Show("ERROR receive data from file!");
                }

            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }


        //-----
        private void comboBoxPage7_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Shows the chosen record, then enables Prev and Next by position. With 3 items,
                // index 0 disables Prev, index 2 disables Next, and index 1 enables both. With one
                // item, both are disabled.
                SetVectorData15(comboBoxPage7.SelectedIndex);
                if (comboBoxPage7.SelectedIndex <= 0)
                {
                    btnPrev7.Enabled = false;
                }
                else {
                    btnPrev7.Enabled = true;
                }
                if (comboBoxPage7.SelectedIndex == comboBoxPage7.Items.Count - 1)
                {
                    btnForv7.Enabled = false;
                }
                else
                {
                    btnForv7.Enabled = true;
                }
            }
            catch { }
        }
        private void btnForv7_Click(object sender, EventArgs e)
        {
            // Raising SelectedIndex fires comboBoxPage7_SelectedIndexChanged, which shows the
            // record. That handler disables this button on the last item, so the index cannot step
            // past the end.
            comboBoxPage7.SelectedIndex++;
        }
        private void btnPrev7_Click(object sender, EventArgs e)
        {
            // The change handler disables this button at index 0, so the index does not go below
            // the first item.
            comboBoxPage7.SelectedIndex--;
        }

        // Set while GetChangedVectorData15 has not copied every field into the record.
        private bool getChanged15Failed;

        private void GetChangedVectorData15()
        {
            // The flag is set before any work, so every early exit leaves it set for Save7: V15
            // unavailable, a parse error, or a bad index.
            getChanged15Failed = true;
            string Path = "";
            try
            {
                if (V15 == null) V15 = Data.GetVector_5_15(out Path, null);
                if (V15 != null)
                {
                    int index = comboBoxPage7.SelectedIndex;
                    // Fields are parsed one at a time in this order. If one fails, those before it
                    // are already stored in V15, which is why Save7 reloads through SetVector15
                    // when the flag stays set.
                    V15.repeat[index].brand = Convert.ToInt32(txtBrand7.Text.Trim());
                    V15.repeat[index].card_type = Convert.ToInt32(txtCardType3_7.Text);
                    V15.repeat[index].dcode = Convert.ToInt32(txtDcode7.Text);
                    V15.repeat[index].sp_type = Convert.ToInt32(txtSpType7.Text);
                    V15.repeat[index].floor_no = Convert.ToInt32(txtFloorNo7.Text);
                    V15.repeat[index].m_top_up_units = Convert.ToInt32(txtMTop_UpUnits7.Text);
                    V15.repeat[index].m_foreign_curr = Convert.ToInt32(txtMForeignCurr7.Text);
                    V15.repeat[index].m_num_payment_auth = Convert.ToInt32(txtMNumPaymentAuth7.Text);
                    V15.repeat[index].m_phone_auth = Convert.ToInt32(txtMPhoneAuth7.Text);
                    V15.repeat[index].m_credit_auth = Convert.ToInt32(txtMCreditAuth7.Text);
                    V15.repeat[index].m_imm_auth = Convert.ToInt32(txtMImmAuth7.Text);
                    V15.repeat[index].m_sug2_auth = Convert.ToInt32(txtMSug2Auth7.Text);
                    V15.repeat[index].m_deferred_auth = Convert.ToInt32(txtMDeferredAuth7.Text);
                    V15.repeat[index].m_top_up_auth = Convert.ToInt32(txtMTopUpAuth7.Text);
                    V15.repeat[index].m_stnd_ordr_auth = Convert.ToInt32(txtMStndOrdrAuth7.Text);
                    V15.repeat[index].m_ipay_auth = Convert.ToInt32(txtMIpayAuth7.Text);
                    V15.repeat[index].m_no_pause_over_floor = Convert.ToInt32(txtNoPauseOverFloor7.Text);
                    V15.repeat[index].check_scode = Convert.ToInt32(txtCheckScode7.Text);
                    V15.repeat[index].m_ragil_auth = Convert.ToInt32(txtMRagilAuth7.Text);
                    // Cleared only here, after all 19 fields have been assigned.
                    getChanged15Failed = false;

                }
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }

        //שמירת כרטיס
        private void Save7()
        {
            try
            {
                // Nothing is copied or written unless the user answers Yes.
                if (MessageBox.Show("?האם ברצונך לשמור את השינויים", " תשומת-לב", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.Yes)
                {
                    string pathTmp = "";
                    int BrandTmp = 0;
                    int CartTypeTmp = 0;
                    // Card type and brand are read before the sort moves the record, so it can be
                    // found again afterwards. A parse error here goes to the catch below, which
                    // shows it and reloads.
                    CartTypeTmp = Convert.ToInt32(txtCardType3_7.Text);
                    BrandTmp = Convert.ToInt32(txtBrand7.Text.Trim());
                    GetChangedVectorData15();
                    // Some fields may already have been copied into V15, so the page is reloaded
                    // from the file to drop that partial update.
                    if (getChanged15Failed)
                    {
                        SetVector15();
                        return;
                    }
                    if (V15 == null) V15 = Data.GetVector_5_15(out pathTmp, null);

                    if (V15 != null)
                    {
                        //מיון לפי כרטיס ו מותג
                        if (V15.repeat != null && V15.repeat.Length > 1)
                        {
                            // Orders records by card_type, then brand. For example, (card 2, brand
                            // 7), (card 1, brand 9), (card 2, brand 3) becomes (1,9), (2,3),
                            // (2,7). The file therefore stores them sorted.
                            V15.repeat = V15.repeat.OrderBy(c => c.card_type).ThenBy(b => b.brand).ToArray();
                        }

                        // On a failed write, V15 is reloaded from the file first, discarding the
                        // edit and the sort, and then the error is shown.
                        if (!Data.WriteToVectorInfo_5_15(V15, null))
                        {
                            SetVector15();
                            MessageBox.Show("Error write new data to file !");
                        }
                        else
                        {
                            V15 = Data.GetVector_5_15(out pathTmp, null);
                            SetVector15();
                            // Finds the first record with the saved card type and brand. In the
                            // sort example, saving (card 2, brand 7) finds index 2 and selects it,
                            // so the user stays on the edited record.
                            var queryTmp = V15.repeat.Select((s, index) => new { index, s }).Where(x => x.s.card_type == CartTypeTmp && x.s.brand == BrandTmp).Select(x => x.index).ToList();
                            if (queryTmp.Count > 0) comboBoxPage7.SelectedIndex = queryTmp[0];
                        }
                    }
                }
                else
                {
                    // On No, the boxes are refilled from the stored record, undoing what was
                    // typed.
                    SetVectorData15(comboBoxPage7.SelectedIndex);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                // Any error reloads V15 from the file, so a half-finished change is not kept in
                // memory.
                SetVector15();
            }
        }

        private void btnSave7_Click(object sender, EventArgs e)
        {
            Save7();
        }


        private void btnAddVec7_Click(object sender, EventArgs e)
        {
            // Appends a default record to V15 in memory, hiding navigation and search while it is
            // filled in. Save7 writes it with the rest of the vector, and btnCancelAddVec7_Click
            // drops it.
            btnCancelAddVec7.Visible = true;
            SetNewDateView15(false);
            EditeView7(false);
            #region when ok
            string pathTmp = "";
            int index = 0;
            if (V15 == null) V15 = Data.GetVector_5_15(out pathTmp, null);
            if (V15 != null)
            {
                int NO_REC_TMP = V15.no_entries + 1;
                // The same limit rule as page 6: once no_entries equals MaxOccurs, NO_REC_TMP
                // exceeds it and the add is refused, and the page is reloaded.
                if (NO_REC_TMP > VectorInfo_5_15.MaxOccurs)
                {
                    MessageBox.Show("הוספה אסורה");
                    SetVector15();
                    return;
                }
                int Redim_OPTMP = V15.repeat.Length + 1;
                // Grows the array by one and increments no_entries to match, so the new record
                // sits at the old length.
                V15.repeat = (Repetitions_5_15[])Helper.Redim(V15.repeat, Redim_OPTMP);
                index = V15.repeat.Length - 1;
                V15.no_entries++;
            }
            else
            {
                V15 = new VectorInfo_5_15();
                V15.no_entries = 1;
                index = 0;
                Helper.Resize(ref V15.repeat, 1);
            }
            // The new record starts with the default values of Repetitions_5_15.
            V15.repeat[index] = new Repetitions_5_15();
            FillcomboBox(V15.repeat.Length, comboBoxPage7);
            // Selecting the last entry shows the new record's default values in the boxes.
            comboBoxPage7.SelectedIndex = V15.repeat.Length - 1;
            lblNoEntries7.Text = V15.no_entries.ToString();
            #endregion
        }
        //בטל
        private void btnCancelAddVec7_Click(object sender, EventArgs e)
        {
            // SetVector15 reloads V15 from the file, so the appended, unsaved record disappears.
            SetNewDateView15(true);
            EditeView7(true);
            SetVector15();
        }

        //מחיקת כרטיס
        private void btnDelete7_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("?האם ברצונך למחוק את הרשומה", " תשומת-לב", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.Yes)
            {
                // Deleting needs more than one record, so this button never leaves the vector
                // empty. The change is written at once, with no separate save.
                if (V15 != null && V15.repeat.Length > 1)
                {
                    try
                    {
                        // Removes the record at the selected position and decrements no_entries
                        // with it.
                        V15.repeat = Util.RemoveAt(V15.repeat, comboBoxPage7.SelectedIndex);
                        V15.no_entries--;

                        // On a failed write, V15 is reloaded from the file, which brings the
                        // removed record back in memory.
                        if (!Data.WriteToVectorInfo_5_15(V15, null))
                        {
                            SetVector15();
                            MessageBox.Show("Error write new data to file !");
                        }
                        else
                        {
                            //מיון לפי כרטיס ו מותג
                            if (V15.repeat != null && V15.repeat.Length > 1)
                            {
                                V15.repeat = V15.repeat.OrderBy(c => c.card_type).ThenBy(b => b.brand).ToArray();
                            }
                                SetVector15();
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                        SetVector15();
                    }
                }
            }
        }

        private void btnSearch7_Click(object sender, EventArgs e)
        {
            // Each search box is checked first for empty text and then for digits. The first
            // failure shows a message and returns before V15 is touched.
            if (string.IsNullOrWhiteSpace(txtSearchCardType7.Text))
            {
                MessageBox.Show("Card type is empty!!! Enter number and try again...");
                return;
            }
            if (string.IsNullOrWhiteSpace(txtSearchBrand7.Text))
            {
                MessageBox.Show("Bרשמג is empty!!! Enter number of Brand and try again...");
                return;
            }
            if (!Helper.IsNumericType(txtSearchCardType7.Text))
            {

                MessageBox.Show("Card type is not correct format!!! Enter only digits number and try again...");
                return;

            }
            if (!Helper.IsNumericType(txtSearchBrand7.Text))
            {

                MessageBox.Show("Brand is not correct format!!! Enter only digits number and try again...");
                return;

            }
            try
            {
                // Conversion sits inside try, so a number too large for Int32 is shown as a
                // message.
                int C_T = Convert.ToInt32(txtSearchCardType7.Text);
                int B_R = Convert.ToInt32(txtSearchBrand7.Text);
                // Matches on both card type and brand. If several records match, the one with the
                // lowest index is taken.
                var query = V15.repeat.Select((s, index) => new { index, s }).Where(x => x.s.card_type == C_T && x.s.brand == B_R).Select(x => x.index).ToList();

                if (query.Count > 0)
                {
                    // Setting the index shows the found record through the change handler. The
                    // boxes are cleared only on success, so a failed search keeps the text for
                    // correction.
                    comboBoxPage7.SelectedIndex = query[0];
                    txtSearchCardType7.Text = "";
                    txtSearchBrand7.Text = "";
                }
                else
                {
                    MessageBox.Show("Card type is not found...");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);

            }
        }
        #endregion
        #region VECTORINFO_5_18-7
        //מצב ניקוי
        private void SetVector18()
        {

            // Reloads V18 from Data on every call and resets page 9's buttons. It follows the same
            // rules as SetVector15, but each entry here is a single string.
            string pathTmp = "";
            btnCancelAddVec9.Visible = false;
            btnSave9.Visible = false;
            #region when ok
            try
            {
                V18 = Data.GetVector_5_18(out pathTmp, null);
                if (V18 != null)
                {
                    btnAddVec9.Visible = false;
                    SetNewDateView18(true);
                    if (V18.repetitions.Length > 1)
                    {
                        EditeView9(true);
                    }
                }
                else
                {
                    // A file that exists but could not be read is an error. A missing file or an
                    // empty path starts a new vector.
                    if (!string.IsNullOrWhiteSpace(pathTmp) && !Helper.IsFileNotExist(pathTmp))
                    {
                        MessageBox.Show("ERROR receive data from file! " + pathTmp);

                    }
                    else//if the file not exist
                    {
                        SetNewDateView18(false);
                        V18 = new VectorInfo_5_18();
                        V18.no_entries = 1;
                        int index = 0;
                        Helper.Resize<string>(ref V18.repetitions, 1);
                        // The blank entry is set to "" rather than left null, because
                        // SetVectorData18 calls Trim on whatever entry it shows.
                        V18.repetitions[index] = "";
                    }
                    btnAddVec9.Visible = false;
                    EditeView9(false);
                }
                lblNoEntries9.Text = V18.no_entries.ToString();
                FillcomboBox(V18.repetitions.Length, comboBoxPage9);

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            #endregion
        }
        private void EditeView9(bool v)
        {

            // Search controls follow v, and the search box is cleared on every call.
            if (v)
            {
                btnDelete9.Visible = false;
            }
            else
            {
                btnDelete9.Visible = v;
            }
            btnSearch9.Visible = v;
            txtSearch9.Visible = v;
            txtSearch9.Text = "";
        }
        //btnAddVec9
        private void SetNewDateView18(bool d)
        {
            // Navigation follows d, and the cancel button is hidden only when navigation comes
            // back.
            btnForv9.Visible = d;
            btnPrev9.Visible = d;
            comboBoxPage9.Visible = d;
            if (d)
            {
                btnCancelAddVec9.Visible = false;
            }
        }
        //טעינת מקטין
        private void SetVectorData18(int index)
        {
            string pathTmp = "";
            try
            {
                if (V18 == null) V18 = Data.GetVector_5_18(out pathTmp, null);
                // An index at or past the end shows an error instead of reading the array.
                if (V18 != null && index < V18.repetitions.Length)
                {
                    // The stored name is shown without surrounding whitespace.
                    txtCardName9.Text = V18.repetitions[index].Trim();
                }
                else
                {
                    MessageBox.Show("ERROR receive data from file!");
                }

            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }


        //-----
        private void comboBoxPage9_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The same position rule as page 7: Prev is disabled at index 0, Next at the last
                // item, and both when there is one item.
                SetVectorData18(comboBoxPage9.SelectedIndex);
                if (comboBoxPage9.SelectedIndex <= 0)
                {
                    btnPrev9.Enabled = false;
                }
                else
                {
                    btnPrev9.Enabled = true;
                }
                if (comboBoxPage9.SelectedIndex == comboBoxPage9.Items.Count - 1)
                {
                    btnForv9.Enabled = false;
                }
                else
                {
                    btnForv9.Enabled = true;
                }
            }
            catch
            {
            }
        }
        private void btnPrev9_Click(object sender, EventArgs e)
        {
            // The change handler disables Prev at index 0, so this step stays in range.
            comboBoxPage9.SelectedIndex--;
        }

        private void btnForv9_Click(object sender, EventArgs e)
        {
            // The change handler disables Next on the last item, so this step stays in range.
            comboBoxPage9.SelectedIndex++;
        }

        private void GetChangedVectorData18()
        {
            // Stores the trimmed name at the selected position. There is nothing to parse, so
            // there is no failure flag. An error here is shown and swallowed, and Save9 goes on to
            // write whatever V18 holds.
            string path = "";
            try
            {
                if (V18 == null) V18 = Data.GetVector_5_18(out path, null);
                if (V18 != null)
                {
                    int index = comboBoxPage9.SelectedIndex;
                    V18.repetitions[index] = txtCardName9.Text.Trim();
                }
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }

        //שמירת מקטין
        private void Save9()
        {
            try
            {
                if (MessageBox.Show("?האם ברצונך לשמור את השינויים", " תשומת-לב", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.Yes)
                {
                    string pathTmp = "";
                    // The box text is copied before the index is remembered. Page 9 is not sorted,
                    // so the same position still points at this entry after the reload.
                    GetChangedVectorData18();
                    int indexTmp = comboBoxPage9.SelectedIndex;
                    if (V18 == null) V18 = Data.GetVector_5_18(out pathTmp, null);
                    if (V18 != null)
                    {
                        // A failed write reloads V18 from the file, dropping the in-memory change,
                        // before the error is shown.
                        if (!Data.WriteToVectorInfo_5_18(V18, null))
                        {
                            SetVector18();
                            MessageBox.Show("Error write new data to file !");
                        }
                        else
                        {
                            V18 = Data.GetVector_5_18(out pathTmp, null);
                            SetVector18();
                            // Reselects the saved entry after SetVector18 has rebuilt the list.
                            comboBoxPage9.SelectedIndex = indexTmp;
                        }
                    }
                }
                else
                {
                    // On No, the box is refilled from the stored entry, undoing the typed text.
                    SetVectorData18(comboBoxPage9.SelectedIndex);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                SetVector18();
            }
        }

        private void btnSave9_Click(object sender, EventArgs e)
        {
            Save9();
        }
        //חדש
        private void btnAddVec9_Click(object sender, EventArgs e)
        {
            //סידור כפתורים
            btnCancelAddVec9.Visible = true;
            // Navigation and search are hidden while the new entry is filled in. Save9 writes it,
            // and btnCancelAddVec9_Click drops it by reloading.
            SetNewDateView18(false);
            EditeView9(false);
            #region when ok
            string pathTmp = "";
            int index = 0;
            if (V18 == null) V18 = Data.GetVector_5_18(out pathTmp, null);
            if (V18 != null)
            {
                int NO_REC_TMP = V18.no_entries + 1;
                // Refused once no_entries already equals MaxOccurs, and the page is reloaded.
                if (NO_REC_TMP > VectorInfo_5_18.MaxOccurs)
                {
                    MessageBox.Show("הוספה אסורה");
                    SetVector18();
                    return;
                }
                int Redim_OPTMP = V18.repetitions.Length + 1;
                V18.repetitions = (string[])Helper.Redim(V18.repetitions, Redim_OPTMP);
                index = V18.repetitions.Length - 1;
                V18.no_entries++;
                // The new slot is set to "" so SetVectorData18 can Trim it when the selection
                // below shows it.
                V18.repetitions[index] = "";
            }
            else
            {
                V18 = new VectorInfo_5_18();
                V18.no_entries = 1;
                index = 0;
                Helper.Resize(ref V18.repetitions, 1);
                V18.repetitions[index] = "";
            }
            FillcomboBox(V18.repetitions.Length, comboBoxPage9);
            // Selecting the last entry puts the new, empty name on screen for editing.
            comboBoxPage9.SelectedIndex = V18.repetitions.Length - 1;
            lblNoEntries9.Text = V18.no_entries.ToString();
            #endregion
        }

        //בטל
        private void btnCancelAddVec9_Click(object sender, EventArgs e)
        {
            SetNewDateView18(true);
            EditeView9(true);
            // SetVector18 reloads V18 from the file, so the appended, unsaved entry is dropped.
            SetVector18();
        }


        //מחיקה
        private void btnDelete9_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("?האם ברצונך למחוק את הרשומה", " תשומת-לב", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.Yes)
            {

                // Deleting needs more than one entry, so at least one always remains. The removal
                // is written immediately.
                if (V18 != null && V18.repetitions.Length > 1)
                {
                    try
                    {
                        // Removes the entry at the selected position and decrements no_entries
                        // with it.
                        V18.repetitions = Util.RemoveAt(V18.repetitions, comboBoxPage9.SelectedIndex);
                        V18.no_entries--;

                        if (V18 != null)
                        {
                            // A failed write reloads V18 from the file, restoring the removed
                            // entry in memory.
                            if (!Data.WriteToVectorInfo_5_18(V18, null))
                            {
                                SetVector18();
                                MessageBox.Show("Error write new data to file !");
                            }
                            else
                            {
                                string path = "";
                                // After a good write, V18 is read back from the file and the page
                                // is rebuilt from it.
                                V18 = Data.GetVector_5_18(out path, null);
                                SetVector18();
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                        SetVector18();
                    }
                }
            }
        }
        #endregion
        #region VECTORINFO_5_35
        #endregion
    }
}
