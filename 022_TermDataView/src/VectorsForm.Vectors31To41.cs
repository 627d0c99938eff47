/*
 * Handles the tabs of this form that edit three vectors read through Data (5_31, 5_34 and 5_41),
 * plus a name search over V18.repetitions. Each tab follows the same cycle. SetVectorNN reads the
 * vector from file into a form field, resets the buttons and fills a page combo box. Changing the
 * page copies that entry into text boxes. Saving copies the boxes back into the selected entry,
 * writes the whole vector with Data.WriteToVectorInfo_5_NN and reloads it. The V31 and V34 tabs
 * can also add an entry in memory (up to MaxOccurs), delete one with an immediate write, and
 * search. On every tab the combo box SelectedIndex is the index into the entry array, so every
 * handler depends on the two staying aligned.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Model;
using ModelInsideData;
using PRUtility;

namespace TermDataView
{
    public partial class VectorsForm : Form
    {
        /// <summary>
        /// Selects the first entry of V18.repetitions whose text, lowercased with all spaces
        /// removed, contains the search text normalised the same way. For example, searching "d g"
        /// becomes "dg" and matches an entry "Card Gold", which normalises to "cardgold".
        /// </summary>
        void btnSearch9_Click(object sender, EventArgs e)
        {

            // Whitespace-only input must be stopped here. After Trim and Replace it would become
            // an empty string, and Contains("") is true for every entry, so the first page would
            // always be selected.
            if (String.IsNullOrWhiteSpace(txtSearch9.Text))
            {
                MessageBox.Show("Card Name is empty!!! Enter Name and try again...");
                return;

            }
            try
            {

                string cARD_NAME = txtSearch9.Text.Trim();
                // Pairing each entry with its position keeps the array index, so a match can
                // become a combo box page. Only the first match is used, even when several entries
                // contain the text.
                var search = (from s in V18.repetitions.Select((s, index) => new { s, index })
                              where s.s.Trim().ToLower().Replace(" ", "").Contains(cARD_NAME.Trim().ToLower().Replace(" ", ""))
                              select s.index).ToList();

                if (search.Count > 0)
                {
                    // Setting SelectedIndex raises comboBoxPage9's change handler, which shows the
                    // matching entry. The search box is cleared only on a hit, so text that found
                    // nothing stays for correction.
                    comboBoxPage9.SelectedIndex = search[0];
                    txtSearch9.Text = "";
                }
                else
                {
                    MessageBox.Show("Card Name is not found...");
                }
            }
            catch (Exception ex)
            {
                // Any exception from the query is shown in a message box, and the selected page
                // stays as it was.
                MessageBox.Show(ex.Message);
            }

        }

        #region V31 -B
        //Tableid = "5" Tabeindex = "31"
        VectorInfo_5_31 V31;
        /// <summary>
        /// Reloads V31 from file and resets the V31 tab's buttons, which drops any unsaved
        /// in-memory changes such as typed edits or an appended entry. Cancel-add, delete and both
        /// outcomes of Save10 return to the file's state through this method.
        /// </summary>
        private void SetVector31()
        {
            string path = "";

            // The save and cancel-add buttons start hidden on every reload. btnAddVec10_Click is
            // the only method here that shows the cancel button again.
            btnCancelAddVec10.Visible = false;
            btnSave10.Visible = false;
            try
            {

                // The path out value is what the else branch uses to tell an existing but
                // unreadable file from a missing one.
                V31 = Data.GetVector_5_31(out path, null);

                if (V31 != null)
                {
                    btnAddVec10.Visible = false;
                    SetNewDateView31(true);

                    // The search controls appear only when there are at least two entries. With a
                    // single entry there is nothing to search between.
                    if (V31.repeat.Length > 1)
                    {
                        EditeView10(true);
                    }
                }
                else // sse if not exist file or file is emputy
                {

                    // A non-blank path to a file that exists but yielded no vector is reported as
                    // a read error. A missing file or blank path instead starts a new one-entry
                    // vector in memory, which is written only when saved.
                    if (!String.IsNullOrWhiteSpace(path) && !Helper.IsFileNotExist(path))
                    {
                        MessageBox.Show("ERROR receive data from file! " + path);
                    }
                    else
                    {
                        SetNewDateView31(false);

                        V31 = new VectorInfo_5_31();
                        // leumi_vec_gen is seeded from whatever the text box already shows, or 0
                        // when it is blank. Non-numeric text makes Convert.ToInt32 throw, and the
                        // outer catch reports it.
                        V31.leumi_vec_gen = !String.IsNullOrWhiteSpace(txtLeumiVec10.Text) ? Convert.ToInt32(txtLeumiVec10.Text) : 0;
                        V31.no_entries = 1;
                        int i = 0;
                        // The single slot is filled with a new Repetitions_5_31, so page 0 has an
                        // object to display and to receive edits.
                        Helper.Resize<Repetitions_5_31>(ref V31.repeat, 1);
                        V31.repeat[i] = new Repetitions_5_31();
                    }

                    btnAddVec10.Visible = false;
                    EditeView10(false);
                }

                // These lines run after both branches, so the entry-count label, the vector number
                // and the page list always reflect V31 as it now stands.
                lblNoEntries10.Text = V31.no_entries.ToString().Trim();
                txtLeumiVec10.Text = V31.leumi_vec_gen.ToString().Trim();
                // The page list is sized from repeat.Length rather than no_entries, so the pages
                // follow the actual array.
                FillcomboBox(V31.repeat.Length, comboBoxPage10);
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }
        /// <summary>
        /// Either branch leaves btnDelete10 hidden. Only the search button, the two search boxes
        /// and their labels follow v, and both search boxes are emptied on every call.
        /// </summary>
        private void EditeView10(bool v)
        {
            if (v)
            {
                btnDelete10.Visible = false;
            }
            else
            {
                btnDelete10.Visible = v;
            }

            btnSearch10.Visible = v;
            txtSearchCardType10.Visible = v;
            txtSearchBrand10.Visible = v;
            label107.Visible = v;
            label101.Visible = v;

            txtSearchCardType10.Text = "";
            txtSearchBrand10.Text = "";
        }
        /// <summary>
        /// Shows or hides the page navigation (previous, next and the page combo box). Showing it
        /// also hides the cancel-add button, because the navigation is hidden while a new entry is
        /// pending.
        /// </summary>
        private void SetNewDateView31(bool d)
        {
            btnForv10.Visible = d;
            btnPrev10.Visible = d;
            comboBoxPage10.Visible = d;

            if (d)
            {
                btnCancelAddVec10.Visible = false;
            }
        }
        /// <summary>
        /// Copies every field of entry index into its text box through ToString. If V31 is still
        /// null, the vector is loaded from file once first. A failed load or an index past the end
        /// shows an error and leaves the boxes unchanged.
        /// </summary>
        private void SetVectorData31(int index)
        {

            string path = "";
            try
            {

                // The vector is loaded lazily, so this method also works before SetVector31 has
                // run.
                if (V31 == null)
                {
                    V31 = Data.GetVector_5_31(out path, null);
                }

                if (V31 != null && index < V31.repeat.Length)
                {
                    txtCardType10.Text = V31.repeat[index].card_type.ToString();
                    txtBrand10.Text = V31.repeat[index].brand.ToString();
                    txtDcode10.Text = (V31.repeat[index].dcode).ToString();
                    txtSpType10.Text = V31.repeat[index].sp_type.ToString();
                    txtFloorNo10.Text = V31.repeat[index].floor_no.ToString();
                    txtMSpecialCurr10.Text = V31.repeat[index].m_foreign_curr.ToString();
                    txtMnumPaymentAuth10.Text = V31.repeat[index].m_num_payment_auth.ToString();
                    txtMphoneAuth10.Text = V31.repeat[index].m_phone_auth.ToString();
                    txtMCreditAuth10.Text = V31.repeat[index].m_credit_auth.ToString();
                    txtMimmAuth10.Text = V31.repeat[index].m_imm_auth.ToString();
                    txtMsug2Auth10.Text = V31.repeat[index].m_sug2_auth.ToString();
                    txtMdeferredAuth10.Text = V31.repeat[index].m_deferred_auth.ToString();
                    txtMtopUpAuth10.Text = V31.repeat[index].m_top_up_auth.ToString();
                    txtMrecurrent10.Text = V31.repeat[index].m_stnd_ordr_auth.ToString();
                    txtNoPauseOverFloor10.Text = V31.repeat[index].m_no_pause_over_floor.ToString();
                    txtCheckScode10.Text = V31.repeat[index].check_scode.ToString();
                    txtMipayAuth10.Text = V31.repeat[index].m_ipay_auth.ToString();
                    txtMTopUpUnits10.Text = V31.repeat[index].m_top_up_units.ToString();
                    txtMRagilAuth10.Text = V31.repeat[index].m_ragil_auth.ToString();
                }
                else
                {
                    MessageBox.Show("ERROR receive data from file!");
                }
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }
        /// <summary>
        /// Every page change passes through here, whether it comes from the combo box, the arrow
        /// buttons, a search or an add. The handler fills the boxes, then disables Prev on the
        /// first page and Next on the last. For example, with 3 pages, index 0 disables Prev and
        /// index 2 disables Next.
        /// </summary>
        private void comboBoxPage10_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                SetVectorData31(comboBoxPage10.SelectedIndex);
                if (comboBoxPage10.SelectedIndex <= 0)
                {
                    btnPrev10.Enabled = false;
                }
                else
                    btnPrev10.Enabled = true;
                if (comboBoxPage10.SelectedIndex == comboBoxPage10.Items.Count - 1)
                {
                    btnForv10.Enabled = false;
                }
                else
                    btnForv10.Enabled = true;
            }
            catch { }
        }
        /// <summary>
        /// Decrementing SelectedIndex raises SelectedIndexChanged, which refreshes the boxes and
        /// the arrows. Prev is disabled on page 0, so this never steps below the first page.
        /// </summary>
        private void btnPrev10_Click(object sender, EventArgs e)
        {
            comboBoxPage10.SelectedIndex--;

        }
        /// <summary>
        /// Next is disabled on the last page, so incrementing stays within the item count.
        /// </summary>
        private void btnForv10_Click(object sender, EventArgs e)
        {
            comboBoxPage10.SelectedIndex++;
        }
        private void btnSave10_Click(object sender, EventArgs e)
        {
            Save10();
        }
        /// <summary>
        /// Writes the text box values back into the entry at the current page, and leumi_vec_gen
        /// into the vector, in memory only. Every box must hold an int. Empty or non-numeric text
        /// makes Convert.ToInt32 throw, the catch rethrows, and Save10 reports the error and
        /// reloads from file. Fields assigned before the failing one are already overwritten, but
        /// that reload replaces them.
        /// </summary>
        private void GetChangedVectorData31()
        {
            string path = "";
            try
            {
                if (V31 == null)
                {
                    V31 = Data.GetVector_5_31(out path, null);
                }

                if (V31 != null)
                {
                    {
                        V31.leumi_vec_gen = Convert.ToInt32(txtLeumiVec10.Text);
                        // The page index ties the edits to the entry currently on screen. The
                        // whole set of boxes is always written to that one entry.
                        int pageIndex = comboBoxPage10.SelectedIndex;
                        V31.repeat[pageIndex].card_type = Convert.ToInt32(txtCardType10.Text);
                        V31.repeat[pageIndex].brand = Convert.ToInt32(txtBrand10.Text);
                        V31.repeat[pageIndex].dcode = Convert.ToInt32(txtDcode10.Text);
                        V31.repeat[pageIndex].sp_type = Convert.ToInt32(txtSpType10.Text);
                        V31.repeat[pageIndex].floor_no = Convert.ToInt32(txtFloorNo10.Text);
                        V31.repeat[pageIndex].m_foreign_curr = Convert.ToInt32(txtMSpecialCurr10.Text);
                        V31.repeat[pageIndex].m_num_payment_auth = Convert.ToInt32(txtMnumPaymentAuth10.Text);
                        V31.repeat[pageIndex].m_phone_auth = Convert.ToInt32(txtMphoneAuth10.Text);
                        V31.repeat[pageIndex].m_credit_auth = Convert.ToInt32(txtMCreditAuth10.Text);
                        V31.repeat[pageIndex].m_imm_auth = Convert.ToInt32(txtMimmAuth10.Text);
                        V31.repeat[pageIndex].m_sug2_auth = Convert.ToInt32(txtMsug2Auth10.Text);
                        V31.repeat[pageIndex].m_deferred_auth = Convert.ToInt32(txtMdeferredAuth10.Text);
                        V31.repeat[pageIndex].m_top_up_auth = Convert.ToInt32(txtMtopUpAuth10.Text);
                        V31.repeat[pageIndex].m_stnd_ordr_auth = Convert.ToInt32(txtMrecurrent10.Text);
                        V31.repeat[pageIndex].m_no_pause_over_floor = Convert.ToInt32(txtNoPauseOverFloor10.Text);
                        V31.repeat[pageIndex].check_scode = Convert.ToInt32(txtCheckScode10.Text);
                        V31.repeat[pageIndex].m_ipay_auth = Convert.ToInt32(txtMipayAuth10.Text);
                        V31.repeat[pageIndex].m_top_up_units = Convert.ToInt32(txtMTopUpUnits10.Text);
                        V31.repeat[pageIndex].m_ragil_auth = Convert.ToInt32(txtMRagilAuth10.Text);

                    }
                }
            }
            catch (Exception) { throw; }

        }
        /// <summary>
        /// Asks for confirmation, then writes the edited vector and reloads it, keeping the user on
        /// the same page.
        /// </summary>
        private void Save10()
        {
            try
            {
                // On No, the else branch refills the boxes from V31. That discards typed edits but
                // keeps other in-memory changes, such as an appended entry.
                if (MessageBox.Show("?" + "האם ברצונך לשמור את השינויים", " תשומת-לב", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                    string path = "";
                    // Edits are pulled into V31 before the write. The page index is read now
                    // because SetVector31 below rebuilds the page list.
                    GetChangedVectorData31();
                    int pageIndex = comboBoxPage10.SelectedIndex;

                    if (V31 == null)
                    {
                        V31 = Data.GetVector_5_31(out path, null);
                    }

                    // Save changes if v_info != null 
                    if (V31 != null)
                    {

                        // The whole vector is written, not only the edited entry. On failure
                        // SetVector31 reloads from file, so the in-memory edits are dropped before
                        // the error is shown.
                        if (!Data.WriteToVectorInfo_5_31(V31, null))
                        {
                            SetVector31();
                            MessageBox.Show("Error write new data to file !");

                        }
                        else
                        {
                            // After a successful write, the vector is read back, the tab is reset
                            // and the saved page is reselected. Reselecting refreshes the boxes
                            // through SelectedIndexChanged.
                            V31 = Data.GetVector_5_31(out path, null);
                            SetVector31();
                            comboBoxPage10.SelectedIndex = pageIndex;
                        }
                    }

                }
                else
                {
                    SetVectorData31(comboBoxPage10.SelectedIndex);
                }
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); SetVector31(); }


        }
        /// <summary>
        /// Appends one entry to V31 in memory and shows it as the last page; nothing is written
        /// until Save10. Navigation, search and delete are hidden and the cancel button is shown
        /// while the new entry is pending.
        /// </summary>
        private void btnAddVec10_Click(object sender, EventArgs e)
        {
            btnCancelAddVec10.Visible = true;
            SetNewDateView31(false);
            EditeView10(false);

            string path = "";
            int pageIndex_last = 0;
            if (V31 == null)
            {
                V31 = Data.GetVector_5_31(out path, null);
            }

            if (V31 != null)
            {
                // The limit check uses the count after adding. For example, if MaxOccurs were 10
                // and 10 entries existed, 11 > 10 refuses the add and the tab is reloaded from
                // file.
                int no_entries = V31.no_entries + 1;
                if (no_entries > VectorInfo_5_31.MaxOccurs)
                {
                    MessageBox.Show("הוספה אסורה");
                    SetVector31();
                    return;
                }
                else
                {
                    //add new falot
                    int size = V31.repeat.Length + 1;
                    // The array grows by one and the cast restores its element type. The new last
                    // slot is filled below, and no_entries is incremented so it stays equal to
                    // repeat.Length.
                    V31.repeat = (Repetitions_5_31[])Helper.Redim(V31.repeat, size);
                    // updade last index
                    pageIndex_last = V31.repeat.Length - 1;
                    // updade repeat counte!
                    V31.no_entries++;

                }
            }
            else
            {
                // If no vector could be loaded, a one-entry vector is built here, the same way
                // SetVector31 does for a missing file.
                V31 = new VectorInfo_5_31();
                V31.leumi_vec_gen = !String.IsNullOrWhiteSpace(txtLeumiVec10.Text) ? Convert.ToInt32(txtLeumiVec10.Text) : 0;
                V31.no_entries = 1;
                pageIndex_last = 0;
                Helper.Resize<Repetitions_5_31>(ref V31.repeat, 1);
            }

            // set ne waltues
            V31.repeat[pageIndex_last] = new Repetitions_5_31();

            // The page list is rebuilt for the new length, and selecting the last page raises
            // SelectedIndexChanged, which shows the new entry.
            FillcomboBox(V31.repeat.Length, comboBoxPage10);

            comboBoxPage10.SelectedIndex = V31.repeat.Length - 1;
            lblNoEntries10.Text = V31.no_entries.ToString().Trim();
            txtLeumiVec10.Text = V31.leumi_vec_gen.ToString().Trim();

        }
        /// <summary>
        /// Cancelling restores the navigation and reloads from file. That drops the appended entry,
        /// because it was never written.
        /// </summary>
        private void btnCancelAddVec10_Click(object sender, EventArgs e)
        {
            SetNewDateView31(true);
            EditeView10(true);
            SetVector31();
        }
        /// <summary>
        /// After confirmation, removes the entry on the current page and writes the vector at once.
        /// A vector with a single entry is left untouched, so the last remaining entry cannot be
        /// deleted here.
        /// </summary>
        private void btnDelete10_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("?" + "האם ברצונך למחוק את הרשומה", " תשומת-לב", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                if (V31 != null && V31.repeat.Length > 1)
                {
                    try
                    {
                        // Util.RemoveAt's result replaces repeat, and no_entries is decremented
                        // alongside so the count and the array length stay equal.
                        V31.repeat = Util.RemoveAt(V31.repeat, comboBoxPage10.SelectedIndex);
                        V31.no_entries--;

                        // On a failed write, SetVector31 reloads the vector from file before the
                        // error is shown. On success, the vector is read back and the tab reset.
                        if (!Data.WriteToVectorInfo_5_31(V31, null))
                        {
                            SetVector31();
                            MessageBox.Show("Error write new data to file !");

                        }
                        else
                        {
                            string path = "";
                            V31 = Data.GetVector_5_31(out path, null);
                            SetVector31();
                        }

                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                        SetVector31();
                    }

                }
            }
        }
        /// <summary>
        /// Selects the first entry whose card_type and brand both equal the typed numbers. Both
        /// boxes must be non-blank and pass Helper.IsNumericType before conversion. Any value
        /// Convert.ToInt32 still rejects throws, and the catch reports it.
        /// </summary>
        void btnSearch10_Click(object sender, EventArgs e)
        {

            if (String.IsNullOrWhiteSpace(txtSearchCardType10.Text))
            {
                MessageBox.Show("Card type is empty!!! Enter number and try again...");
                return;

            }
            if (String.IsNullOrWhiteSpace(txtSearchBrand10.Text))
            {
                MessageBox.Show("Bרשמג is empty!!! Enter number of Brand and try again...");
                return;

            }

            if (!Helper.IsNumericType(txtSearchCardType10.Text))
            {
                MessageBox.Show("Card type is not correct format!!! Enter only digits number and try again...");
                return;

            }
            if (!Helper.IsNumericType(txtSearchBrand10.Text))
            {
                MessageBox.Show("Brand is not correct format!!! Enter only digits number and try again...");
                return;

            }


            try
            {
                int cARD_TYPE = Convert.ToInt32(txtSearchCardType10.Text);
                int bRAND = Convert.ToInt32(txtSearchBrand10.Text);

                // Both fields must match. For example, searching card type 2 with brand 5 skips an
                // entry with card_type 2 and brand 3, and selects the first entry holding 2 and 5.
                var searchs = (from s in V31.repeat.Select((s, index) => new { s, index })
                               where s.s.card_type == cARD_TYPE && s.s.brand == bRAND
                               select s.index).ToList();

                if (searchs.Count > 0)
                {
                    // Both search boxes are cleared only when a match was found.
                    comboBoxPage10.SelectedIndex = searchs[0];
                    txtSearchCardType10.Text = "";
                    txtSearchBrand10.Text = "";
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

        #region V34 - V34
        //Tableid = "5" Tabeindex = "34"
        VectorInfo_5_34 V34;

        /// <summary>
        /// Runs the same reload-and-reset cycle as SetVector31, for a vector whose entries are
        /// plain strings and whose only vector-level value shown is no_entries.
        /// </summary>
        private void SetVector34()
        {
            string path = "";

            btnCancelAddVec11.Visible = false;
            btnSave11.Visible = false;
            try
            {
                V34 = Data.GetVector_5_34(out path, null);

                if (V34 != null)
                {
                    btnAddVec11.Visible = false;
                    SetNewDateView34(true);
                    if (V34.repetitions.Length > 1)
                    {
                        EditeView34(true);
                    }
                }
                else // sse if not exist file or file is emputy
                {

                    // As for V31, an existing but unreadable file is reported, while a missing
                    // file starts an in-memory vector.
                    if (!String.IsNullOrWhiteSpace(path) && !Helper.IsFileNotExist(path))
                    {
                        MessageBox.Show("ERROR receive data from file! " + path);
                    }
                    else
                    {
                        SetNewDateView34(false);

                        V34 = new VectorInfo_5_34();
                        V34.no_entries = 1;
                        int i = 0;
                        // A missing file gives one entry holding an empty string, so page 0 can be
                        // shown and typed into.
                        Helper.Resize<string>(ref V34.repetitions, 1);

                        V34.repetitions[i] = "";

                    }

                    btnAddVec11.Visible = false;
                    EditeView34(false);
                }

                lblNoEntries11.Text = V34.no_entries.ToString();
                FillcomboBox(V34.repetitions.Length, comboBoxPage11);
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }
        /// <summary>
        /// Behaves like EditeView10: the delete button ends up hidden either way, and the single
        /// search box follows v and is cleared.
        /// </summary>
        private void EditeView34(bool v)
        {
            btnSearch11.Visible = v;
            if (v)
            {
                btnDelete11.Visible = false;
            }
            else
            {
                btnDelete11.Visible = v;
            }
            txtSearch11.Visible = v;
            txtSearch11.Text = "";
        }
        /// <summary>
        /// Same navigation toggle as SetNewDateView31, for the V34 tab's controls.
        /// </summary>
        private void SetNewDateView34(bool d)
        {
            btnForv11.Visible = d;
            btnPrev11.Visible = d;
            comboBoxPage11.Visible = d;

            if (d)
            {
                btnCancelAddVec11.Visible = false;
            }
        }
        /// <summary>
        /// Shows entry index, trimmed, in txtCardName11, loading V34 first if it is still null. An
        /// index past the end, or a failed load, shows an error instead.
        /// </summary>
        private void SetVectorData34(int index)
        {

            string path = "";
            try
            {

                if (V34 == null)
                {
                    V34 = Data.GetVector_5_34(out path, null);
                }

                if (V34 != null && index < V34.repetitions.Length)
                {
                    txtCardName11.Text = V34.repetitions[index].Trim();
                }
                else
                {
                    MessageBox.Show("ERROR receive data from file!");
                }
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }
        /// <summary>
        /// Same page-change handling as comboBoxPage10_SelectedIndexChanged, driving
        /// SetVectorData34 and the V34 arrow buttons.
        /// </summary>
        private void comboBoxPage11_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                SetVectorData34(comboBoxPage11.SelectedIndex);
                if (comboBoxPage11.SelectedIndex <= 0)
                {
                    btnPrev11.Enabled = false;
                }
                else
                    btnPrev11.Enabled = true;
                if (comboBoxPage11.SelectedIndex == comboBoxPage11.Items.Count - 1)
                {
                    btnForv11.Enabled = false;
                }
                else
                    btnForv11.Enabled = true;
            }
            catch { }
        }
        /// <summary>
        /// Prev is disabled on the first page, so stepping back stays in range. The change handler
        /// refreshes the box.
        /// </summary>
        private void btnPrev11_Click(object sender, EventArgs e)
        {
            comboBoxPage11.SelectedIndex--;
        }
        /// <summary>
        /// Next is disabled on the last page, so stepping forward stays in range.
        /// </summary>
        private void btnForv11_Click(object sender, EventArgs e)
        {
            comboBoxPage11.SelectedIndex++;
        }
        /// <summary>
        /// Stores the trimmed text of txtCardName11 into the entry on the current page, in memory
        /// only. Unlike GetChangedVectorData31, an exception here is shown and not rethrown, so
        /// Save11 carries on to the write.
        /// </summary>
        private void GetChangedVectorData34()
        {
            string path = "";
            try
            {
                if (V34 == null)
                {
                    V34 = Data.GetVector_5_34(out path, null);
                }

                if (V34 != null)
                {
                    {
                        int pageIndex = comboBoxPage11.SelectedIndex;

                        V34.repetitions[pageIndex] = txtCardName11.Text.Trim();

                    }
                }
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }

        }
        /// <summary>
        /// Same confirm, write and reload sequence as Save10, applied to V34. The page index is
        /// read after the edits are pulled in and before SetVector34 rebuilds the page list.
        /// </summary>
        private void Save11()
        {
            try
            {
                if (MessageBox.Show("?" + "האם ברצונך לשמור את השינויים", " תשומת-לב", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                    string path = "";
                    GetChangedVectorData34();
                    int pageIndex = comboBoxPage11.SelectedIndex;


                    if (V34 == null)
                    {
                        V34 = Data.GetVector_5_34(out path, null);
                    }

                    // Save changes if v_info != null 
                    if (V34 != null)
                    {

                        // A failed write reloads from file before the error is shown, so the edits
                        // are dropped. A success reloads and returns to the saved page.
                        if (!Data.WriteToVectorInfo_5_34(V34, null))
                        {
                            SetVector34();
                            MessageBox.Show("Error write new data to file !");

                        }
                        else
                        {
                            V34 = Data.GetVector_5_34(out path, null);
                            SetVector34();
                            comboBoxPage11.SelectedIndex = pageIndex;
                        }
                    }

                }
                else
                {
                    SetVectorData34(comboBoxPage11.SelectedIndex);
                }
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); SetVector34(); }


        }
        private void btnSave11_Click(object sender, EventArgs e)
        {
            Save11();
        }
        /// <summary>
        /// Appends an empty-string entry to V34 in memory, subject to MaxOccurs, and shows it as
        /// the last page. Nothing is written until Save11 runs.
        /// </summary>
        private void btnAddVec11_Click(object sender, EventArgs e)
        {
            btnCancelAddVec11.Visible = true;
            SetNewDateView34(false);
            EditeView34(false);

            string path = "";

            int pageIndex_last = 0;
            if (V34 == null)
            {
                V34 = Data.GetVector_5_34(out path, null);
            }

            if (V34 != null)
            {
                int no_entries = V34.no_entries + 1;
                // Over the limit, the tab is reloaded from file. There is no return here, so the
                // code below then rebuilds the page list from the reloaded V34 and selects its
                // last page.
                if (no_entries > VectorInfo_5_34.MaxOccurs)
                {
                    MessageBox.Show("הוספה אסורה");
                    SetVector34();
                }
                else
                {
                    //add new falot
                    int size = V34.repetitions.Length + 1;
                    // Growing the array and incrementing no_entries together keeps the count equal
                    // to repetitions.Length.
                    V34.repetitions = (string[])Helper.Redim(V34.repetitions, size);
                    // updade last index
                    pageIndex_last = V34.repetitions.Length - 1;
                    // updade repeat counter!
                    V34.no_entries++;
                    //set new values
                    V34.repetitions[pageIndex_last] = "";
                }

            }
            else
            {
                // If no vector could be loaded, a fresh one-entry vector is started, as
                // SetVector34 does for a missing file.
                V34 = new VectorInfo_5_34();
                V34.no_entries = 1;
                pageIndex_last = 0;
                Helper.Resize<string>(ref V34.repetitions, 1);
                V34.repetitions[pageIndex_last] = "";

            }

            FillcomboBox(V34.repetitions.Length, comboBoxPage11);

            comboBoxPage11.SelectedIndex = V34.repetitions.Length - 1;
            lblNoEntries11.Text = V34.no_entries.ToString();
        }
        /// <summary>
        /// Cancelling restores the navigation and reloads from file, dropping the unsaved appended
        /// entry.
        /// </summary>
        private void btnCancelAddVec11_Click(object sender, EventArgs e)
        {
            SetNewDateView34(true);
            EditeView34(true);
            SetVector34();
        }
        /// <summary>
        /// Deletes the current entry and writes at once, after confirmation. As on the V31 tab, a
        /// vector with a single entry cannot lose it here.
        /// </summary>
        private void btnDelete11_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("?" + "האם ברצונך למחוק את הרשומה", " תשומת-לב", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                if (V34 != null && V34.repetitions.Length > 1)
                {
                    try
                    {
                        // The removed entry's page disappears, and no_entries is decremented to
                        // match the shorter array.
                        V34.repetitions = Util.RemoveAt(V34.repetitions, comboBoxPage11.SelectedIndex);
                        V34.no_entries--;

                        // Save changes if v_info != null 
                        if (V34 != null)
                        {

                            if (!Data.WriteToVectorInfo_5_34(V34, null))
                            {
                                SetVector34();
                                MessageBox.Show("Error write new data to file !");

                            }
                            else
                            {
                                string path = "";
                                V34 = Data.GetVector_5_34(out path, null);
                                SetVector34();

                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                        SetVector34();
                    }

                }
            }
        }
        /// <summary>
        /// Same space- and case-insensitive substring search as btnSearch9_Click, applied to V34's
        /// entries and its page combo box.
        /// </summary>
        void btnSearch11_Click(object sender, EventArgs e)
        {

            if (String.IsNullOrWhiteSpace(txtSearch11.Text))
            {
                MessageBox.Show("Card Name is empty!!! Enter Name and try again...");
                return;

            }

            try
            {

                string cARD_NAME = txtSearch11.Text.Trim();
                var search = (from s in V34.repetitions.Select((s, index) => new { s, index })
                              where s.s.Trim().ToLower().Replace(" ", "").Contains(cARD_NAME.Trim().ToLower().Replace(" ", ""))
                              select s.index).ToList();

                if (search.Count > 0)
                {
                    comboBoxPage11.SelectedIndex = search[0];
                    txtSearch11.Text = "";
                }
                else
                {
                    MessageBox.Show("Card Name is not found...");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }
        #endregion

        #region V41 - B1

        /// <summary>
        /// Holds the vector for the V41 tab. SetVector41 replaces it from file, and the other V41
        /// methods load it only while it is still null.
        /// </summary>
        VectorInfo_5_41 V41;

        /// <summary>
        /// Reloads V41 and resets its tab as SetVector31 does, but with no search or delete
        /// controls to toggle. It also shows future_manpik_vec_gen from the loaded or newly built
        /// vector.
        /// </summary>
        private void SetVector41()
        {
            string path = "";

            btnCancelAddVec12.Visible = false;
            btnSave12.Visible = false;
            try
            {

                V41 = Data.GetVector_5_41(out path, null);

                if (V41 != null)
                {
                    btnAddVec12.Visible = false;
                    SetNewDateView41(true);
                }
                else // sse if not exist file or file is emputy
                {

                    // An existing but unreadable file is reported. A missing file or blank path
                    // starts a one-entry vector in memory.
                    if (!String.IsNullOrWhiteSpace(path) && !Helper.IsFileNotExist(path))
                    {
                        MessageBox.Show("ERROR receive data from file! " + path);
                    }
                    else
                    {
                        SetNewDateView41(false);

                        V41 = new VectorInfo_5_41();
                        V41.no_entries = 1;
                        int index = 0;
                        // The single slot gets a new Repetitions_5_41, so page 0 has an entry to
                        // show and edit.
                        Helper.Resize<Repetitions_5_41>(ref V41.repeat, 1);
                        V41.repeat[index] = new Repetitions_5_41();
                    }

                    btnAddVec12.Visible = false;
                }

                lblNoEntries12.Text = V41.no_entries.ToString().Trim();
                txtFutureManpikVecGen12.Text = V41.future_manpik_vec_gen.ToString();

                // The pages follow repeat.Length, so page index i always refers to V41.repeat[i].
                FillcomboBox(V41.repeat.Length, comboBoxPage12);
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }
        /// <summary>
        /// Same navigation toggle as SetNewDateView31, for the V41 tab's controls.
        /// </summary>
        private void SetNewDateView41(bool d)
        {
            btnForv12.Visible = d;
            btnPrev12.Visible = d;
            comboBoxPage12.Visible = d;

            if (d)
            {
                btnCancelAddVec12.Visible = false;
            }
        }
        /// <summary>
        /// Works like SetVectorData31, but reads the entry into V41_r once. When that entry is
        /// null, the boxes are not touched and keep the previous page's values.
        /// </summary>
        private void SetVectorData41(int index)
        {

            string path = "";
            try
            {

                if (V41 == null)
                {
                    V41 = Data.GetVector_5_41(out path, null);
                }

                if (V41 != null && index < V41.repeat.Length)
                {
                    var V41_r = V41.repeat[index];
                    if (V41_r != null)
                    {
                        txtManpik12.Text = V41_r.manpik.ToString();
                        txtCardType12.Text = V41_r.card_type.ToString().Trim();
                        txtDcode12.Text = V41_r.dcode.ToString().Trim();
                        txtSpType12.Text = V41_r.sp_type.ToString().Trim();
                        txtFloorNo12.Text = V41_r.floor_no.ToString().Trim();
                        txtMspecialCurr12.Text = V41_r.m_foreign_curr.ToString().Trim();
                        txtNumPaymentAuth12.Text = V41_r.m_num_payment_auth.ToString().Trim();
                        MphoneAuth12.Text = V41_r.m_phone_auth.ToString().Trim();
                        McreditAuth12.Text = V41_r.m_credit_auth.ToString().Trim();
                        txtMimmAuth12.Text = V41_r.m_imm_auth.ToString().Trim();
                        txtMsug2Auth12.Text = V41_r.m_sug2_auth.ToString().Trim();
                        txtMTopUpUnits12.Text = V41_r.m_top_up_units.ToString().Trim();
                        txtMdeferredAuth12.Text = V41_r.m_deferred_auth.ToString().Trim();
                        txtMtopUpAuth12.Text = V41_r.m_top_up_auth.ToString().Trim();
                        txtMrecurrent12.Text = V41_r.m_stnd_ordr_auth.ToString().Trim();
                        txtMipayAuth12.Text = V41_r.m_ipay_auth.ToString().Trim();
                        txtNoPauseOverFloor12.Text = V41_r.m_no_pause_over_floor.ToString().Trim();
                        txtCheckScode12.Text = V41_r.check_scode.ToString().Trim();
                        txtMRagilAuth12.Text = V41_r.m_ragil_auth.ToString().Trim();
                    }
                }
                else
                {
                    MessageBox.Show("ERROR receive data from file!");
                }
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }
        /// <summary>
        /// Same page-change handling as the other tabs, driving SetVectorData41 and the V41 arrow
        /// buttons.
        /// </summary>
        private void comboBoxPage12_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                SetVectorData41(comboBoxPage12.SelectedIndex);
                if (comboBoxPage12.SelectedIndex <= 0)
                {
                    btnPrev12.Enabled = false;
                }
                else
                    btnPrev12.Enabled = true;
                if (comboBoxPage12.SelectedIndex == comboBoxPage12.Items.Count - 1)
                {
                    btnForv12.Enabled = false;
                }
                else
                    btnForv12.Enabled = true;
            }
            catch { }
        }
        /// <summary>
        /// Prev is disabled on the first page, so stepping back stays in range.
        /// </summary>
        private void btnPrev12_Click(object sender, EventArgs e)
        {
            comboBoxPage12.SelectedIndex--;
        }
        /// <summary>
        /// Next is disabled on the last page, so stepping forward stays in range.
        /// </summary>
        private void btnForv12_Click(object sender, EventArgs e)
        {
            comboBoxPage12.SelectedIndex++;
        }
        /// <summary>
        /// Confirms, calls GetChangedVector41, then writes and reloads V41 the way Save10 does for
        /// V31. The page index is taken before the prompt, so the page reselected after saving is
        /// the one shown when saving began.
        /// </summary>
        private void Save12()
        {
            try
            {
                int pageIndex = comboBoxPage12.SelectedIndex;
                if (MessageBox.Show("?" + "האם ברצונך לשמור את השינויים", " תשומת-לב", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                    string path = "";
                    GetChangedVector41();


                    if (V41 == null)
                    {
                        V41 = Data.GetVector_5_41(out path, null);
                    }

                    // Save changes if v_info != null 
                    if (V41 != null)
                    {

                        // A failed write reloads from file before the error is shown, so unsaved
                        // edits are dropped.
                        if (!Data.WriteToVectorInfo_5_41(V41, null))
                        {
                            SetVector41();
                            MessageBox.Show("Error write new data to file !");

                        }
                        else
                        {
                            V41 = Data.GetVector_5_41(out path, null);
                            SetVector41();
                            // Reselecting the page raises SelectedIndexChanged, which refills the
                            // boxes from the reloaded vector.
                            comboBoxPage12.SelectedIndex = pageIndex;
                        }
                    }

                }
                else
                {
                    // On No, the boxes are refilled from V41 for the current page, discarding
                    // typed edits.
                    SetVectorData41(comboBoxPage12.SelectedIndex);
                }
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); SetVector41(); }


        }
        #endregion
    }
}
