/*
 * Edits the records of five stored vectors (41, 44, 64, 80 and 81) one page at a time. Each vector
 * lives in a form field (V41, V44, V64, V80 or V81) that all handlers of its page share, and each
 * method loads it from Data.GetVector_5_* when it is still null. SetVector44, SetVector64,
 * SetVector80 and SetVector81 read their vector from the file, or build a one-entry blank vector
 * when the file is missing, and size the page combo box to the record count. Choosing a page
 * copies that record into the text boxes and enables Prev and Forward by position, and the combo
 * box's SelectedIndex is the cursor used by every display and write-back. Save13, Save15 and
 * Save16 confirm with the user, copy the boxes back through the GetChanged methods, write with
 * Data.WriteToVectorInfo_5_* and reload. The Add handlers append one blank record, refuse it
 * beyond the vector's maximum entry count and select it, and the Cancel handlers call the page's
 * SetVector method again.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using PRUtility;
using Model;
using BLL;

namespace TermDataView
{
    public partial class VectorsForm : Form
    {
        /// <summary>
        /// Copies the page-12 edit boxes back into the V41 record at the index selected in
        /// comboBoxPage12, loading V41 first if it is still null. Every field goes through
        /// Convert.ToInt32, so non-numeric text throws FormatException and the catch rethrows it to
        /// the caller. Fields assigned before the failing one keep their new values.
        /// </summary>
        private void GetChangedVector41()
        {
            // msgError only receives the loader's error text and is not shown by this method.
            string msgError = "";
            try
            {
                if (V41 == null)
                    V41 = Data.GetVector_5_41(out msgError);
                if (V41 != null)
                {
                    // Only this box maps blank or whitespace text to "0"; an empty string in any
                    // of the other boxes makes Convert.ToInt32 throw FormatException.
                    V41.future_manpik_vec_gen = Convert.ToInt32((!String.IsNullOrWhiteSpace(txtFutureManpikVecGen12.Text)) ? txtFutureManpikVecGen12.Text.ToString() : "0");
                    // SelectedIndex is -1 when no page is selected, and then every repeat[idx]
                    // access below throws IndexOutOfRangeException.
                    int idx = comboBoxPage12.SelectedIndex;
                    V41.repeat[idx].manpik = Convert.ToInt32(txtManpik12.Text);
                    V41.repeat[idx].dcode = Convert.ToInt32(txtDcode12.Text);
                    V41.repeat[idx].card_type = Convert.ToInt32(txtCardType12.Text);
                    V41.repeat[idx].sp_type = Convert.ToInt32(txtSpType12.Text);
                    V41.repeat[idx].floor_no = Convert.ToInt32(txtFloorNo12.Text);
                    V41.repeat[idx].m_foreign_curr = Convert.ToInt32(txtMspecialCurr12.Text);
                    V41.repeat[idx].m_num_payment_auth = Convert.ToInt32(txtNumPaymentAuth12.Text);
                    V41.repeat[idx].m_phone_auth = Convert.ToInt32(MphoneAuth12.Text);
                    V41.repeat[idx].m_credit_auth = Convert.ToInt32(McreditAuth12.Text);
                    V41.repeat[idx].m_imm_auth = Convert.ToInt32(txtMimmAuth12.Text);
                    V41.repeat[idx].m_sug2_auth = Convert.ToInt32(txtMsug2Auth12.Text);
                    V41.repeat[idx].m_top_up_units = Convert.ToInt32(txtMTopUpUnits12.Text);
                    V41.repeat[idx].m_deferred_auth = Convert.ToInt32(txtMdeferredAuth12.Text);
                    V41.repeat[idx].m_top_up_auth = Convert.ToInt32(txtMtopUpAuth12.Text);
                    V41.repeat[idx].m_stnd_ordr_auth = Convert.ToInt32(txtMrecurrent12.Text);
                    V41.repeat[idx].m_ipay_auth = Convert.ToInt32(txtMipayAuth12.Text);
                    V41.repeat[idx].m_no_pause_over_floor = Convert.ToInt32(txtNoPauseOverFloor12.Text);
                    V41.repeat[idx].check_scode = Convert.ToInt32(txtCheckScode12.Text);
                    V41.repeat[idx].m_ragil_auth = Convert.ToInt32(txtMRagilAuth12.Text);

                }

            }
            catch (Exception)
            {
                // A bare throw keeps the original exception and its stack trace, so the caller
                // decides how to report a bad value.
                throw;
            }
        }

        private void btnSave12_Click(object sender, EventArgs e)
        {
            Save12();
        }

        /// <summary>
        /// Appends one blank record to V41 and makes it the current page. The Add button is swapped
        /// for Cancel so the user can back out through btnCancelAddVec12_Click.
        /// </summary>
        private void btnAddVec12_Click(object sender, EventArgs e)
        {
            btnCancelAddVec12.Visible = true;
            btnAddVec12.Visible = false;
            SetNewDateView41(false);
            string msgError = "";
            int idx = 0;
            // Loading here when V41 is null makes the entry count and the limit check below apply
            // to the stored data rather than to an empty vector.
            if (V41 == null)
                V41 = Data.GetVector_5_41(out msgError);
            if (V41 != null)
            {
                // The limit is checked against no_entries, not the array length. If MaxOccur were
                // 5 and five entries were stored, 6 > 5, so the add is refused, a message is shown
                // and SetVector41 rebuilds the page before returning.
                int noEntries = V41.no_entries + 1;
                if (noEntries > VectorInfo_5_41.MaxOccur)
                {
                    MessageBox.Show("הוספה אסורה");
                    SetVector41();
                    return;
                }
                // Example: a three-slot array is redimensioned to four, idx points at slot 3 and
                // no_entries goes from 3 to 4, so the array and the count both grow by one.
                int len = V41.repeat.Length + 1;
                V41.repeat = (Repetitions_5_41[])Helper.Redim(V41.repeat, len);
                idx = V41.repeat.Length - 1;
                V41.no_entries++;
            }
            else
            {
                // When nothing could be loaded, a fresh vector with a single slot is started, and
                // idx stays 0.
                V41 = new VectorInfo_5_41();
                V41.no_entries = 1;
                idx = 0;
                //resize vector data
                Helper.Resize(ref V41.repeat, 1);
            }

            // Both branches end here, so the new last slot gets a fresh record whether the vector
            // was loaded or newly created.
            V41.repeat[idx] = new Repetitions_5_41();
            // Rebuilding the combo box with the new length and then selecting its last item raises
            // SelectedIndexChanged for the new page.
            FillcomboBox(V41.repeat.Length, comboBoxPage12);
            comboBoxPage12.SelectedIndex = V41.repeat.Length - 1;
        }

        /// <summary>
        /// Cancel calls SetNewDateView41 with true and then SetVector41 to rebuild the page. The
        /// appended record is not removed by this handler itself.
        /// </summary>
        private void btnCancelAddVec12_Click(object sender, EventArgs e)
        {
            SetNewDateView41(true);
            SetVector41();
        }

        /// <summary>
        /// Loads vector 44 into V44 and rebuilds page 13. If the loader returns null with a blank
        /// message, or with a message that Helper.IsFileNotExist recognises, a one-entry blank
        /// vector is built so the page can still be edited. Any other non-blank message is shown
        /// instead. Cancel and Save are hidden at the start of each reload.
        /// </summary>
        private void SetVector44()
        {
            string msgError = "";
            btnCancelAddVec13.Visible = false;
            btnsave13.Visible = false;
            try
            {
                V44 = Data.GetVector_5_44(out msgError);
                if (V44 == null)
                {

                    // Only a non-blank message that Helper.IsFileNotExist does not recognise
                    // counts as a read error; a missing file falls through to the blank-vector
                    // branch.
                    if (!String.IsNullOrWhiteSpace(msgError) && !Helper.IsFileNotExist(msgError))
                        MessageBox.Show("ERROR receive data from file! " + msgError);
                    else
                    {
                        SetNewDateView44(false);
                        // no_entries is set to 1 by hand to match the one-slot array made below,
                        // because the label and the add limit read no_entries rather than the
                        // array length.
                        V44 = new VectorInfo_5_44();
                        V44.no_entries = 1;
                        int idx = 0;
                        int occur = ManpikDefs_5_44.Occurs;
                        //resize vector data
                        Helper.Resize(ref V44.manpik_defs, 1);
                        V44.manpik_defs[idx] = new ManpikDefs_5_44();
                        // card_name is sized from ManpikDefs_5_44.Occurs and every slot is set to
                        // String.Empty, because SetVectorData44 calls Trim on indexes 0 to 37 and
                        // a null element there would throw.
                        V44.manpik_defs[idx].card_name = new String[occur];
                        for (int j = 0; j < V44.manpik_defs[idx].card_name.Length; j++)
                        {
                            V44.manpik_defs[idx].card_name[j] = String.Empty;
                        }
                    }
                    // The Add button ends up hidden on both the loaded and the blank path.
                    btnAddVec13.Visible = false;
                }
                else
                {
                    btnAddVec13.Visible = false;
                    SetNewDateView44(true);
                }

                //view only lable for number of entries
                lblNoEntries13.Text = V44.no_entries.ToString().Trim();
                //view comboBox items
                FillcomboBox(V44.manpik_defs.Length, comboBoxPage13);

            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
            }
        }

        /// <summary>
        /// When d is true, the Prev and Forward buttons and the page combo box are shown for
        /// browsing, and Cancel is hidden. When d is false, the browsing controls are hidden and
        /// Cancel is left as the caller set it, which is how btnAddVec13_Click keeps Cancel visible
        /// during an add.
        /// </summary>
        private void SetNewDateView44(bool d)
        {
            btnForv13.Visible = d;
            btnPrev13.Visible = d;
            comboBoxPage13.Visible = d;
            if (d)
            {
                btnCancelAddVec13.Visible = false;
            }
        }

        /// <summary>
        /// Copies record index of V44 into txtManpik13 and the 38 card-name boxes, loading V44
        /// first if needed. Only the upper bound is checked, so an index of -1 reaches the array
        /// and the catch shows its exception. An index at or past the end, or a null V44, shows the
        /// generic read error instead. A null record leaves the boxes unchanged.
        /// </summary>
        private void SetVectorData44(int index)
        {
            string msgError = "";
            try
            {
                if (V44 == null)
                    V44 = Data.GetVector_5_44(out msgError);

                if (V44 != null && index < V44.manpik_defs.Length)
                {
                    ManpikDefs_5_44 ManpikDef = V44.manpik_defs[index];
                    if (ManpikDef != null)
                    {
                        txtManpik13.Text = ManpikDef.manpik.ToString().Trim();
                        // The boxes read card_name[0] to card_name[37] directly, so card_name
                        // needs at least 38 non-null elements. A shorter array throws partway, and
                        // the boxes already filled keep their new text.
                        textBox13_0.Text = ManpikDef.card_name[0].Trim();
                        textBox13_1.Text = ManpikDef.card_name[1].Trim();
                        textBox13_2.Text = ManpikDef.card_name[2].Trim();
                        textBox13_3.Text = ManpikDef.card_name[3].Trim();
                        textBox13_4.Text = ManpikDef.card_name[4].Trim();
                        textBox13_5.Text = ManpikDef.card_name[5].Trim();
                        textBox13_6.Text = ManpikDef.card_name[6].Trim();
                        textBox13_7.Text = ManpikDef.card_name[7].Trim();
                        textBox13_8.Text = ManpikDef.card_name[8].Trim();
                        textBox13_9.Text = ManpikDef.card_name[9].Trim();
                        textBox13_10.Text = ManpikDef.card_name[10].Trim();
                        textBox13_11.Text = ManpikDef.card_name[11].Trim();
                        textBox13_12.Text = ManpikDef.card_name[12].Trim();
                        textBox13_13.Text = ManpikDef.card_name[13].Trim();
                        textBox13_14.Text = ManpikDef.card_name[14].Trim();
                        textBox13_15.Text = ManpikDef.card_name[15].Trim();
                        textBox13_16.Text = ManpikDef.card_name[16].Trim();
                        textBox13_17.Text = ManpikDef.card_name[17].Trim();
                        textBox13_18.Text = ManpikDef.card_name[18].Trim();
                        textBox13_19.Text = ManpikDef.card_name[19].Trim();
                        textBox13_20.Text = ManpikDef.card_name[20].Trim();
                        textBox13_21.Text = ManpikDef.card_name[21].Trim();
                        textBox13_22.Text = ManpikDef.card_name[22].Trim();
                        textBox13_23.Text = ManpikDef.card_name[23].Trim();
                        textBox13_24.Text = ManpikDef.card_name[24].Trim();
                        textBox13_25.Text = ManpikDef.card_name[25].Trim();
                        textBox13_26.Text = ManpikDef.card_name[26].Trim();
                        textBox13_27.Text = ManpikDef.card_name[27].Trim();
                        textBox13_28.Text = ManpikDef.card_name[28].Trim();
                        textBox13_29.Text = ManpikDef.card_name[29].Trim();
                        textBox13_30.Text = ManpikDef.card_name[30].Trim();
                        textBox13_31.Text = ManpikDef.card_name[31].Trim();
                        textBox13_32.Text = ManpikDef.card_name[32].Trim();
                        textBox13_33.Text = ManpikDef.card_name[33].Trim();
                        textBox13_34.Text = ManpikDef.card_name[34].Trim();
                        textBox13_35.Text = ManpikDef.card_name[35].Trim();
                        textBox13_36.Text = ManpikDef.card_name[36].Trim();
                        textBox13_37.Text = ManpikDef.card_name[37].Trim();
                    }
                }
                else
                    MessageBox.Show("ERROR receive data from file!");

            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
            }
        }

        /// <summary>
        /// Shows the selected page and sets the browse buttons from its position. Example: with
        /// three pages, index 0 disables Prev and enables Forward, index 1 enables both, and index
        /// 2 enables Prev and disables Forward. With no items, index -1 is both &lt;= 0 and equal
        /// to Count - 1, so both buttons are disabled. Exceptions are swallowed here, and
        /// SetVectorData44 already reports its own.
        /// </summary>
        private void comboBoxPage13_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                SetVectorData44(comboBoxPage13.SelectedIndex);

                //change browse buttons
                if (comboBoxPage13.SelectedIndex <= 0)
                {
                    btnPrev13.Enabled = false;
                }
                else
                {
                    btnPrev13.Enabled = true;
                }
                if (comboBoxPage13.SelectedIndex == comboBoxPage13.Items.Count - 1)
                {
                    btnForv13.Enabled = false;
                }
                else
                {
                    btnForv13.Enabled = true;
                }
            }
            catch (Exception){}
        }

        /// <summary>
        /// Forward is disabled on the last page, so the increment stays within Items.Count in
        /// normal use. The change raises SelectedIndexChanged, which redraws the page.
        /// </summary>
        private void btnForv13_Click(object sender, EventArgs e)
        {
            comboBoxPage13.SelectedIndex = comboBoxPage13.SelectedIndex + 1;
        }

        /// <summary>
        /// Prev is disabled at index 0 or below, so the decrement stays at 0 or above in normal
        /// use.
        /// </summary>
        private void btnPrev13_Click(object sender, EventArgs e)
        {
            comboBoxPage13.SelectedIndex = comboBoxPage13.SelectedIndex - 1;
        }

        /// <summary>
        /// Writes the page-13 boxes back into the V44 record at the selected index, storing card
        /// names trimmed. manpik is parsed first, so non-numeric text stops the copy before any
        /// card name changes, and the catch shows the message.
        /// </summary>
        private void GetChangedVectorData44()
        {
            string msgError = "";
            try
            {
                if (V44 == null)
                    V44 = Data.GetVector_5_44(out msgError);
                if (V44 != null)
                {
                    int idx = comboBoxPage13.SelectedIndex;
                    V44.manpik_defs[idx].manpik = Convert.ToInt32(txtManpik13.Text);
                    V44.manpik_defs[idx].card_name[0] = textBox13_0.Text.Trim();
                    V44.manpik_defs[idx].card_name[1] = textBox13_1.Text.Trim();
                    V44.manpik_defs[idx].card_name[2] = textBox13_2.Text.Trim();
                    V44.manpik_defs[idx].card_name[3] = textBox13_3.Text.Trim();
                    V44.manpik_defs[idx].card_name[4] = textBox13_4.Text.Trim();
                    V44.manpik_defs[idx].card_name[5] = textBox13_5.Text.Trim();
                    V44.manpik_defs[idx].card_name[6] = textBox13_6.Text.Trim();
                    V44.manpik_defs[idx].card_name[7] = textBox13_7.Text.Trim();
                    V44.manpik_defs[idx].card_name[8] = textBox13_8.Text.Trim();
                    V44.manpik_defs[idx].card_name[9] = textBox13_9.Text.Trim();
                    V44.manpik_defs[idx].card_name[10] = textBox13_10.Text.Trim();
                    V44.manpik_defs[idx].card_name[11] = textBox13_11.Text.Trim();
                    V44.manpik_defs[idx].card_name[12] = textBox13_12.Text.Trim();
                    V44.manpik_defs[idx].card_name[13] = textBox13_13.Text.Trim();
                    V44.manpik_defs[idx].card_name[14] = textBox13_14.Text.Trim();
                    V44.manpik_defs[idx].card_name[15] = textBox13_15.Text.Trim();
                    V44.manpik_defs[idx].card_name[16] = textBox13_16.Text.Trim();
                    V44.manpik_defs[idx].card_name[17] = textBox13_17.Text.Trim();
                    V44.manpik_defs[idx].card_name[18] = textBox13_18.Text.Trim();
                    V44.manpik_defs[idx].card_name[19] = textBox13_19.Text.Trim();
                    V44.manpik_defs[idx].card_name[20] = textBox13_20.Text.Trim();
                    V44.manpik_defs[idx].card_name[21] = textBox13_21.Text.Trim();
                    V44.manpik_defs[idx].card_name[22] = textBox13_22.Text.Trim();
                    V44.manpik_defs[idx].card_name[23] = textBox13_23.Text.Trim();
                    V44.manpik_defs[idx].card_name[24] = textBox13_24.Text.Trim();
                    V44.manpik_defs[idx].card_name[25] = textBox13_25.Text.Trim();
                    V44.manpik_defs[idx].card_name[26] = textBox13_26.Text.Trim();
                    V44.manpik_defs[idx].card_name[27] = textBox13_27.Text.Trim();
                    V44.manpik_defs[idx].card_name[28] = textBox13_28.Text.Trim();
                    V44.manpik_defs[idx].card_name[29] = textBox13_29.Text.Trim();
                    V44.manpik_defs[idx].card_name[30] = textBox13_30.Text.Trim();
                    V44.manpik_defs[idx].card_name[31] = textBox13_31.Text.Trim();
                    V44.manpik_defs[idx].card_name[32] = textBox13_32.Text.Trim();
                    V44.manpik_defs[idx].card_name[33] = textBox13_33.Text.Trim();
                    V44.manpik_defs[idx].card_name[34] = textBox13_34.Text.Trim();
                    V44.manpik_defs[idx].card_name[35] = textBox13_35.Text.Trim();
                    V44.manpik_defs[idx].card_name[36] = textBox13_36.Text.Trim();
                    V44.manpik_defs[idx].card_name[37] = textBox13_37.Text.Trim();
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
            }
        }

        /// <summary>
        /// Asks for a Yes/No confirmation. On Yes it validates manpik, copies the edits into V44,
        /// writes them through Data.WriteToVectorInfo_5_44 and rebuilds the page. On No it
        /// redisplays the current record from V44; because V44 was never updated, unsaved edits in
        /// the text boxes are discarded.
        /// </summary>
        private void Save13()
        {
            try
            {
                //need save change
                if (MessageBox.Show("?האם ברצונך לשמור את השינויים", " תשומת-לב",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                    string msgError = "";
                    // The page index is taken before saving because SetVector44 refills the combo
                    // box. It is set back afterwards so the user stays on the same record.
                    int idx = comboBoxPage13.SelectedIndex;

                    try
                    {
                        // A trial conversion whose result is discarded; a bad manpik returns here
                        // before GetChangedVectorData44 can touch V44.
                        Convert.ToInt32(txtManpik13.Text);
                    }
                    catch (Exception err)
                    {
                        MessageBox.Show(err.Message);
                        return;
                    }

                    GetChangedVectorData44();

                    if (V44 == null)
                        V44 = Data.GetVector_5_44(out msgError);

                    if (V44 != null)
                    {
                        if (Data.WriteToVectorInfo_5_44(V44))
                        {
                            // SetVector44 reads the file again itself, so the page shows the data
                            // as stored after the write rather than the in-memory copy.
                            V44 = Data.GetVector_5_44(out msgError);
                            SetVector44();
                            comboBoxPage13.SelectedIndex = idx;
                        }
                        else
                        {
                            // On a failed write, SetVector44 replaces V44 with the file contents,
                            // so the edits copied in above are dropped before the error message
                            // appears.
                            SetVector44();
                            MessageBox.Show("Error write new data to file !");
                        }
                    }
                }
                else
                    SetVectorData44(comboBoxPage13.SelectedIndex);
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
                // Any other failure also reloads from the file, so V44 and the page again reflect
                // the stored data.
                SetVector44();
            }
        }

        private void btnsave13_Click(object sender, EventArgs e)
        {
            Save13();
        }

        /// <summary>
        /// Appends a blank manpik definition to V44 and selects it, following the same limit check
        /// and one-slot growth as btnAddVec12_Click but against VectorInfo_5_44.MaxOccur.
        /// </summary>
        private void btnAddVec13_Click(object sender, EventArgs e)
        {
            btnCancelAddVec13.Visible = true;
            SetNewDateView44(false);
            string msgError = "";
            int idx = 0;
            // occur sizes the new record's card_name array, and the loop below fills every slot
            // with an empty string so that SetVectorData44 can Trim each one.
            int occur = ManpikDefs_5_44.Occurs;
            if (V44 == null)
                V44 = Data.GetVector_5_44(out msgError);
            if (V44 != null)
            {
                int noEntries = V44.no_entries + 1;
                // A refused add shows a message and rebuilds the page through SetVector44. That
                // call hides Cancel and, when the file loads, restores the browsing controls.
                if (noEntries > VectorInfo_5_44.MaxOccur)
                {
                    MessageBox.Show("הוספה אסורה");
                    SetVector44();
                    return;
                }
                int len = V44.manpik_defs.Length + 1;
                V44.manpik_defs = (ManpikDefs_5_44[])Helper.Redim(V44.manpik_defs, len);
                idx = V44.manpik_defs.Length - 1;
                V44.no_entries++;
            }
            else
            {
                V44 = new VectorInfo_5_44();
                V44.no_entries = 1;
                idx = 0;
                //resize vector data
                Helper.Resize(ref V44.manpik_defs, 1);
            }

            // The new last slot gets a fresh definition in both branches, and its names are
            // initialised before the page is selected and displayed.
            V44.manpik_defs[idx] = new ManpikDefs_5_44();
            V44.manpik_defs[idx].card_name = new string[occur];
            for (int i = 0; i < V44.manpik_defs[idx].card_name.Length; i++)
            {
                V44.manpik_defs[idx].card_name[i] = "";
            }

            // Selecting the last item raises comboBoxPage13_SelectedIndexChanged, which shows the
            // blank record and disables Forward.
            FillcomboBox(V44.manpik_defs.Length, comboBoxPage13);
            comboBoxPage13.SelectedIndex = V44.manpik_defs.Length - 1;
        }

        /// <summary>
        /// Cancel shows the browsing controls and replaces V44 with what SetVector44 loads, so the
        /// record appended only in memory is gone.
        /// </summary>
        private void btnCancelAddVec13_Click(object sender, EventArgs e)
        {
            SetNewDateView44(true);
            SetVector44();
        }

        /// <summary>
        /// Follows the same load-or-blank flow as SetVector44 for vector 64, whose entries are
        /// plain strings in repetitions.
        /// </summary>
        private void SetVector64()
        {
            string msgError = "";
            btnCancelAddVec15.Visible = false;
            btnSave15.Visible = false;
            try
            {
                V64 = Data.GetVector_5_64(out msgError);
                //if file not exist
                if (V64 == null)
                {
                    if (!String.IsNullOrWhiteSpace(msgError) && !Helper.IsFileNotExist(msgError))
                        MessageBox.Show("ERROR receive data from file! " + msgError);
                    else
                    {
                        SetNewDateView64(false);
                        V64 = new VectorInfo_5_64();
                        V64.no_entries = 1;
                        int idx = 0;
                        //resize vector data
                        Helper.Resize(ref V64.repetitions, 1);
                        // The blank entry is "" rather than null, because SetVectorData64 calls
                        // Trim on it.
                        V64.repetitions[idx] = "";
                    }
                    btnAddVec15.Visible = false;
                }
                else
                {
                    btnAddVec15.Visible = false;
                    //view new next buttons
                    SetNewDateView64(true);
                }

                //view only lable for number of entries
                lblNoEntries15.Text = V64.no_entries.ToString();
                //view comboBox items
                FillcomboBox(V64.repetitions.Length, comboBoxPage15);
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
            }
        }

        /// <summary>
        /// Uses the same visibility rule as SetNewDateView44, applied to the page-15 controls.
        /// </summary>
        private void SetNewDateView64(bool d)
        {
            btnForv15.Visible = d;
            btnPrev15.Visible = d;
            comboBoxPage15.Visible = d;
            if (d)
            {
                btnCancelAddVec15.Visible = false;
            }
        }

        /// <summary>
        /// Shows entry index of V64 in txtCardName15, with the same bounds and error handling as
        /// SetVectorData44.
        /// </summary>
        private void SetVectorData64(int index)
        {
            string msgError = "";
            try
            {
                if (V64 == null)
                    V64 = Data.GetVector_5_64(out msgError);

                if (V64 != null && index < V64.repetitions.Length)
                {
                    txtCardName15.Text = V64.repetitions[index].Trim();
                }
                else
                    MessageBox.Show("ERROR receive data from file!");

            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
            }
        }

        /// <summary>
        /// Uses the same browse-button rule as comboBoxPage13_SelectedIndexChanged, and exceptions
        /// are likewise swallowed.
        /// </summary>
        private void comboBoxPage15_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                SetVectorData64(comboBoxPage15.SelectedIndex);

                //change browse buttons
                if (comboBoxPage15.SelectedIndex <= 0)
                {
                    btnPrev15.Enabled = false;
                }
                else
                {
                    btnPrev15.Enabled = true;
                }
                if (comboBoxPage15.SelectedIndex == comboBoxPage15.Items.Count - 1)
                {
                    btnForv15.Enabled = false;
                }
                else
                {
                    btnForv15.Enabled = true;
                }
            }
            catch (Exception) { }
        }

        private void btnPrev15_Click(object sender, EventArgs e)
        {
            comboBoxPage15.SelectedIndex -= 1;
        }

        private void btnForv15_Click(object sender, EventArgs e)
        {
            comboBoxPage15.SelectedIndex++;
        }

        /// <summary>
        /// Copies txtCardName15 into the selected V64 entry. Strings need no parsing, so no format
        /// check is involved, but an index of -1 still throws and the catch shows it.
        /// </summary>
        private void GetChangedVectorData64()
        {
            string msgError = "";
            try
            {
                if (V64 == null)
                    V64 = Data.GetVector_5_64(out msgError);
                if (V64 != null)
                {
                    int idx = comboBoxPage15.SelectedIndex;
                    V64.repetitions[idx] = txtCardName15.Text.Trim();
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
            }
        }

        /// <summary>
        /// Runs the same confirm, copy, write and reload sequence as Save13, without a validation
        /// step because the only field is text.
        /// </summary>
        private void Save15()
        {
            try
            {
                //need save change
                if (MessageBox.Show("?האם ברצונך לשמור את השינויים", " תשומת-לב",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                    string msgError = "";
                    // idx is restored after SetVector64 refills comboBoxPage15, so the saved entry
                    // stays selected.
                    int idx = comboBoxPage15.SelectedIndex;

                    GetChangedVectorData64();

                    if (V64 == null)
                        V64 = Data.GetVector_5_64(out msgError);

                    if (V64 != null)
                    {
                        if (Data.WriteToVectorInfo_5_64(V64))
                        {
                            V64 = Data.GetVector_5_64(out msgError);
                            SetVector64();
                            comboBoxPage15.SelectedIndex = idx;
                        }
                        else
                        {
                            SetVector64();
                            MessageBox.Show("Error write new data to file !");
                        }
                    }
                }
                else
                    SetVectorData64(comboBoxPage15.SelectedIndex);
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
                SetVector64();
            }
        }


        private void btnSave15_Click(object sender, EventArgs e)
        {
            Save15();
        }

        /// <summary>
        /// Appends an empty string entry to V64, limited by VectorInfo_5_64.MaxOccurs, and selects
        /// it.
        /// </summary>
        private void btnAddVec15_Click(object sender, EventArgs e)
        {
            btnCancelAddVec15.Visible = true;
            SetNewDateView64(false);
            string msgError = "";
            int idx = 0;
            if (V64 == null)
                V64 = Data.GetVector_5_64(out msgError);
            if (V64 != null)
            {
                int noEntries = V64.no_entries + 1;
                if (noEntries > VectorInfo_5_64.MaxOccurs)
                {
                    MessageBox.Show("הוספה אסורה");
                    SetVector64();
                    return;
                }
                int len = V64.repetitions.Length + 1;
                V64.repetitions = (string[])Helper.Redim(V64.repetitions, len);
                idx = V64.repetitions.Length - 1;
                V64.no_entries++;
                // The new slot is set to "" in each branch, so SetVectorData64 has a string to
                // Trim.
                V64.repetitions[idx] = "";
            }
            else
            {
                V64 = new VectorInfo_5_64();
                V64.no_entries = 1;
                idx = 0;
                //resize vector data
                Helper.Resize(ref V64.repetitions, 1);
                V64.repetitions[idx] = "";
            }

            FillcomboBox(V64.repetitions.Length, comboBoxPage15);
            comboBoxPage15.SelectedIndex = V64.repetitions.Length - 1;
            // The label is refreshed at once, so the shown count already includes the unsaved
            // entry.
            lblNoEntries15.Text = V64.no_entries.ToString();
        }

        private void btnCancelAddVec15_Click(object sender, EventArgs e)
        {
            SetNewDateView64(true);
            SetVector64();
        }

        /// <summary>
        /// Follows the same load-or-blank flow as SetVector44 for vector 80, with the success
        /// branch tested first. Each record is a Repetitions_5_80 with numeric manpik, tran_type
        /// and sp_type.
        /// </summary>
        private void SetVector80()
        {
            string msgError = "";
            btnCancelAddVec16.Visible = false;
            btnSave16.Visible = false;
            try
            {
                V80 = Data.GetVector_5_80(out msgError);
                if (V80 != null)
                {
                    btnAddVec16.Visible = false;
                    SetNewDateView80(true);
                }
                else
                {
                    if (!String.IsNullOrWhiteSpace(msgError) && !Helper.IsFileNotExist(msgError))
                        MessageBox.Show("ERROR receive data from file! " + msgError);
                    else
                    {
                        SetNewDateView80(false);
                        V80 = new VectorInfo_5_80();
                        V80.no_entries = 1;
                        int idx = 0;
                        //resize vector data
                        Helper.Resize(ref V80.repeat, 1);
                        // The single slot of a blank vector gets a fresh record, so
                        // SetVectorData80 has an object to read.
                        V80.repeat[idx] = new Repetitions_5_80();
                    }
                    btnAddVec16.Visible = false;
                }

                //view only lable for number of entries
                lblNoEntries16.Text = V80.no_entries.ToString();
                //view comboBox items
                FillcomboBox(V80.repeat.Length, comboBoxPage16);
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
            }
        }

        /// <summary>
        /// Shows the three numeric fields of record index in the page-16 boxes, with the same
        /// bounds and error handling as SetVectorData44.
        /// </summary>
        private void SetVectorData80(int index)
        {
            string msgError = "";
            try
            {
                if (V80 == null)
                    V80 = Data.GetVector_5_80(out msgError);

                if (V80 != null && index < V80.repeat.Length)
                {
                    txtManpik16.Text = V80.repeat[index].manpik.ToString().Trim();
                    txtTranType16.Text = V80.repeat[index].tran_type.ToString().Trim();
                    txtSpType16.Text = V80.repeat[index].sp_type.ToString().Trim();
                }
                else
                    MessageBox.Show("ERROR receive data from file!");

            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
            }
        }

        private void SetNewDateView80(bool d)
        {
            btnForv16.Visible = d;
            btnPrev16.Visible = d;
            comboBoxPage16.Visible = d;
            if (d)
            {
                btnCancelAddVec16.Visible = false;
            }
        }

        /// <summary>
        /// Uses the same browse-button rule as the other pages, with exceptions swallowed.
        /// </summary>
        private void comboBoxPage16_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                SetVectorData80(comboBoxPage16.SelectedIndex);

                //change browse buttons
                if (comboBoxPage16.SelectedIndex <= 0)
                {
                    btnPrev16.Enabled = false;
                }
                else
                {
                    btnPrev16.Enabled = true;
                }
                if (comboBoxPage16.SelectedIndex == comboBoxPage16.Items.Count - 1)
                {
                    btnForv16.Enabled = false;
                }
                else
                {
                    btnForv16.Enabled = true;
                }
            }
            catch (Exception) { }
        }

        private void btnPrev16_Click(object sender, EventArgs e)
        {
            comboBoxPage16.SelectedIndex -= 1;
        }

        private void btnForv16_Click(object sender, EventArgs e)
        {
            comboBoxPage16.SelectedIndex++;
        }

        /// <summary>
        /// Parses the three page-16 boxes in order into the selected V80 record. Fields are
        /// assigned one at a time, so if tran_type fails, manpik has already been changed. Save16
        /// checks all three values first for that reason.
        /// </summary>
        private void GetChangedVectorData80()
        {
            string msgError = "";
            try
            {
                if (V80 == null)
                    V80 = Data.GetVector_5_80(out msgError);
                if (V80 != null)
                {
                    int idx = comboBoxPage16.SelectedIndex;
                    V80.repeat[idx].manpik = Convert.ToInt32(txtManpik16.Text.Trim());
                    V80.repeat[idx].tran_type = Convert.ToInt32(txtTranType16.Text.Trim());
                    V80.repeat[idx].sp_type = Convert.ToInt32(txtSpType16.Text.Trim());
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
            }
        }

        /// <summary>
        /// Confirms, validates all three numbers, copies them into V80, writes through
        /// Data.WriteToVectorInfo_5_80 and reloads. The No path redisplays the stored record.
        /// </summary>
        private void Save16()
        {
            try
            {
                //need save change
                if (MessageBox.Show("?האם ברצונך לשמור את השינויים", " תשומת-לב",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                    string msgError = "";
                    int idx = comboBoxPage16.SelectedIndex;

                    try
                    {
                        // Example: with boxes "12", "x" and "3", the second conversion throws
                        // FormatException, the message is shown and the method returns before
                        // GetChangedVectorData80 runs, leaving V80 untouched.
                        Convert.ToInt32(txtManpik16.Text.Trim());
                        Convert.ToInt32(txtTranType16.Text.Trim());
                        Convert.ToInt32(txtSpType16.Text.Trim());
                    }
                    catch (Exception err)
                    {
                        MessageBox.Show(err.Message);
                        return;
                    }

                    GetChangedVectorData80();

                    if (V80 == null)
                        V80 = Data.GetVector_5_80(out msgError);

                    if (V80 != null)
                    {
                        if (Data.WriteToVectorInfo_5_80(V80))
                        {
                            // SetVector80 reloads again and refills the combo box, then idx
                            // restores the user's page.
                            V80 = Data.GetVector_5_80(out msgError);
                            SetVector80();
                            comboBoxPage16.SelectedIndex = idx;
                        }
                        else
                        {
                            SetVector80();
                            MessageBox.Show("Error write new data to file !");
                        }
                    }
                }
                else
                    SetVectorData80(comboBoxPage16.SelectedIndex);
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
                SetVector80();
            }
        }

        private void btnSave16_Click(object sender, EventArgs e)
        {
            Save16();
        }

        /// <summary>
        /// Appends a blank Repetitions_5_80 to V80 against VectorInfo_5_80.MaxOccurs, selects it
        /// and updates the count label at once.
        /// </summary>
        private void btnAddVec16_Click(object sender, EventArgs e)
        {
            btnCancelAddVec16.Visible = true;
            SetNewDateView80(false);
            string msgError = "";
            int idx = 0;
            if (V80 == null)
                V80 = Data.GetVector_5_80(out msgError);
            if (V80 != null)
            {
                int noEntries = V80.no_entries + 1;
                if (noEntries > VectorInfo_5_80.MaxOccurs)
                {
                    MessageBox.Show("הוספה אסורה");
                    SetVector80();
                    return;
                }
                int len = V80.repeat.Length + 1;
                V80.repeat = (Repetitions_5_80[])Helper.Redim(V80.repeat, len);
                idx = V80.repeat.Length - 1;
                V80.no_entries++;
            }
            else
            {
                V80 = new VectorInfo_5_80();
                V80.no_entries = 1;
                idx = 0;
                //resize vector data
                Helper.Resize(ref V80.repeat, 1);
            }
            // Both branches reach this point, so the new slot gets a fresh record whether the
            // vector was loaded or newly created.
            V80.repeat[idx] = new Repetitions_5_80();
            FillcomboBox(V80.repeat.Length, comboBoxPage16);
            comboBoxPage16.SelectedIndex = V80.repeat.Length - 1;
            lblNoEntries16.Text = V80.no_entries.ToString().Trim();
        }

        /// <summary>
        /// Cancel shows the browsing controls and replaces V80 with the freshly loaded vector,
        /// dropping the appended record.
        /// </summary>
        private void btnCancelAddVec16_Click(object sender, EventArgs e)
        {
            SetNewDateView80(true);
            SetVector80();
        }

        /// <summary>
        /// Follows the same load-or-blank flow as SetVector80 for vector 81, whose records hold
        /// ipay_code and ipay_name.
        /// </summary>
        private void SetVector81()
        {
            string msgError = "";
            btnCancelAddVec17.Visible = false;
            btnSave17.Visible = false;
            try
            {
                V81 = Data.GetVector_5_81(out msgError);
                if (V81 != null)
                {
                    btnAddVec17.Visible = false;
                    SetNewDateView81(true);
                }
                else
                {
                    if (!String.IsNullOrWhiteSpace(msgError) && !Helper.IsFileNotExist(msgError))
                        MessageBox.Show("ERROR receive data from file! " + msgError);
                    else
                    {
                        SetNewDateView81(false);
                        V81 = new VectorInfo_5_81();
                        V81.no_entries = 1;
                        int idx = 0;
                        //resize vector data
                        Helper.Resize(ref V81.repeat, 1);
                        V81.repeat[idx] = new Repetitions_5_81();
                    }
                    btnAddVec17.Visible = false;
                }

                //view only lable for number of entries
                lblNoEntries17.Text = V81.no_entries.ToString();
                //view comboBox items
                FillcomboBox(V81.repeat.Length, comboBoxPage17);
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
            }
        }

        private void SetNewDateView81(bool d)
        {
            btnForv17.Visible = d;
            btnPrev17.Visible = d;
            comboBoxPage17.Visible = d;
            if (d)
            {
                btnCancelAddVec17.Visible = false;
            }
        }

        /// <summary>
        /// Shows ipay_code and the trimmed ipay_name of record index on page 17, with the same
        /// bounds and error handling as the other pages.
        /// </summary>
        private void SetVectorData81(int index)
        {
            string msgError = "";
            try
            {
                if (V81 == null)
                    V81 = Data.GetVector_5_81(out msgError);

                if (V81 != null && index < V81.repeat.Length)
                {
                    txtIpayCode17.Text = V81.repeat[index].ipay_code.ToString().Trim();
                    txtIpayName17.Text = V81.repeat[index].ipay_name.Trim();
                }
                else
                    MessageBox.Show("ERROR receive data from file!");

            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
            }
        }

        /// <summary>
        /// Uses the same browse-button rule as the other pages, with exceptions swallowed.
        /// </summary>
        private void comboBoxPage17_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                SetVectorData81(comboBoxPage17.SelectedIndex);

                //change browse buttons
                if (comboBoxPage17.SelectedIndex <= 0)
                {
                    btnPrev17.Enabled = false;
                }
                else
                {
                    btnPrev17.Enabled = true;
                }
                if (comboBoxPage17.SelectedIndex == comboBoxPage17.Items.Count - 1)
                {
                    btnForv17.Enabled = false;
                }
                else
                {
                    btnForv17.Enabled = true;
                }
            }
            catch (Exception) { }
        }

        private void btnPrev17_Click(object sender, EventArgs e)
        {
            comboBoxPage17.SelectedIndex -= 1;
        }

        private void btnForv17_Click(object sender, EventArgs e)
        {
            // Forward is disabled on the last page, so the increment stays in range in normal use.
            comboBoxPage17.SelectedIndex += 1;
        }

        /// <summary>
        /// Writes the page-17 boxes into the selected V81 record. ipay_code is parsed first, so
        /// non-numeric text stops the copy before ipay_name changes, and the catch shows the
        /// message. The name is stored trimmed.
        /// </summary>
        private void GetChangedVectorData81()
        {
            string msgError = "";
            try
            {
                if (V81 == null)
                    V81 = Data.GetVector_5_81(out msgError);
                if (V81 != null)
                {
                    int idx = comboBoxPage17.SelectedIndex;
                    V81.repeat[idx].ipay_code = Convert.ToInt32(txtIpayCode17.Text.Trim());
                    V81.repeat[idx].ipay_name = txtIpayName17.Text.Trim();
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
            }
        }
    }
}
