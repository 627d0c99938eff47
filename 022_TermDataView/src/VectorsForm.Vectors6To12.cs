/*
 * Drives three editing pages of VectorsForm for the vector 5_6, 5_11 and 5_12 records, plus a
 * card-name search that jumps to a matching page in another combo box. Each page runs the same
 * cycle. SetVector6, SetVector11 and SetVector12 load the record into V6, V11 or V12 through Data,
 * or build a one-entry blank record when loading returns null with no read error. Changing the
 * page combo box makes the SetVectorData methods copy the selected entry into the text boxes, and
 * the save methods copy the boxes back, write the record through Data and reload it.
 * btnAddVec3_Click and btnAddVec5_Click append an entry in memory only, and their cancel handlers
 * discard it by calling the page's SetVector method again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BLL;


using Model;
using PRUtility;
using IDAL;




namespace TermDataView
{
    partial class VectorsForm
    {
        #region ???????? ????????
        /// <summary>
        /// Working copy of the 5_6 record shared by the load, display, edit, add and save methods
        /// of page 3. It is null until first loaded and is replaced on every reload and after each
        /// successful write.
        /// </summary>
        private VectorInfo_5_6 V6;
        /// <summary>
        /// Working copy of the 5_11 record used by the page 5 methods. It is loaded and replaced
        /// the same way as V6.
        /// </summary>
        private VectorInfo_5_11 V11;
        /// <summary>
        /// Working copy of the 5_12 record used by the page 6 methods. Its repeat entries each hold
        /// a code_and_operation array, like V6.
        /// </summary>
        private VectorInfo_5_12 V12;
       
        /// <summary>
        /// Set to false at the start of SetVector6, and set to true when SetVector6 builds a blank
        /// record or btnAddVec3_Click starts adding an entry.
        /// </summary>
        private bool IsNewDataVector6 = false;
        /// <summary>
        /// Finds the first entry in V4.card_name that contains the typed text and selects that
        /// position in comboBoxPage2, so the combo items must be in the same order as card_name.
        /// </summary>
        private void btnSearch2_Click(object sender, EventArgs e)
        {
            // Blank or whitespace-only input stops the search before anything is matched.
            if (string.IsNullOrWhiteSpace(txtSearch2.Text))
            {
                MessageBox.Show("Card Name is empty!!! Enter Name and try again...");
                return;
            }

            try
            {
                string C_N = txtSearch2.Text.Trim();

                // Both sides are lower-cased and stripped of spaces before a substring test. For
                // example, the entry "Visa Gold" becomes "visagold", and the input "SA go" becomes
                // "sago", which it contains. Only the entry indexes are kept.
                List<int> list =
                    V4.card_name
                    .Select((s, index) => new { s, index })
                    .Where(x => x.s.Trim().ToLower().Replace(" ", "")
                                .Contains(C_N.Trim().ToLower().Replace(" ", "")))
                    .Select(x => x.index)
                    .ToList();

                // With several matches, only the first (lowest) index is used.
                if (list.Count > 0)
                {
                    // Setting SelectedIndex raises comboBoxPage2's SelectedIndexChanged when the
                    // value changes, so that page's display refresh runs from here.
                    comboBoxPage2.SelectedIndex = list[0];
                    // The search box is cleared only on a match. On no match, the text stays so
                    // the user can correct it.
                    txtSearch2.Text = "";

                }
                else
                {
                    MessageBox.Show("Card Name is not found...");
                }
            }
            catch (Exception ex)
            {
                // Any exception from the search is only reported. The selection is left as it was.
                MessageBox.Show(ex.Message);
            }

        }
    }

    #region ??????  6

    partial class VectorsForm
    {
        /// <summary>
        /// Loads the 5_6 record into V6 and prepares page 3. If loading fails only because there is
        /// no data yet, it builds a blank one-entry record so the page can still be filled in. Save
        /// and cancel-add buttons are hidden on every call.
        /// </summary>
        private void SetVector6()
        {
            string error_str = "";
            // Resets the new-data flag, which is set again only in the branch that builds a blank
            // record.
            IsNewDataVector6 = false;
            btnCancelAddVec3.Visible = false;
            btnSave3.Visible = false;
            try
            {
                // A null result means either a read error or no data. error_str tells the two
                // apart below.
                V6 = Data.GetVector_5_6(out error_str);

                // Real data enables page navigation.
                if (V6 != null)
                {
                    SetNewDateView6(true);
                    btnAddVec3.Visible = false;
                }
                else
                {
                    // A non-empty error that Helper.IsFileNotExist does not match counts as a read
                    // failure. It is reported, and no blank record is built.
                    if (!string.IsNullOrWhiteSpace(error_str) && !Helper.IsFileNotExist(error_str))
                    {
                        MessageBox.Show("ERROR receive data from file! " + error_str);
                    }
                    else
                    {
                        // Covers a null result with an empty error, or an error that
                        // Helper.IsFileNotExist matches. Navigation is hidden because there is
                        // only one blank entry.
                        IsNewDataVector6 = true;
                        SetNewDateView6(false);

                        V6 = new VectorInfo_5_6();
                        // Keeps any value already typed in the box. Non-numeric text makes
                        // int.Parse throw, and the catch below reports it.
                        V6.general_vec_gen = !string.IsNullOrWhiteSpace(txtGeneralVecGen3.Text) ?
                                         int.Parse(txtGeneralVecGen3.Text) : 0;
                        V6.no_entries = 1;

                        int index = 0;

                        // Every repeat entry gets RepeatVector_6.Occurs code-and-operation slots.
                        int count = RepeatVector_6.Occurs;
                        // After this call, index 0 of V6.repeat is assigned, so the array has at
                        // least one element.
                        Helper.Resize(ref V6.repeat, 1);

                        V6.repeat[index] = new RepeatVector_6();
                        V6.repeat[index].code_and_operation = new CodeAndOperationVector_6[count];

                        // Every slot is constructed so that reading .operation for display never
                        // meets a null element.
                        for (int j = 0; j < V6.repeat[index].code_and_operation.Length; j++)
                        {
                            V6.repeat[index].code_and_operation[j] = new CodeAndOperationVector_6();
                        }
                    }

                    btnAddVec3.Visible = false;
                }

                // Shows the header values of whichever record is now in V6, whether loaded or
                // blank.
                lblNoEntries3.Text = V6.no_entries.ToString();
                txtGeneralVecGen3.Text = V6.general_vec_gen.ToString().Trim();
                // FillcomboBox is given the entry count for comboBoxPage3, which drives the page
                // navigation.
                FillcomboBox(V6.repeat.Length, comboBoxPage3);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Shows page navigation (true) or hides it (false). It is hidden while a blank or newly
        /// added entry is the only thing being edited.
        /// </summary>
        private void SetNewDateView6(bool d)
        {
            btnForv3.Visible = d;
            btnPrev3.Visible = d;
            comboBoxPage3.Visible = d;
        }

        /// <summary>
        /// Copies one repeat entry of V6 into the page 3 text boxes. The index comes from
        /// comboBoxPage3.
        /// </summary>
        private void SetVectorData6(int index)
        {
            string error_str = "";
            try
            {
                // Loads V6 lazily when nothing has been loaded yet.
                if (V6 == null)
                {
                    V6 = Data.GetVector_5_6(out error_str);
                }

                // The check only guards the upper bound. A SelectedIndex of -1 passes it, the
                // array access then throws, and the catch shows the exception message.
                if (V6 != null && index < V6.repeat.Length)
                {
                    RepeatVector_6 repeat = V6.repeat[index];
                    // A null entry leaves the boxes showing the previous entry's values.
                    if (repeat != null)
                    {
                        txtBrand3.Text = repeat.brand.ToString();


                        lblNoEntries3.Text = V6.no_entries.ToString();

                        // Thirty slots, 0 to 29, are read by fixed index, so each entry needs at
                        // least 30 code_and_operation elements. A shorter array throws
                        // IndexOutOfRangeException, which the catch reports.
                        txtOperation3_0.Text = V6.repeat[index].code_and_operation[0].operation.ToString();
                        txtOperation3_1.Text = V6.repeat[index].code_and_operation[1].operation.ToString();
                        txtOperation3_2.Text = V6.repeat[index].code_and_operation[2].operation.ToString();
                        txtOperation3_3.Text = V6.repeat[index].code_and_operation[3].operation.ToString();
                        txtOperation3_4.Text = V6.repeat[index].code_and_operation[4].operation.ToString();
                        txtOperation3_5.Text = V6.repeat[index].code_and_operation[5].operation.ToString();
                        txtOperation3_6.Text = V6.repeat[index].code_and_operation[6].operation.ToString();
                        txtOperation3_7.Text = V6.repeat[index].code_and_operation[7].operation.ToString();
                        txtOperation3_8.Text = V6.repeat[index].code_and_operation[8].operation.ToString();
                        txtOperation3_9.Text = V6.repeat[index].code_and_operation[9].operation.ToString();
                        txtOperation3_10.Text = V6.repeat[index].code_and_operation[10].operation.ToString();
                        txtOperation3_11.Text = V6.repeat[index].code_and_operation[11].operation.ToString();
                        txtOperation3_12.Text = V6.repeat[index].code_and_operation[12].operation.ToString();
                        txtOperation3_13.Text = V6.repeat[index].code_and_operation[13].operation.ToString();
                        txtOperation3_14.Text = V6.repeat[index].code_and_operation[14].operation.ToString();
                        txtOperation3_15.Text = V6.repeat[index].code_and_operation[15].operation.ToString();
                        txtOperation3_16.Text = V6.repeat[index].code_and_operation[16].operation.ToString();
                        txtOperation3_17.Text = V6.repeat[index].code_and_operation[17].operation.ToString();
                        txtOperation3_18.Text = V6.repeat[index].code_and_operation[18].operation.ToString();
                        txtOperation3_19.Text = V6.repeat[index].code_and_operation[19].operation.ToString();
                        txtOperation3_20.Text = V6.repeat[index].code_and_operation[20].operation.ToString();
                        txtOperation3_21.Text = V6.repeat[index].code_and_operation[21].operation.ToString();
                        txtOperation3_22.Text = V6.repeat[index].code_and_operation[22].operation.ToString();
                        txtOperation3_23.Text = V6.repeat[index].code_and_operation[23].operation.ToString();
                        txtOperation3_24.Text = V6.repeat[index].code_and_operation[24].operation.ToString();
                        txtOperation3_25.Text = V6.repeat[index].code_and_operation[25].operation.ToString();
                        txtOperation3_26.Text = V6.repeat[index].code_and_operation[26].operation.ToString();
                        txtOperation3_27.Text = V6.repeat[index].code_and_operation[27].operation.ToString();
                        txtOperation3_28.Text = V6.repeat[index].code_and_operation[28].operation.ToString();
                        txtOperation3_29.Text = V6.repeat[index].code_and_operation[29].operation.ToString();
                    }
                }
                else
                {
                    // Shown when V6 is still null after the lazy load, or when the index is past
                    // the last entry.
                    MessageBox.Show("ERROR receive data from file!");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void SetCAOData3(int fd_index, int index)
        {
        }
        /// <summary>
        /// Refreshes the page 3 fields for the new selection, then enables the arrows by position.
        /// Exceptions are swallowed so a failed refresh does not stop the button update.
        /// </summary>
        private void comboBoxPage3_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                SetVectorData6(comboBoxPage3.SelectedIndex);

                // With 3 items: index 0 disables Prev, and index 2 disables Forward. With 1 item,
                // both are disabled. -1 also disables Prev.
                if (comboBoxPage3.SelectedIndex <= 0) { this.btnPrev3.Enabled = false; }
                else { this.btnPrev3.Enabled = true; }
                if (comboBoxPage3.SelectedIndex == comboBoxPage3.Items.Count - 1) { this.btnForv3.Enabled = false; }
                else { this.btnForv3.Enabled = true; }
            }
            catch { }
        }

        /// <summary>
        /// The change raises comboBoxPage3_SelectedIndexChanged. Forward is disabled on the last
        /// item, which keeps the index inside Items.Count - 1.
        /// </summary>
        private void btnForv3_Click(object sender, EventArgs e)
        {
            comboBoxPage3.SelectedIndex += 1;
        }

        private void btnPrev3_Click(object sender, EventArgs e)
        {
            comboBoxPage3.SelectedIndex -= 1;
        }

        private void comboBoxCAO3_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void btnForvCAO3_Click(object sender, EventArgs e)
        {
           
        }

        private void btnPrevCAO3_Click(object sender, EventArgs e)
        {
           
        }
        #region  שמור ועדכן

        /// <summary>
        /// Saves page 3 after a Yes/No confirmation. The boxes are copied into V6 first, then the
        /// record is written, and V6 is re-read so the display shows what Data returns.
        /// </summary>
        private void Save3()
        {
            string error_str = "";
            try
            {
                // Answering No skips the copy, so redisplaying from V6 below puts the unsaved
                // edits back to V6's values.
                if (MessageBox.Show("?האם ברצונך לשמור את השינויים", " תשומת-לב", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                    // Must run before the write because it is the only step that moves the edited
                    // text into V6. Its parse errors propagate to the catch of this method.
                    GetChangedVector6();
                    if (V6 == null)
                    {
                        V6 = Data.GetVector_5_6(out error_str);
                       
                    }
                    
                    if (V6 != null)
                    {
                        // On a failed write, SetVector6 reloads from Data, which drops the
                        // in-memory edits and any added but unsaved entry.
                        if (!Data.WriteToVectorInfo_5_6(V6))
                        {
                            SetVector6();
                            MessageBox.Show("Error write new data to file !");
                        }
                        else
                        {
                            // The reload replaces the V6 that was written. Entries are redisplayed
                            // at the same combo index, and the combo items are not rebuilt.
                            V6 = Data.GetVector_5_6(out error_str);
                            SetVectorData6(comboBoxPage3.SelectedIndex);
                        }
                    }
                }
                else
                {
                    // Redisplays the current entry from V6 so the edited boxes show the stored
                    // values again.
                    SetVectorData6(comboBoxPage3.SelectedIndex);
                }
            }
            catch (Exception ex)
            {
                // Parse or write exceptions are reported, then page 3 is reloaded from Data,
                // discarding unsaved changes.
                MessageBox.Show(ex.Message);
                SetVector6();
            }
        }

        /// <summary>
        /// Copies page 3's text boxes into the V6 entry selected in comboBoxPage3. It lazily loads
        /// V6 if needed and passes every exception on to the caller.
        /// </summary>
        private void GetChangedVector6()
        {
            string error_str = "";

            try
            {
                if (V6 == null)
                {
                    V6 = Data.GetVector_5_6(out error_str);
                }

                if (V6 != null)
                {
                    // A SelectedIndex of -1 makes the indexing below throw
                    // IndexOutOfRangeException.
                    int curIndex = comboBoxPage3.SelectedIndex;

                    // Brand has no empty check, so an empty box throws FormatException. The
                    // operation boxes below default to 0 instead.
                    V6.repeat[curIndex].brand = int.Parse(txtBrand3.Text);


                    // Each operation box follows the same rule. "" gives 0, "12" gives 12, and
                    // "1a" throws FormatException, which aborts the copy partway with earlier
                    // slots already updated.
                    V6.repeat[curIndex].code_and_operation[0].operation =
                       !string.IsNullOrEmpty(txtOperation3_0.Text) ? int.Parse(txtOperation3_0.Text) : 0;
                    V6.repeat[curIndex].code_and_operation[1].operation =
                        !string.IsNullOrEmpty(txtOperation3_1.Text) ? int.Parse(txtOperation3_1.Text) : 0;
                    V6.repeat[curIndex].code_and_operation[2].operation =
                        !string.IsNullOrEmpty(txtOperation3_2.Text) ? int.Parse(txtOperation3_2.Text) : 0;
                    V6.repeat[curIndex].code_and_operation[3].operation =
                        !string.IsNullOrEmpty(txtOperation3_3.Text) ? int.Parse(txtOperation3_3.Text) : 0;
                    V6.repeat[curIndex].code_and_operation[4].operation =
                        !string.IsNullOrEmpty(txtOperation3_4.Text) ? int.Parse(txtOperation3_4.Text) : 0;
                    V6.repeat[curIndex].code_and_operation[5].operation =
                        !string.IsNullOrEmpty(txtOperation3_5.Text) ? int.Parse(txtOperation3_5.Text) : 0;
                    V6.repeat[curIndex].code_and_operation[6].operation =
                        !string.IsNullOrEmpty(txtOperation3_6.Text) ? int.Parse(txtOperation3_6.Text) : 0;
                    V6.repeat[curIndex].code_and_operation[7].operation =
                        !string.IsNullOrEmpty(txtOperation3_7.Text) ? int.Parse(txtOperation3_7.Text) : 0;


                    V6.repeat[curIndex].code_and_operation[8].operation =
                        !string.IsNullOrEmpty(txtOperation3_8.Text) ? int.Parse(txtOperation3_8.Text) : 0;
                    V6.repeat[curIndex].code_and_operation[9].operation =
                        !string.IsNullOrEmpty(txtOperation3_9.Text) ? int.Parse(txtOperation3_9.Text) : 0;
                    V6.repeat[curIndex].code_and_operation[10].operation =
                        !string.IsNullOrEmpty(txtOperation3_10.Text) ? int.Parse(txtOperation3_10.Text) : 0;
                    V6.repeat[curIndex].code_and_operation[11].operation =
                        !string.IsNullOrEmpty(txtOperation3_11.Text) ? int.Parse(txtOperation3_11.Text) : 0;
                    V6.repeat[curIndex].code_and_operation[12].operation =
                        !string.IsNullOrEmpty(txtOperation3_12.Text) ? int.Parse(txtOperation3_12.Text) : 0;
                    V6.repeat[curIndex].code_and_operation[13].operation =
                        !string.IsNullOrEmpty(txtOperation3_13.Text) ? int.Parse(txtOperation3_13.Text) : 0;
                    V6.repeat[curIndex].code_and_operation[14].operation =
                        !string.IsNullOrEmpty(txtOperation3_14.Text) ? int.Parse(txtOperation3_14.Text) : 0;
                    V6.repeat[curIndex].code_and_operation[15].operation =
                        !string.IsNullOrEmpty(txtOperation3_15.Text) ? int.Parse(txtOperation3_15.Text) : 0;



                    V6.repeat[curIndex].code_and_operation[16].operation =
                        !string.IsNullOrEmpty(txtOperation3_16.Text) ? int.Parse(txtOperation3_16.Text) : 0;
                    V6.repeat[curIndex].code_and_operation[17].operation =
                        !string.IsNullOrEmpty(txtOperation3_17.Text) ? int.Parse(txtOperation3_17.Text) : 0;
                    V6.repeat[curIndex].code_and_operation[18].operation =
                        !string.IsNullOrEmpty(txtOperation3_18.Text) ? int.Parse(txtOperation3_18.Text) : 0;
                    V6.repeat[curIndex].code_and_operation[19].operation =
                        !string.IsNullOrEmpty(txtOperation3_19.Text) ? int.Parse(txtOperation3_19.Text) : 0;
                    V6.repeat[curIndex].code_and_operation[20].operation =
                        !string.IsNullOrEmpty(txtOperation3_20.Text) ? int.Parse(txtOperation3_20.Text) : 0;
                    V6.repeat[curIndex].code_and_operation[21].operation =
                        !string.IsNullOrEmpty(txtOperation3_21.Text) ? int.Parse(txtOperation3_21.Text) : 0;
                    V6.repeat[curIndex].code_and_operation[22].operation =
                        !string.IsNullOrEmpty(txtOperation3_22.Text) ? int.Parse(txtOperation3_22.Text) : 0;
                    V6.repeat[curIndex].code_and_operation[23].operation =
                        !string.IsNullOrEmpty(txtOperation3_23.Text) ? int.Parse(txtOperation3_23.Text) : 0;
                    V6.repeat[curIndex].code_and_operation[24].operation =
                        !string.IsNullOrEmpty(txtOperation3_24.Text) ? int.Parse(txtOperation3_24.Text) : 0;
                    V6.repeat[curIndex].code_and_operation[25].operation =
                        !string.IsNullOrEmpty(txtOperation3_25.Text) ? int.Parse(txtOperation3_25.Text) : 0;
                    V6.repeat[curIndex].code_and_operation[26].operation =
                        !string.IsNullOrEmpty(txtOperation3_26.Text) ? int.Parse(txtOperation3_26.Text) : 0;
                    V6.repeat[curIndex].code_and_operation[27].operation =
                        !string.IsNullOrEmpty(txtOperation3_27.Text) ? int.Parse(txtOperation3_27.Text) : 0;
                    V6.repeat[curIndex].code_and_operation[28].operation =
                        !string.IsNullOrEmpty(txtOperation3_28.Text) ? int.Parse(txtOperation3_28.Text) : 0;
                    V6.repeat[curIndex].code_and_operation[29].operation =
                        !string.IsNullOrEmpty(txtOperation3_29.Text) ? int.Parse(txtOperation3_29.Text) : 0;
                }
            }
            catch (Exception)
            {
                // Rethrows with the original stack so Save3's catch can report the error and
                // reload.
                throw;
            }
        }
      
        /// <summary>
        /// Clears the brand box and the first operation box. The other 29 operation boxes keep
        /// their text.
        /// </summary>
        private void reset3()
        {
            txtBrand3.Text = "";

            txtOperation3_0.Text = "";
        }

        private void btnSave3_Click(object sender, EventArgs e)
        {
            Save3();
        }

        /// <summary>
        /// Appends a blank entry to V6 in memory and selects it for editing. Nothing is written
        /// until Save3, and btnCancelAddVec3_Click discards it.
        /// </summary>
        private void btnAddVec3_Click(object sender, EventArgs e)
        {
            btnCancelAddVec3.Visible = true;
            IsNewDataVector6 = true;

            comboBoxPage3.Visible = false;
            btnForv3.Visible = false;
            btnPrev3.Visible = false;

            string error_str = "";

            int index = 0;

            // The new entry gets the same slot count as blank records built in SetVector6.
            int count = RepeatVector_6.Occurs;

            if (V6 == null)
            {
                V6 = Data.GetVector_5_6(out error_str);
            }

            if (V6 != null)
            {
                // The limit is tested against no_entries, not the array length. When no_entries
                // already equals VectorInfo_5_6.MaxOccurs, the add is refused.
                int noEntries = V6.no_entries + 1;

                if (noEntries > VectorInfo_5_6.MaxOccurs)
                {
                    MessageBox.Show("אסור להוסיף. לא ניתן להוסיף יותר מ- " + VectorInfo_5_6.MaxOccurs.ToString());
                    // Refusing reloads page 3 through SetVector6, which hides the cancel button
                    // shown at the top of this handler.
                    SetVector6();
                    return;
                }
                else
                {
                    // The array grows by exactly one, and only the new last slot is initialized
                    // below.
                    int m = V6.repeat.Length + 1;

                    V6.repeat = (RepeatVector_6[])Helper.Redim(V6.repeat, m);

                    index = V6.repeat.Length - 1;

                    // Keeps the header count in step with the append, so repeated adds hit the
                    // MaxOccurs check.
                    V6.no_entries++;

                }
            }
            else
            {
                // Nothing could be loaded, so a fresh one-entry record is built as in SetVector6.
                // Here it happens without checking whether error_str reports a real read error.
                V6 = new VectorInfo_5_6();
                V6.general_vec_gen = !string.IsNullOrWhiteSpace(txtGeneralVecGen3.Text) ?
                                      int.Parse(txtGeneralVecGen3.Text) : 0;

                V6.no_entries = 1;

                index = 0;

                Helper.Resize(ref V6.repeat, 1);
            }

            // Runs for both branches. index is the new last slot or 0, and every
            // code-and-operation slot is constructed so display does not hit nulls.
            V6.repeat[index] = new RepeatVector_6();
            V6.repeat[index].code_and_operation = new CodeAndOperationVector_6[count];

            for (int j = 0; j < V6.repeat[index].code_and_operation.Length; j++)
            {
                V6.repeat[index].code_and_operation[j] = new CodeAndOperationVector_6();
            }

            // The combo is refilled for the new count. Selecting the last item raises
            // SelectedIndexChanged even though the combo is hidden, which displays the blank
            // entry.
            FillcomboBox(V6.repeat.Length, comboBoxPage3);

            comboBoxPage3.SelectedIndex = V6.repeat.Length - 1;
        }

        /// <summary>
        /// Leaves add mode by reloading V6 from Data, which drops the unsaved entry. SetVector6
        /// runs after the visibility lines, so it sets the final state and hides navigation again
        /// when no data exists.
        /// </summary>
        private void btnCancelAddVec3_Click(object sender, EventArgs e)
        {
            comboBoxPage3.Visible = true;
            btnForv3.Visible = true;
            btnPrev3.Visible = true;

            SetVector6();
            btnCancelAddVec3.Visible = false;
        }
        #endregion

    }
    #endregion

    #region ?????? 11 5

    partial class VectorsForm
    {

        #region ?????  5
       
        /// <summary>
        /// Loads the 5_11 record into V11 and prepares page 5 the same way SetVector6 does for page
        /// 3. A blank record here has one Repetitions_5_11 entry and no nested slot array.
        /// </summary>
        private void SetVector11()
        {
            string error_str = "";
            btnCancelAddVec5.Visible = false;
            btnSave5.Visible = false;
            try
            {
                V11 = Data.GetVector_5_11(out error_str);

                if (V11 != null)
                {
                    btnAddVec5.Visible = false;
                    SetNewDateView11(true);

                }
                else
                {
                    // A read error other than what Helper.IsFileNotExist matches is reported, and
                    // V11 stays null.
                    if (!string.IsNullOrWhiteSpace(error_str) && !Helper.IsFileNotExist(error_str))
                    {
                        MessageBox.Show("ERROR receive data from file! " + error_str);
                    }
                    else
                    {
                        SetNewDateView11(false);

                        V11 = new VectorInfo_5_11();
                        // Non-numeric text throws FormatException, which this method's catch
                        // reports.
                        V11.cal_vec_gen = !string.IsNullOrWhiteSpace(txtCalVecGen5.Text) ? int.Parse(txtCalVecGen5.Text) : 0;
                        V11.no_entries = 1;

                        int index = 0;
                        // Gives repetitions at least one element so index 0 can be assigned.
                        Helper.Resize(ref V11.repetitions, 1);

                        V11.repetitions[index] = new Repetitions_5_11();
                    }

                    btnAddVec5.Visible = false;
                }


                // Shows the count and cal_vec_gen of the loaded or blank record, and sizes the
                // page combo from the repetitions length.
                lblNoEntries5.Text = V11.no_entries.ToString();
                txtCalVecGen5.Text = V11.cal_vec_gen.ToString();
                FillcomboBox(V11.repetitions.Length, comboBoxPage5);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Shows or hides page 5 navigation. Hiding is used while only a blank or new entry exists.
        /// </summary>
        private void SetNewDateView11(bool d)
        {
            btnForv5.Visible = d;
            btnPrev5.Visible = d;
            comboBoxPage5.Visible = d;
        }

        /// <summary>
        /// Shows one repetition's service_code and the entry count. The same upper-bound-only check
        /// as SetVectorData6 applies, so -1 ends in the catch.
        /// </summary>
        private void SetVectorData11(int index)
        {
            string error_str = "";
            try
            {
                if (V11 == null)
                {
                    V11 = Data.GetVector_5_11(out error_str);
                }

                // V11 is still null, or the index is past the end, in the else branch.
                if (V11 != null && index < V11.repetitions.Length)
                {
                    txtServiceCode5.Text = V11.repetitions[index].service_code.ToString();

                    lblNoEntries5.Text = V11.no_entries.ToString();
                }
                else
                {
                    MessageBox.Show("ERROR receive data from file!");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Same pattern as page 3: refresh fields, then enable Prev unless at index 0 or below, and
        /// Forward unless on the last item. Errors are swallowed.
        /// </summary>
        private void comboBoxPage5_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                SetVectorData11(comboBoxPage5.SelectedIndex);

                if (comboBoxPage5.SelectedIndex <= 0) { this.btnPrev5.Enabled = false; }
                else { this.btnPrev5.Enabled = true; }
                if (comboBoxPage5.SelectedIndex == comboBoxPage5.Items.Count - 1) { this.btnForv5.Enabled = false; }
                else { this.btnForv5.Enabled = true; }
            }
            catch { }
        }

        /// <summary>
        /// Raises comboBoxPage5_SelectedIndexChanged. The disabled button on the last item keeps
        /// the index in range.
        /// </summary>
        private void btnForv5_Click(object sender, EventArgs e)
        {
            comboBoxPage5.SelectedIndex += 1;

        }

        private void btnPrev5_Click(object sender, EventArgs e)
        {
            comboBoxPage5.SelectedIndex -= 1;

        }

        /// <summary>
        /// Moves page 5's edits into V11. cal_vec_gen and the selected entry's service_code are
        /// both parsed after trimming, and any error propagates to Save5.
        /// </summary>
        private void GetChangedVectorData11()
        {
            string error_str = "";

            try
            {
                if (V11 == null)
                {
                    V11 = Data.GetVector_5_11(out error_str);
                }

                if (V11 != null)
                {
                    int curIndex = comboBoxPage5.SelectedIndex;

                    // Unlike SetVector11, an empty box is not defaulted to 0. int.Parse("") throws
                    // FormatException.
                    V11.cal_vec_gen = int.Parse(txtCalVecGen5.Text.Trim());

                    // "  42 " becomes 42. Blank or non-numeric text throws, and an index of -1
                    // throws IndexOutOfRangeException.
                    V11.repetitions[curIndex].service_code = int.Parse(txtServiceCode5.Text.Trim());

                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Saves page 5 after the same Yes/No confirmation and in the same order as Save3: copy the
        /// boxes into V11, write, then re-read and redisplay. A failed write reloads through
        /// SetVector11.
        /// </summary>
        private void Save5()
        {
            try
            {

                if (MessageBox.Show("?האם ברצונך לשמור את השינויים", " תשומת-לב", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                    string error_str = "";
                    // Hidden as soon as the user confirms, before the copy or write can fail.
                    btnCancelAddVec5.Visible = false;

                    // Must come before the write so the record sent to Data includes the edited
                    // text.
                    GetChangedVectorData11();

                    if (V11 == null)
                    {
                        V11 = Data.GetVector_5_11(out error_str);
                       
                    }
                    
                    if (V11 != null)
                    {
                        // A false result from the write reloads V11 from Data, dropping the
                        // in-memory changes, before showing the error.
                        if (!Data.WriteToVectorInfo_5_11(V11))
                        {
                            SetVector11();
                            MessageBox.Show("Error write new data to file !");
                        }
                        else
                        {
                            // Re-reads so V11 matches the stored data, then redisplays at the same
                            // combo index.
                            V11 = Data.GetVector_5_11(out error_str);
                            SetVectorData11(comboBoxPage5.SelectedIndex);
                        }
                    }
                }
                else
                {
                    SetVectorData11(comboBoxPage5.SelectedIndex);
                }
            }
            catch (Exception ex)
            {
                // Reports a parse or write exception, then reloads page 5 from Data.
                MessageBox.Show(ex.Message);
                SetVector11();
            }
        }

        private void btnSave5_Click(object sender, EventArgs e)
        {
            Save5();
        }

        /// <summary>
        /// Appends one blank Repetitions_5_11 to V11 in memory and selects it. It is saved only by
        /// Save5 and discarded by btnCancelAddVec5_Click.
        /// </summary>
        private void btnAddVec5_Click(object sender, EventArgs e)
        {
            btnCancelAddVec5.Visible = true;

            SetNewDateView11(false);

            string error_str = "";

            int index = 0;

            if (V11 == null)
            {
                V11 = Data.GetVector_5_11(out error_str);
            }

            if (V11 != null)
            {
                int noEntries = V11.no_entries + 1;

                // The limit is VectorInfo_5_11.MaxOccur, tested against no_entries + 1, so
                // no_entries equal to MaxOccur refuses the add.
                if (noEntries > VectorInfo_5_11.MaxOccur)
                {
                    MessageBox.Show("אסור להוסיף. לא ניתן להוסיף יותר מ- " + VectorInfo_5_11.MaxOccur.ToString());

                    SetVector11();
                    return;
                }
                else
                {
                    int m = V11.repetitions.Length + 1;

                    // The array grows by one, and only the last slot is assigned below.
                    V11.repetitions = (Repetitions_5_11[])Helper.Redim(V11.repetitions, m);

                    index = V11.repetitions.Length - 1;

                    V11.no_entries++;
                }
            }
            else
            {
                V11 = new VectorInfo_5_11();
                V11.cal_vec_gen = !string.IsNullOrWhiteSpace(txtCalVecGen5.Text) ? int.Parse(txtCalVecGen5.Text) : 0;

                V11.no_entries = 1;

                index = 0;

                Helper.Resize(ref V11.repetitions, 1);
            }

            // Runs for both branches. It fills either the appended last slot or slot 0 of a
            // freshly built record.
            V11.repetitions[index] = new Repetitions_5_11();

            FillcomboBox(V11.repetitions.Length, comboBoxPage5);

            // Selecting the last item raises SelectedIndexChanged, which shows the new blank entry
            // even though navigation is hidden.
            comboBoxPage5.SelectedIndex = V11.repetitions.Length - 1;
        }

        /// <summary>
        /// Drops the unsaved entry by reloading from Data. SetVector11 runs last, so it decides the
        /// final navigation visibility.
        /// </summary>
        private void btnCancelAddVec5_Click(object sender, EventArgs e)
        {
            comboBoxPage5.Visible = true;
            btnForv5.Visible = true;
            btnPrev5.Visible = true;

            SetVector11();
            btnCancelAddVec5.Visible = false;
        }

        #endregion


    }

    #endregion

    #region ?????? 12 6
    partial class VectorsForm
    {
        #region ?????  6

        /// <summary>
        /// Loads the 5_12 record into V12 and prepares page 6. It follows SetVector6, but V12 has
        /// no vec-gen header, and a blank entry gets RepeatVector_12.Occurs code-and-operation
        /// slots.
        /// </summary>
        private void SetVector12()
        {
            string error_str = "";
            btnCancelAddVec6.Visible = false;
            btnSave6.Visible = false;
            try
            {
                V12 = Data.GetVector_5_12(out error_str);

                if (V12 != null)
                {
                    btnAddVec6.Visible = false;
                    SetNewDateView12(true);

                }
                else
                {
                    if(!string.IsNullOrWhiteSpace(error_str) && !Helper.IsFileNotExist(error_str))
                    {
                        MessageBox.Show("ERROR receive data from file! " + error_str);
                    }
                    else
                    {
                        SetNewDateView12(false);

                        // Built only when loading returned null with an empty error, or one that
                        // Helper.IsFileNotExist matches. A genuine read error leaves V12 null.
                        V12 = new VectorInfo_5_12();
                        V12.no_entries = 1;

                        int index = 0;

                        int count = RepeatVector_12.Occurs;
                        Helper.Resize(ref V12.repeat, 1);

                        V12.repeat[index] = new RepeatVector_12();
                        V12.repeat[index].code_and_operation = new CodeAndOperationVector_12[count];

                        for (int j = 0; j < V12.repeat[index].code_and_operation.Length; j++)
                        {
                            V12.repeat[index].code_and_operation[j] = new CodeAndOperationVector_12();
                        }
                    }

                    btnAddVec6.Visible = false;
                }


                // Shows the count of whichever record is in V12 and sizes comboBoxPage6 from its
                // repeat length.
                lblNoEntries6.Text = V12.no_entries.ToString();
                FillcomboBox(V12.repeat.Length, comboBoxPage6);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }

        /// <summary>
        /// Unlike the page 3 and page 5 versions, showing navigation also hides the cancel-add
        /// button. Returning to normal paging therefore always leaves add mode visually.
        /// </summary>
        private void SetNewDateView12(bool d)
        {
            btnForv6.Visible = d;
            btnPrev6.Visible = d;
            comboBoxPage6.Visible = d;
            if(d)
            {
                btnCancelAddVec6.Visible = false;
            }
        }

        /// <summary>
        /// Copies one V12 repeat entry (manpik and 30 operations) into the page 6 boxes. The same
        /// rules apply as in SetVectorData6: the upper-bound check only, a null entry leaves the
        /// old values, and fewer than 30 slots throws into the catch.
        /// </summary>
        private void SetVectorData12(int index)
        {
            string error_str = "";
            try
            {
                if (V12 == null)
                {
                    V12 = Data.GetVector_5_12(out error_str);
                }

                if (V12 != null && index < V12.repeat.Length)
                {
                    RepeatVector_12 repeat = V12.repeat[index];
                    if (repeat != null)
                    {
                        txtManpik6.Text =repeat.manpik.ToString();

                        lblNoEntries6.Text = V12.no_entries.ToString();

                        // Fixed indexes 0 to 29 require at least 30 code_and_operation elements
                        // per entry.
                        txtOperation6_0.Text = V12.repeat[index].code_and_operation[0].operation.ToString();
                        txtOperation6_1.Text = V12.repeat[index].code_and_operation[1].operation.ToString();
                        txtOperation6_2.Text = V12.repeat[index].code_and_operation[2].operation.ToString();
                        txtOperation6_3.Text = V12.repeat[index].code_and_operation[3].operation.ToString();
                        txtOperation6_4.Text = V12.repeat[index].code_and_operation[4].operation.ToString();
                        txtOperation6_5.Text = V12.repeat[index].code_and_operation[5].operation.ToString();
                        txtOperation6_6.Text = V12.repeat[index].code_and_operation[6].operation.ToString();
                        txtOperation6_7.Text = V12.repeat[index].code_and_operation[7].operation.ToString();
                        txtOperation6_8.Text = V12.repeat[index].code_and_operation[8].operation.ToString();
                        txtOperation6_9.Text = V12.repeat[index].code_and_operation[9].operation.ToString();
                        txtOperation6_10.Text = V12.repeat[index].code_and_operation[10].operation.ToString();
                        txtOperation6_11.Text = V12.repeat[index].code_and_operation[11].operation.ToString();
                        txtOperation6_12.Text = V12.repeat[index].code_and_operation[12].operation.ToString();
                        txtOperation6_13.Text = V12.repeat[index].code_and_operation[13].operation.ToString();
                        txtOperation6_14.Text = V12.repeat[index].code_and_operation[14].operation.ToString();
                        txtOperation6_15.Text = V12.repeat[index].code_and_operation[15].operation.ToString();
                        txtOperation6_16.Text = V12.repeat[index].code_and_operation[16].operation.ToString();
                        txtOperation6_17.Text = V12.repeat[index].code_and_operation[17].operation.ToString();
                        txtOperation6_18.Text = V12.repeat[index].code_and_operation[18].operation.ToString();
                        txtOperation6_19.Text = V12.repeat[index].code_and_operation[19].operation.ToString();
                        txtOperation6_20.Text = V12.repeat[index].code_and_operation[20].operation.ToString();
                        txtOperation6_21.Text = V12.repeat[index].code_and_operation[21].operation.ToString();
                        txtOperation6_22.Text = V12.repeat[index].code_and_operation[22].operation.ToString();
                        txtOperation6_23.Text = V12.repeat[index].code_and_operation[23].operation.ToString();
                        txtOperation6_24.Text = V12.repeat[index].code_and_operation[24].operation.ToString();
                        txtOperation6_25.Text = V12.repeat[index].code_and_operation[25].operation.ToString();
                        txtOperation6_26.Text = V12.repeat[index].code_and_operation[26].operation.ToString();
                        txtOperation6_27.Text = V12.repeat[index].code_and_operation[27].operation.ToString();
                        txtOperation6_28.Text = V12.repeat[index].code_and_operation[28].operation.ToString();
                        txtOperation6_29.Text = V12.repeat[index].code_and_operation[29].operation.ToString();

                    }

                }
                else
                {
                    MessageBox.Show("ERROR receive data from file!");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void SetCAOData12(int fd_index, int index)
        {
        }
        /// <summary>
        /// Same navigation pattern as pages 3 and 5: refresh from V12, then enable the arrows by
        /// position, swallowing errors.
        /// </summary>
        private void comboBoxPage6_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                SetVectorData12(comboBoxPage6.SelectedIndex);

                if (comboBoxPage6.SelectedIndex <= 0) { this.btnPrev6.Enabled = false; }
                else { this.btnPrev6.Enabled = true; }
                if (comboBoxPage6.SelectedIndex == comboBoxPage6.Items.Count - 1) { this.btnForv6.Enabled = false; }
                else { this.btnForv6.Enabled = true; }
            }
            catch { }
        }

        private void btnForv6_Click(object sender, EventArgs e)
        {
            comboBoxPage6.SelectedIndex += 1;

        }

        private void btnPrev6_Click(object sender, EventArgs e)
        {
            comboBoxPage6.SelectedIndex -= 1;

        }


        private void comboBoxCAO6_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void btnCAOForv6_Click(object sender, EventArgs e)
        {
       
        }

        private void btnCAOPrev6_Click(object sender, EventArgs e)
        {
       
        }

        #region  שמור ועדכן

        /// <summary>
        /// Saves page 6 after confirmation: GetChangedVector12 copies the boxes into V12, the
        /// record is written, and on success the whole page is rebuilt while the user stays on the
        /// same entry.
        /// </summary>
        private void Save6()
        {
            try
            {
                if (MessageBox.Show("?האם ברצונך לשמור את השינויים", " תשומת-לב", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                    string error_str = "";

                    GetChangedVector12();

                    if (V12 == null)
                    {
                        V12 = Data.GetVector_5_12(out error_str);

                    }

                    if (V12 != null)
                    {
                        if (!Data.WriteToVectorInfo_5_12(V12))
                        {
                            SetVector12();
                            MessageBox.Show("Error write new data to file !");
                        }
                        else
                        {
                            // After a successful write, the index is captured before SetVector12
                            // runs.
                            V12 = Data.GetVector_5_12(out error_str);
                            int index = comboBoxPage6.SelectedIndex;
                            // SetVector12 reloads V12 and refills comboBoxPage6, so the saved
                            // index is applied afterwards to return to the same entry.
                            SetVector12();
                            comboBoxPage6.SelectedIndex = index;
                        }
                    }
                }
                else
                {
                    // Answering No redisplays the stored V12 values over any unsaved edits in the
                    // boxes.
                    SetVectorData12(comboBoxPage6.SelectedIndex);
                }

            }
            catch (Exception ex)
            {
                // Reports the exception, then reloads page 6 from Data, discarding unsaved
                // changes.
                MessageBox.Show(ex.Message);
                SetVector12();
            }
        }
     
        #endregion

        #endregion

    }
    #endregion
    #endregion
}
