/*
 * Loads, shows, edits and saves vectors 81, 82, 83 and 90 on this form, each held in a field (V81,
 * V82, V83, V90) filled by the Data layer's GetVector_5_xx calls. A page combo box selects one
 * repetition; its SelectedIndexChanged handler copies that repetition into text boxes, and the
 * prev/next buttons only move the selected index. For 81, 82 and 83, saving asks Yes/No, copies
 * the text boxes back into the field, writes it with WriteToVectorInfo_5_xx, then reloads from
 * file and restores the selection. Adding appends a blank repetition up to the type's MaxOccurs,
 * and the cancel buttons drop it by reloading.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using PRUtility;
using Model;
using Data = BLL.Data;

namespace TermDataView
{
    public partial class VectorsForm : Form
    {
        #region vector 81

        /// <summary>
        /// Asks for confirmation first, then checks that txtIpayCode17 parses as an Int32. On Yes
        /// it copies edits with GetChangedVectorData81, writes V81, and on success reloads V81 from
        /// file, rebuilds the page with SetVector81 and reselects the index captured before the
        /// write. On No it redisplays the selected entry, which drops typed edits. Any other
        /// exception is shown and the page is rebuilt from file.
        /// </summary>
        private void Save17()
        {
            try
            {
                // The Yes/No warning comes before any validation, so declining never checks the
                // input.
                if (MessageBox.Show("?האם ברצונך לשמור את השינויים", " תשומת-לב",
                                    MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                    string error = "";
                    int index = comboBoxPage17.SelectedIndex;
                    try
                    {
                        // This is only a check and the converted value is discarded. A non-numeric
                        // or out-of-range code shows its message and returns before V81 is
                        // touched.
                        Convert.ToInt32(txtIpayCode17.Text.Trim());
                    }
                    catch (Exception err)
                    {
                        MessageBox.Show(err.Message);
                        return;
                    }
                    GetChangedVectorData81();
                    // When no vector is in memory, it is read from file. If that read also fails,
                    // V81 stays null, and nothing is written or reported.
                    if (V81 == null)
                    {
                        V81 = Data.GetVector_5_81(out error);
                    }
                    if (V81 != null)
                    {
                        // A failed write rebuilds the page from file before reporting, so the form
                        // stops showing edits that never reached the file.
                        if (!Data.WriteToVectorInfo_5_81(V81))
                        {
                            SetVector81();
                            MessageBox.Show("Error write new data to file !");

                        }
                        else
                        {
                            // After a good write, the vector is read back so the form shows what
                            // the file now holds. The index saved before the prompt is then
                            // reselected so the user stays on the same entry.
                            V81 = Data.GetVector_5_81(out error);
                            SetVector81();
                            comboBoxPage17.SelectedIndex = index;
                        }
                    }
                }
                else
                {
                    // Declining copies the selected entry from V81 back into the boxes, which
                    // discards unsaved typing.
                    SetVectorData81(comboBoxPage17.SelectedIndex);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                SetVector81();
            }
        }

        private void btnSave17_Click(object sender, EventArgs e)
        {
            Save17();
        }

        /// <summary>
        /// Appends one empty Repetitions_5_81 and selects it for editing, after hiding navigation
        /// and showing the cancel button. If data exists, no_entries + 1 is compared with MaxOccurs
        /// before anything grows. For example, if MaxOccurs were 10 and there were 10 entries, 11
        /// is refused, and the page is rebuilt from file with repeat and no_entries left as they
        /// were.
        /// </summary>
        private void btnAddVec17_Click(object sender, EventArgs e)
        {
            btnCancelAddVec17.Visible = true;
            SetNewDateView81(false);
            string error = "";
            int curentRepetition = 0;

            if (V81 == null)
            {
                V81 = Data.GetVector_5_81(out error);
            }
            if (V81 != null)
            {
                short no_entries = (short)(V81.no_entries + 1);
                if (no_entries > VectorInfo_5_81.MaxOccurs)
                {
                    MessageBox.Show("הוספה אסורה");
                    SetVector81();
                    return;
                }
                // Helper.Redim grows repeat by one, so with 3 entries the new slot index is 3.
                // no_entries is raised separately, and it matches the array length only because
                // both are bumped together here.
                int newLenRepetitions = V81.repeat.Length + 1;
                V81.repeat = (Repetitions_5_81[])Helper.Redim(V81.repeat, newLenRepetitions);
                curentRepetition = V81.repeat.Length - 1;
                V81.no_entries++;
            }
            else
            {
                // When there is no file data, a fresh vector is started with one entry in slot 0.
                V81 = new VectorInfo_5_81();
                V81.no_entries = 1;
                curentRepetition = 0;
                Array.Resize<Repetitions_5_81>(ref V81.repeat, 1);

            }
            // The new slot is filled whether it came from Redim or Array.Resize, so it is never
            // left null.
            V81.repeat[curentRepetition] = new Repetitions_5_81();
            // The page list is rebuilt to the new length, and the last page, which is the new
            // entry, is selected.
            FillcomboBox(V81.repeat.Length, comboBoxPage17);
            comboBoxPage17.SelectedIndex = V81.repeat.Length - 1;
            lblNoEntries17.Text = V81.no_entries.ToString().Trim();
        }
        #endregion
        #region Vectors 82
        /// <summary>
        /// Always re-reads V82 from file, so this is also how the form discards in-memory edits.
        /// With data, both navigation levels are shown. With no data, an error text that is not a
        /// file-not-found case is reported. Otherwise, when there is no file or no error text, a
        /// one-entry vector is built and navigation is hidden so the entry can be filled in. The
        /// add and save buttons are hidden in every path.
        /// </summary>
        private void SetVector82()
        {
            string error = "";
            btnCancelAddVec18.Visible = false;
            btnSave18.Visible = false;
            try
            {
                V82 = Data.GetVector_5_82(out error);
                if (V82 != null)
                {
                    btnAddVec18.Visible = false;
                    SetNewDateView82(true);
                }
                else
                {
                    if (!string.IsNullOrWhiteSpace(error) && !Helper.IsFileNotExist(error))
                    {
                        MessageBox.Show("ERROR receive data from file! " + error);
                    }
                    else
                    {
                        SetNewDateView82(false);
                        V82 = new VectorInfo_5_82();
                        V82.no_entries = 1;
                        int curentRepetition = 0;
                        // Every repetition carries a version_defs array of Repetitions_82.Occurs
                        // elements. Each element is created so that later field reads find no
                        // null.
                        int countOccursIn17d04 = Repetitions_82.Occurs;
                        Array.Resize<Repetitions_82>(ref V82.repetitions, 1);
                        V82.repetitions[curentRepetition] = new Repetitions_82();
                        V82.repetitions[curentRepetition].version_defs = new VersionDefs_82[countOccursIn17d04];
                        for (int i = 0; i < V82.repetitions[curentRepetition].version_defs.Length; i++)
                        {
                            V82.repetitions[curentRepetition].version_defs[i] = new VersionDefs_82();
                        }
                    }
                    btnAddVec18.Visible = false;
                }
                lblNoEntries18.Text = V82.no_entries.ToString().Trim();
                FillcomboBox(V82.repetitions.Length, comboBoxPage18);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Shows or hides the page level and the version-def level together. Showing them also
        /// hides the cancel-add button, while hiding them leaves that button as the caller set it.
        /// </summary>
        private void SetNewDateView82(bool d)
        {
            btnForv18.Visible = d;
            btnPrev18.Visible = d;
            comboBoxPage18.Visible = d;
            btnPrevVD18.Visible = d;
            btnForvVD18.Visible = d;
            comboVersionDefs18.Visible = d;
            if (d)
            {
                btnCancelAddVec18.Visible = false;
            }
        }

        /// <summary>
        /// Shows manpik for the repetition at index and sizes the version-def combo box to that
        /// repetition's version_defs length. Missing data, or an index at or past the end, shows an
        /// error, and a null repetition is skipped silently. A negative index such as -1 (no
        /// selection) throws on the array access, and the catch shows the message.
        /// </summary>
        private void SetVectorData82(int index)
        {
            string error = "";
            try
            {
                if (V82 == null)
                {
                    V82 = Data.GetVector_5_82(out error);
                }
                if (V82 != null && index < V82.repetitions.Length)
                {
                    Repetitions_82 r = V82.repetitions[index];
                    if (r != null)
                    {
                        txtManpik18.Text = r.manpik.ToString().Trim();
                        FillcomboBox(V82.repetitions[index].version_defs.Length, comboVersionDefs18);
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

        /// <summary>
        /// Copies version def index of repetition fd_index into the thirteen text boxes. Only index
        /// is checked against version_defs, and fd_index is used as given, so an out-of-range page
        /// throws and the catch shows it. An index past the end or a null element leaves the boxes
        /// unchanged without any message.
        /// </summary>
        private void SetCTDData82(int fd_index, int index)
        {
            string error = "";
            try
            {
                if (V82 == null)
                {
                    V82 = Data.GetVector_5_82(out error);
                }
                if (V82 != null && index < V82.repetitions[fd_index].version_defs.Length)
                {
                    VersionDefs_82 v = V82.repetitions[fd_index].version_defs[index];
                    if (v != null)
                    {
                        txtVersion18.Text = v.version.ToString().Trim();
                        txtDfId18.Text = v.df_id.ToString().Trim();
                        txtDfIdLen18.Text = v.df_id_len.ToString().Trim();
                        txtDfCardName18.Text = v.df_card_name.ToString().Trim();
                        txtDfCardNameLen18.Text = v.df_card_name_len.ToString().Trim();
                        txtDfParams18.Text = v.df_params.ToString().Trim();
                        txtDfParamsLen18.Text = v.df_params_len.ToString().Trim();
                        txtIssProp1_18.Text = v.iss_prop_1.ToString().Trim();
                        txtIssPropLen1_18.Text = v.iss_prop_1_len.ToString().Trim();
                        txtIssProp2_18.Text = v.iss_prop_2.ToString().Trim();
                        txtIssPropLen2_18.Text = v.iss_prop_2_len.ToString().Trim();
                        txtIssProp3_18.Text = v.iss_prop_3.ToString().Trim();
                        txtIssPropLen3_18.Text = v.iss_prop_3_len.ToString().Trim();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Shows the chosen page, then enables prev only above index 0 and next only below the last
        /// item. For example, with 3 items, index 2 disables next. Any exception is ignored.
        /// </summary>
        private void comboBoxPage18_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                SetVectorData82(comboBoxPage18.SelectedIndex);
                if (comboBoxPage18.SelectedIndex <= 0)
                {
                    btnPrev18.Enabled = false;
                }
                else
                {
                    btnPrev18.Enabled = true;
                }
                if (comboBoxPage18.SelectedIndex == comboBoxPage18.Items.Count - 1)
                {
                    btnForv18.Enabled = false;
                }
                else
                {
                    btnForv18.Enabled = true;
                }
            }
            catch { }
        }

        /// <summary>
        /// Prev is disabled on the first page, so this only steps within the list. The page handler
        /// refreshes the fields and arrows.
        /// </summary>
        private void btnPrev18_Click(object sender, EventArgs e)
        {
            comboBoxPage18.SelectedIndex = comboBoxPage18.SelectedIndex - 1;
        }

        private void btnForv18_Click(object sender, EventArgs e)
        {
            comboBoxPage18.SelectedIndex = comboBoxPage18.SelectedIndex + 1;
        }

        /// <summary>
        /// Passes the current page as the repetition and this combo box's selection as the version
        /// def, so the page must already be selected. The prev/next rules match the page combo box.
        /// </summary>
        private void comboVersionDefs18_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                SetCTDData82(comboBoxPage18.SelectedIndex, comboVersionDefs18.SelectedIndex);
                if (comboVersionDefs18.SelectedIndex <= 0)
                {
                    btnPrevVD18.Enabled = false;
                }
                else
                {
                    btnPrevVD18.Enabled = true;
                }
                if (comboVersionDefs18.SelectedIndex == comboVersionDefs18.Items.Count - 1)
                {
                    btnForvVD18.Enabled = false;
                }
                else
                {
                    btnForvVD18.Enabled = true;
                }
            }
            catch { }
        }

        private void btnPrevVD18_Click(object sender, EventArgs e)
        {
            comboVersionDefs18.SelectedIndex = comboVersionDefs18.SelectedIndex - 1;
        }

        private void btnForvVD18_Click(object sender, EventArgs e)
        {
            comboVersionDefs18.SelectedIndex = comboVersionDefs18.SelectedIndex + 1;
        }

        /// <summary>
        /// Both indexes are captured before the prompt because SetVector82 refills the page list.
        /// On Yes, the edits are copied, written, reloaded and both selections restored; on No,
        /// both levels are redisplayed from V82. Conversion errors from GetChangedVector82 reach
        /// the catch, which shows them and rebuilds from file, discarding the edits.
        /// </summary>
        private void Save18()
        {
            try
            {
                int fd_indx = comboVersionDefs18.SelectedIndex;
                int index = comboBoxPage18.SelectedIndex;
                if (MessageBox.Show("?האם ברצונך לשמור את השינויים", " תשומת-לב",
                                   MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                    string error = "";
                    GetChangedVector82();
                    // V82 is still null here only if no data could be read. One more read is
                    // tried, and if it also fails nothing is written and no message is shown.
                    if (V82 == null)
                    {
                        V82 = Data.GetVector_5_82(out error);
                    }
                    if (V82 != null)
                    {
                        if (!Data.WriteToVectorInfo_5_82(V82))
                        {
                            SetVector82();
                            MessageBox.Show("Error write new data to file !");
                        }
                        else
                        {
                            V82 = Data.GetVector_5_82(out error);
                            SetVector82();
                            // The page is restored first and the version def second, matching how
                            // SetVectorData82 sizes comboVersionDefs18 for a page before a version
                            // def can be chosen.
                            comboBoxPage18.SelectedIndex = index;
                            comboVersionDefs18.SelectedIndex = fd_indx;
                        }
                    }
                }
                else
                {
                    SetVectorData82(comboBoxPage18.SelectedIndex);
                    SetCTDData82(comboBoxPage18.SelectedIndex, fd_indx);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                SetVector82();
            }
        }

        /// <summary>
        /// Writes the page and version-def text boxes into V82 at the two selected indexes. Fields
        /// are assigned one at a time, so a bad value partway through leaves the earlier fields
        /// already changed in memory until the caller reloads.
        /// </summary>
        private void GetChangedVector82()
        {
            string error = "";
            try
            {
                if (V82 == null)
                {
                    V82 = Data.GetVector_5_82(out error);
                }
                if (V82 != null)
                {
                    int rep = comboBoxPage18.SelectedIndex;
                    int vd = comboVersionDefs18.SelectedIndex;
                    // Convert.ToInt32 throws FormatException on text that is not a whole number
                    // and OverflowException past the Int32 range. The catch passes the exception
                    // on, so Save18 shows it, does not write, and reloads the vector from file.
                    V82.repetitions[rep].manpik = Convert.ToInt32(txtManpik18.Text);
                    V82.repetitions[rep].version_defs[vd].version = Convert.ToInt32(txtVersion18.Text);
                    V82.repetitions[rep].version_defs[vd].df_id = Convert.ToInt32(txtDfId18.Text);
                    V82.repetitions[rep].version_defs[vd].df_id_len = Convert.ToInt32(txtDfIdLen18.Text);
                    V82.repetitions[rep].version_defs[vd].df_card_name = Convert.ToInt32(txtDfCardName18.Text);
                    V82.repetitions[rep].version_defs[vd].df_card_name_len = Convert.ToInt32(txtDfCardNameLen18.Text);
                    V82.repetitions[rep].version_defs[vd].df_params = Convert.ToInt32(txtDfParams18.Text);
                    V82.repetitions[rep].version_defs[vd].df_params_len = Convert.ToInt32(txtDfParamsLen18.Text);
                    V82.repetitions[rep].version_defs[vd].iss_prop_1 = Convert.ToInt32(txtIssProp1_18.Text);
                    V82.repetitions[rep].version_defs[vd].iss_prop_1_len = Convert.ToInt32(txtIssPropLen1_18.Text);
                    V82.repetitions[rep].version_defs[vd].iss_prop_2 = Convert.ToInt32(txtIssProp2_18.Text);
                    V82.repetitions[rep].version_defs[vd].iss_prop_2_len = Convert.ToInt32(txtIssPropLen2_18.Text);
                    V82.repetitions[rep].version_defs[vd].iss_prop_3 = Convert.ToInt32(txtIssProp3_18.Text);
                    V82.repetitions[rep].version_defs[vd].iss_prop_3_len = Convert.ToInt32(txtIssPropLen3_18.Text);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }


        private void btnSave18_Click(object sender, EventArgs e)
        {
            Save18();
        }

        /// <summary>
        /// Follows the same add flow as vector 81, but each new repetition also gets
        /// Repetitions_82.Occurs fresh version defs, matching the blank vector SetVector82 builds.
        /// Here no_entries + 1 is computed as an int and compared with VectorInfo_5_82.MaxOccurs
        /// before the array grows.
        /// </summary>
        private void btnAddVec18_Click(object sender, EventArgs e)
        {
            btnCancelAddVec18.Visible = true;
            SetNewDateView82(false);
            string error = "";
            int curentRepetition = 0;
            int countOccursIn17d04 = Repetitions_82.Occurs;
            if (V82 == null)
            {
                V82 = Data.GetVector_5_82(out error);
            }
            if (V82 != null)
            {
                int no_entries = (V82.no_entries + 1);
                if (no_entries > VectorInfo_5_82.MaxOccurs)
                {
                    MessageBox.Show("הוספה אסורה");
                    SetVector82();
                    return;
                }
                // After Redim the array is one longer, and its last index is the new slot, which
                // stays null until it is filled below.
                int newLenRepetitions = V82.repetitions.Length + 1;
                V82.repetitions = (Repetitions_82[])Helper.Redim(V82.repetitions, newLenRepetitions);
                curentRepetition = V82.repetitions.Length - 1;
                V82.no_entries++;
            }
            else
            {
                V82 = new VectorInfo_5_82();
                V82.no_entries = 1;
                curentRepetition = 0;
                Array.Resize<Repetitions_82>(ref V82.repetitions, 1);

            }
            // The slot and all its version defs are built after either branch, so nothing is null
            // when the page list is refreshed.
            V82.repetitions[curentRepetition] = new Repetitions_82();
            V82.repetitions[curentRepetition].version_defs = new VersionDefs_82[countOccursIn17d04];
            for (int i = 0; i < V82.repetitions[curentRepetition].version_defs.Length; i++)
            {
                V82.repetitions[curentRepetition].version_defs[i] = new VersionDefs_82();
            }
            FillcomboBox(V82.repetitions.Length, comboBoxPage18);
            comboBoxPage18.SelectedIndex = V82.repetitions.Length - 1;
            lblNoEntries18.Text = V82.no_entries.ToString();
        }
        #endregion
        #region vector 83

        /// <summary>
        /// Reloads V83 and resets its page in the same way as SetVector82. A blank vector here is
        /// one empty Repetitions_83 with no nested array, and only the page combo box and its two
        /// arrows are toggled.
        /// </summary>
        private void SetVector83()
        {
            string error = "";
            btnCancelAddVec83.Visible = false;
            btnSave83.Visible = false;
            try
            {
                V83 = Data.GetVector_5_83(out error);
                if (V83 != null)
                {
                    btnAddVec83.Visible = false;
                    SetNewDateView83(true);
                }
                else
                {
                    if (!string.IsNullOrWhiteSpace(error) && !Helper.IsFileNotExist(error))
                    {
                        MessageBox.Show("ERROR receive data from file! " + error);
                    }
                    else
                    {
                        SetNewDateView83(false);
                        V83 = new VectorInfo_5_83();
                        V83.no_entries = 1;
                        int curentRepetition = 0;

                        Array.Resize<Repetitions_83>(ref V83.repetitions, 1);
                        V83.repetitions[curentRepetition] = new Repetitions_83();

                    }
                    btnAddVec83.Visible = false;
                }
                lblNoEntries83.Text = V83.no_entries.ToString();
                FillcomboBox(V83.repetitions.Length, comboBoxVector83);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Showing navigation also hides cancel-add; hiding navigation leaves that button as the
        /// add handler set it.
        /// </summary>
        private void SetNewDateView83(bool d)
        {
            btnForv83.Visible = d;
            btnPrev83.Visible = d;
            comboBoxVector83.Visible = d;
            if (d)
            {
                btnCancelAddVec83.Visible = false;
            }
        }

        /// <summary>
        /// Copies the five fields of the selected entry into the boxes. Missing data, or an index
        /// at or past the end, shows an error; a negative index throws, and the catch shows the
        /// message.
        /// </summary>
        private void SetVectorData83(int index)
        {
            string error = "";
            try
            {
                if (V83 == null)
                {
                    V83 = Data.GetVector_5_83(out error);
                }
                if (V83 != null && index < V83.repetitions.Length)
                {
                    txtManpik83.Text = V83.repetitions[index].manpik.ToString().Trim();
                    txtBrand83.Text = V83.repetitions[index].brand.ToString().Trim();
                    txtFromPos83.Text = V83.repetitions[index].From_pos.ToString().Trim();
                    txtSpType83.Text = V83.repetitions[index].sp_type.ToString();
                    txtLen83.Text = V83.repetitions[index].len.ToString().Trim();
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
        /// Uses the same enable rules as the other page boxes: index 0 disables prev, and the last
        /// item disables next.
        /// </summary>
        private void comboBoxVector83_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                SetVectorData83(comboBoxVector83.SelectedIndex);
                if (comboBoxVector83.SelectedIndex <= 0)
                {
                    btnPrev83.Enabled = false;
                }
                else
                {
                    btnPrev83.Enabled = true;
                }
                if (comboBoxVector83.SelectedIndex == comboBoxVector83.Items.Count - 1)
                {
                    btnForv83.Enabled = false;
                }
                else
                {
                    btnForv83.Enabled = true;
                }
            }
            catch { }
        }

        /// <summary>
        /// Only moves the index; the combo box handler refreshes the fields and arrows.
        /// </summary>
        private void btnForv83_Click(object sender, EventArgs e)
        {
            comboBoxVector83.SelectedIndex = comboBoxVector83.SelectedIndex + 1;
        }

        private void btnPrev83_Click(object sender, EventArgs e)
        {
            comboBoxVector83.SelectedIndex = comboBoxVector83.SelectedIndex - 1;
        }

        /// <summary>
        /// Copies the vector 83 text boxes into the selected entry; a value that is not a whole
        /// number stops the copy at that field and the exception is passed to the caller.
        /// </summary>
        private void GetChangedVectorData83()
        {
            string error = "";
            try
            {
                if (V83 == null)
                {
                    V83 = Data.GetVector_5_83(out error);
                }
                if (V83 != null)
                {
                    // The target is the currently selected page. sp_type is converted before
                    // From_pos, so that order decides which field stops the copy on bad input.
                    int rep = comboBoxVector83.SelectedIndex;
                    V83.repetitions[rep].manpik = Convert.ToInt32(txtManpik83.Text);
                    V83.repetitions[rep].brand = Convert.ToInt32(txtBrand83.Text);
                    V83.repetitions[rep].sp_type = Convert.ToInt32(txtSpType83.Text);
                    V83.repetitions[rep].From_pos = Convert.ToInt32(txtFromPos83.Text);
                    V83.repetitions[rep].len = Convert.ToInt32(txtLen83.Text);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Runs the same confirm, copy, write, reload and reselect sequence as Save18, with one
        /// selection level. On No the entry is redisplayed. On any exception, including a bad
        /// number, the message is shown and V83 is rebuilt from file.
        /// </summary>
        private void Save83()
        {
            try
            {
                if (MessageBox.Show("?האם ברצונך לשמור את השינויים", " תשומת-לב",
                                    MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                    string error = "";
                    int index = comboBoxVector83.SelectedIndex;
                    GetChangedVectorData83();
                    if (V83 == null)
                    {
                        V83 = Data.GetVector_5_83(out error);
                    }
                    if (V83 != null)
                    {
                        if (!Data.WriteToVectorInfo_5_83(V83))
                        {
                            SetVector83();
                            MessageBox.Show("Error write new data to file !");

                        }
                        else
                        {
                            V83 = Data.GetVector_5_83(out error);
                            SetVector83();
                            comboBoxVector83.SelectedIndex = index;
                        }
                    }
                }
                else
                {
                    SetVectorData83(comboBoxVector83.SelectedIndex);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                SetVector83();
            }
        }

        private void btnSave83_Click(object sender, EventArgs e)
        {
            Save83();
        }

        /// <summary>
        /// Appends one empty Repetitions_83 and selects it as the last page. The add is refused,
        /// and the page rebuilt, when no_entries + 1 would exceed VectorInfo_5_83.MaxOccurs.
        /// </summary>
        private void btnAddVec83_Click(object sender, EventArgs e)
        {
            btnCancelAddVec83.Visible = true;
            SetNewDateView83(false);
            string error = "";
            int curentRepetition = 0;

            if (V83 == null)
            {
                V83 = Data.GetVector_5_83(out error);
            }
            if (V83 != null)
            {
                short no_entries = (short)(V83.no_entries + 1);
                if (no_entries > VectorInfo_5_83.MaxOccurs)
                {
                    MessageBox.Show("הוספה אסורה");
                    SetVector83();
                    return;
                }
                int newLenRepetitions = V83.repetitions.Length + 1;
                V83.repetitions = (Repetitions_83[])Helper.Redim(V83.repetitions, newLenRepetitions);
                curentRepetition = V83.repetitions.Length - 1;
                V83.no_entries++;
            }
            else
            {
                V83 = new VectorInfo_5_83();
                V83.no_entries = 1;
                curentRepetition = 0;
                Array.Resize<Repetitions_83>(ref V83.repetitions, 1);

            }
            V83.repetitions[curentRepetition] = new Repetitions_83();
            FillcomboBox(V83.repetitions.Length, comboBoxVector83);
            comboBoxVector83.SelectedIndex = V83.repetitions.Length - 1;
            lblNoEntries83.Text = V83.no_entries.ToString().Trim();
        }
        #endregion
        #region Vector 90

        /// <summary>
        /// Each cancel handler restores navigation and then rebuilds its page from file. This drops
        /// an added entry that existed only in memory.
        /// </summary>
        private void btnCancelAddVec17_Click(object sender, EventArgs e)
        {
            SetNewDateView81(true);
            SetVector81();
        }

        private void btnCancelAddVec18_Click(object sender, EventArgs e)
        {
            SetNewDateView82(true);
            SetVector82();
        }

        private void btnCancelAddVec83_Click(object sender, EventArgs e)
        {
            SetNewDateView83(true);
            SetVector83();
        }

        /// <summary>
        /// Reloads V90 and resets its page. With data, navigation is shown, search is shown when
        /// there is more than one repetition, and the count, update generation and page list are
        /// filled. With no data and no reportable error, navigation is hidden and the card-type
        /// method box is enabled at index 0 with IsNewDataVector90 set, ready for a new entry.
        /// </summary>
        private void SetVector90()
        {
            string error = "";
            btnCancelAddVec19.Visible = false;
            cmdCardTypeMethod19.Enabled = false;
            IsNewDataVector90 = false;
            button3.Visible = false;
            try
            {
                V90 = Data.GetVector_5_90(out error);
                if (V90 != null)
                {
                    btnAddVec19.Visible = false;
                    SetNewDateView90(true);
                    if (V90.repetitions.Length > 1)
                    {
                        EditeView19(true);
                    }
                    lblNoEntries19.Text = V90.no_entries.ToString().Trim();
                    // vec90_upd_gen is shown once for the whole vector, not per page.
                    txtVec90UpdGen19.Text = V90.vec90_upd_gen.ToString().Trim();
                    FillcomboBox(V90.repetitions.Length, comboBoxPage19);
                }
                else
                {
                    if (!string.IsNullOrWhiteSpace(error) && !Helper.IsFileNotExist(error))
                    {
                        MessageBox.Show("ERROR receive data from file! " + error);
                    }
                    else
                    {
                        // SetNewDateView90 disables the method box and clears IsNewDataVector90,
                        // so both are set again after this call, not before it.
                        SetNewDateView90(false);
                        cmdCardTypeMethod19.Enabled = true;
                        cmdCardTypeMethod19.SelectedIndex = 0;
                        IsNewDataVector90 = true;
                    }
                    btnAddVec19.Visible = false;
                    EditeView19(false);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Only 1 selects the first method group; any other value, including 0, shows the second.
        /// </summary>
        private void SetMethodData(int data)
        {
            if (data == 1)
            {
                groupBoxMethod1.Visible = true;
                groupBoxMethod2.Visible = false;
            }
            else
            {
                groupBoxMethod1.Visible = false;
                groupBoxMethod2.Visible = true;
            }
        }

        /// <summary>
        /// Shows or hides the search box and button. Delete ends up hidden for either value, and
        /// the search text is always cleared.
        /// </summary>
        private void EditeView19(bool v)
        {
            btnSearch19.Visible = v;
            if (v)
            {
                btnDelete19.Visible = false;
            }
            else
            {
                btnDelete19.Visible = v;
            }
            txtSearch19.Visible = v;
            txtSearch19.Text = "";
        }

        /// <summary>
        /// Also disables the method combo box and clears IsNewDataVector90 on every call, whatever
        /// d is.
        /// </summary>
        private void SetNewDateView90(bool d)
        {
            cmdCardTypeMethod19.Enabled = false;
            IsNewDataVector90 = false;
            btnForv19.Visible = d;
            btnPrev19.Visible = d;
            comboBoxPage19.Visible = d;
            if (d)
            {
                btnCancelAddVec19.Visible = false;
            }
        }

        /// <summary>
        /// Works like SetMethodData but also clears the shown group's boxes. M equal to 1 empties
        /// card type and name entry; any other value empties the from and to positions, so values
        /// from a previous entry do not remain.
        /// </summary>
        private void SetFieldsByMethod(int M)
        {
            if (M == 1)
            {
                groupBoxMethod1.Visible = true;
                groupBoxMethod2.Visible = false;
                txtCardType19.Text = "";
                txtNameEntry19.Text = "";
            }
            else
            {
                groupBoxMethod1.Visible = false;
                groupBoxMethod2.Visible = true;
                txtFromPos19.Text = "";
                txtToPos19.Text = "";
            }
        }

        /// <summary>
        /// Fills the common fields, then the method group. card_type_method is first set straight
        /// as the combo box index. Then 1 selects method one, and any other value is forced to
        /// index 2, so a stored 0 is shown as method two. Method one's reads have their own try, so
        /// a failure there leaves its boxes blank with no message; a failure reading methodFields2
        /// reaches the outer catch.
        /// </summary>
        private void SetVectorData90(int index)
        {
            string error = "";
            try
            {
                if (V90 == null)
                {
                    V90 = Data.GetVector_5_90(out error);
                }
                if (V90 != null && index < V90.repetitions.Length)
                {
                    txtCardPrefixFrom19.Text = V90.repetitions[index].card_prefix_from.ToString().Trim();
                    txtCardPrefixTo19.Text = V90.repetitions[index].card_prefix_to.ToString().Trim();
                    txtDigitsNumber19.Text = V90.repetitions[index].digits_number.ToString().Trim();
                    txtManpik19.Text = V90.repetitions[index].manpik.ToString().Trim();
                    txtBrand19.Text = V90.repetitions[index].brand.ToString().Trim();
                    cmdCardTypeMethod19.SelectedIndex = V90.repetitions[index].card_type_method;
                    if (V90.repetitions[index].card_type_method == 1)
                    {
                        SetFieldsByMethod(1);
                        try
                        {
                            cmdCardTypeMethod19.SelectedIndex = 1;
                            txtCardType19.Text = V90.repetitions[index].methodFields1.card_type.ToString();
                            txtNameEntry19.Text = V90.repetitions[index].methodFields1.name_entry.ToString();
                        }
                        catch { }
                    }
                    else
                    {
                        cmdCardTypeMethod19.SelectedIndex = 2;
                        SetFieldsByMethod(2);
                        txtFromPos19.Text = V90.repetitions[index].methodFields2.from_pos.ToString();
                        txtToPos19.Text = V90.repetitions[index].methodFields2.to_pos.ToString();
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

        /// <summary>
        /// Uses the same enable rules as the other page boxes, after loading the entry.
        /// </summary>
        private void comboBoxPage19_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                SetVectorData90(comboBoxPage19.SelectedIndex);
                if (comboBoxPage19.SelectedIndex <= 0)
                {
                    btnPrev19.Enabled = false;
                }
                else
                {
                    btnPrev19.Enabled = true;
                }
                if (comboBoxPage19.SelectedIndex == comboBoxPage19.Items.Count - 1)
                {
                    btnForv19.Enabled = false;
                }
                else
                {
                    btnForv19.Enabled = true;
                }
            }
            catch { }
        }

        /// <summary>
        /// Index 0, and any index outside 1 and 2, hides both method groups; 1 and 2 show only
        /// their own group. Unlike SetFieldsByMethod, it clears no fields.
        /// </summary>
        private void cmdCardTypeMethod19_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                switch (cmdCardTypeMethod19.SelectedIndex)
                {
                    case 0:
                        groupBoxMethod1.Visible = false;
                        groupBoxMethod2.Visible = false;
                        break;
                    case 1:
                        groupBoxMethod1.Visible = true;
                        groupBoxMethod2.Visible = false;
                        break;
                    case 2:
                        groupBoxMethod1.Visible = false;
                        groupBoxMethod2.Visible = true;
                        break;
                    default:
                        groupBoxMethod1.Visible = false;
                        groupBoxMethod2.Visible = false;
                        break;
                }
            }
            catch { }
        }


        /// <summary>
        /// Only moves the page index; comboBoxPage19's handler reloads the fields.
        /// </summary>
        private void btnPrev19_Click(object sender, EventArgs e)
        {
            comboBoxPage19.SelectedIndex = comboBoxPage19.SelectedIndex - 1;
        }

        private void btnForv19_Click(object sender, EventArgs e)
        {
            comboBoxPage19.SelectedIndex = comboBoxPage19.SelectedIndex + 1;
        }
        #endregion
    }
}
