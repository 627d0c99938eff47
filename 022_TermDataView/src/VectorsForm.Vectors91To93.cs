/*
 * Lets the user view and edit vectors 90 to 93, which are held in the form fields V90 to V93,
 * loaded through Data.GetVector_5_9x and written back whole through Data.WriteToVectorInfo_5_9x.
 * Each vector's entries are browsed one at a time through a page combo box, and a selection change
 * copies that entry into text boxes. For vectors 90 to 92, saving copies the boxes back into the
 * in-memory object, writes the whole vector, reads it back and selects the edited entry again.
 * Vectors are loaded lazily whenever the field is still null, and adding an entry grows the entry
 * array by one, capped by MaxOccurs against no_entries. Vector 90 also has delete and prefix
 * search, keeps its entries sorted by card_prefix_from from high to low on every save and delete,
 * and uses IsNewDataVector90 to choose between editing the selected entry and appending a new one.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using PRUtility;
using Model;
using BLL;
using System.Linq;

namespace TermDataView
{
    public partial class VectorsForm : System.Windows.Forms.Form
    {
        #region Vector 90

        /// <summary>
        /// Copies the Vector 90 input boxes into V90 and returns the typed card prefix range
        /// through CPF and CPT, so Save19 can find the entry again after sorting. It takes one of
        /// three routes: edit the entry chosen in comboBoxPage19, append a new entry when
        /// IsNewDataVector90 is set, or build a one-entry vector when nothing could be loaded. It
        /// returns true only on those routes, and false after a message or a load error.
        /// </summary>
        private bool GetChangedVectorData90(out int CPF, out int CPT)
        {
            // -1 is what the caller sees when the method returns before the prefix boxes are read.
            CPF = -1;
            CPT = -1;
            string sErr = "";
            try
            {
                // The index that btnAddVec19_Click selects, 0, is refused, so a method from index
                // 1 up is required; card_type_method later stores this index directly, 1 for the
                // card type and name entry fields and 2 for the position range.
                if (((ComboBox)cmdCardTypeMethod19).SelectedIndex < 1)
                {
                    MessageBox.Show("Must select number of method!");
                    return false;
                }

                // V90 is read only when no earlier call has filled it; sErr keeps the load error
                // for the route that starts from scratch.
                if (V90 == null)
                {
                    V90 = Data.GetVector_5_90(out sErr);
                }
                if (V90 != null)
                {
                    if (IsNewDataVector90 == false)
                    {
                        // The page combo's index is used directly as the array index, so its items
                        // must line up with V90.repetitions.
                        int index = ((ComboBox)comboBoxPage19).SelectedIndex;
                        // Every numeric box follows the same rule: a blank or whitespace-only box
                        // becomes 0, and anything else goes through Convert.ToInt32, which throws
                        // on letters or on values beyond the int range and ends in the catch
                        // below. Example: " 4580 " becomes 4580, "" becomes 0, and "45a" throws.
                        CPF = !String.IsNullOrWhiteSpace(txtCardPrefixFrom19.Text.Trim()) ? Convert.ToInt32(txtCardPrefixFrom19.Text.Trim()) : 0;
                        CPT = !String.IsNullOrWhiteSpace(txtCardPrefixTo19.Text.Trim()) ? Convert.ToInt32(txtCardPrefixTo19.Text.Trim()) : 0;
                        // Fields are written one by one into the existing entry, so when a later
                        // box fails to convert, the fields set before it keep their new values in
                        // V90 even though false is returned.
                        V90.repetitions[index].card_prefix_from = !String.IsNullOrWhiteSpace(txtCardPrefixFrom19.Text.Trim()) ? Convert.ToInt32(txtCardPrefixFrom19.Text.Trim()) : 0;
                        V90.repetitions[index].card_prefix_to = !String.IsNullOrWhiteSpace(txtCardPrefixTo19.Text.Trim()) ? Convert.ToInt32(txtCardPrefixTo19.Text.Trim()) : 0;
                        V90.repetitions[index].digits_number = !String.IsNullOrWhiteSpace(txtDigitsNumber19.Text.Trim()) ? Convert.ToInt32(txtDigitsNumber19.Text.Trim()) : 0;
                        V90.repetitions[index].manpik = !String.IsNullOrWhiteSpace(txtManpik19.Text.Trim()) ? Convert.ToInt32(txtManpik19.Text.Trim()) : 0;
                        V90.repetitions[index].brand = !String.IsNullOrWhiteSpace(txtBrand19.Text.Trim()) ? Convert.ToInt32(txtBrand19.Text.Trim()) : 0;
                        // Only the block that matches the chosen method is written; the other
                        // method's fields on the entry keep their values.
                        V90.repetitions[index].card_type_method = ((ComboBox)cmdCardTypeMethod19).SelectedIndex;
                        if (((ComboBox)cmdCardTypeMethod19).SelectedIndex == 1)
                        {
                            // On this route methodFields1 of the existing entry is written in
                            // place, not replaced.
                            V90.repetitions[index].methodFields1.card_type = !String.IsNullOrWhiteSpace(txtCardType19.Text.Trim()) ? Convert.ToInt32(txtCardType19.Text.Trim()) : 0;
                            V90.repetitions[index].methodFields1.name_entry = !String.IsNullOrWhiteSpace(txtNameEntry19.Text.Trim()) ? Convert.ToInt32(txtNameEntry19.Text.Trim()) : 0;
                        }
                        else if (((ComboBox)cmdCardTypeMethod19).SelectedIndex == 2)
                        {
                            // The blank check trims, but the untrimmed text is converted;
                            // Convert.ToInt32 accepts surrounding spaces, so the result matches
                            // the other fields.
                            V90.repetitions[index].methodFields2.from_pos = !String.IsNullOrWhiteSpace(txtFromPos19.Text.Trim()) ? Convert.ToInt32(txtFromPos19.Text) : 0;
                            V90.repetitions[index].methodFields2.to_pos = !string.IsNullOrWhiteSpace(txtToPos19.Text.Trim()) ? Convert.ToInt32(txtToPos19.Text) : 0;
                        }

                        return true;
                    }
                    else
                    {
                        SetNewDateView90(true);

                        if (V90 != null)
                        {

                            // The limit is checked against no_entries, not the array length: when
                            // no_entries already equals VectorInfo_5_90.MaxOccurs, numb is one
                            // larger and the add is refused with a message and a call to
                            // SetVector90.
                            int numb = V90.no_entries + 1;
                            if (numb > VectorInfo_5_90.MaxOccurs)
                            {
                                MessageBox.Show("הוספה אסורה");
                                SetVector90();
                                return false;
                            }
                            int reLen = V90.repetitions.Length + 1;
                            // The new entry is filled completely before the array grows, so a
                            // conversion error leaves V90.repetitions and no_entries untouched.
                            Repetitions_90 newRep = new Repetitions_90();
                            CPF = !String.IsNullOrWhiteSpace(txtCardPrefixFrom19.Text.Trim()) ? Convert.ToInt32(txtCardPrefixFrom19.Text.Trim()) : 0;
                            CPT = !String.IsNullOrWhiteSpace(txtCardPrefixTo19.Text.Trim()) ? Convert.ToInt32(txtCardPrefixTo19.Text.Trim()) : 0;
                            newRep.card_prefix_from = !String.IsNullOrWhiteSpace(txtCardPrefixFrom19.Text.Trim()) ? Convert.ToInt32(txtCardPrefixFrom19.Text.Trim()) : 0;
                            newRep.card_prefix_to = !String.IsNullOrWhiteSpace(txtCardPrefixTo19.Text.Trim()) ? Convert.ToInt32(txtCardPrefixTo19.Text.Trim()) : 0;
                            newRep.digits_number = !String.IsNullOrWhiteSpace(txtDigitsNumber19.Text.Trim()) ? Convert.ToInt32(txtDigitsNumber19.Text.Trim()) : 0;
                            newRep.manpik = !String.IsNullOrWhiteSpace(txtManpik19.Text.Trim()) ? Convert.ToInt32(txtManpik19.Text.Trim()) : 0;
                            newRep.brand = !String.IsNullOrWhiteSpace(txtBrand19.Text.Trim()) ? Convert.ToInt32(txtBrand19.Text.Trim()) : 0;
                            newRep.card_type_method = ((ComboBox)cmdCardTypeMethod19).SelectedIndex;
                            if (((ComboBox)cmdCardTypeMethod19).SelectedIndex == 1)
                            {
                                // Only the method block for the chosen index gets a new object;
                                // the other one is left as the Repetitions_90 constructor sets it.
                                newRep.methodFields1 = new MethodFields1();
                                newRep.methodFields1.card_type = !String.IsNullOrWhiteSpace(txtCardType19.Text.Trim()) ? Convert.ToInt32(txtCardType19.Text.Trim()) : 0;
                                newRep.methodFields1.name_entry = !String.IsNullOrWhiteSpace(txtNameEntry19.Text.Trim()) ? Convert.ToInt32(txtNameEntry19.Text.Trim()) : 0;
                            }
                            else if (((ComboBox)cmdCardTypeMethod19).SelectedIndex == 2)
                            {
                                newRep.methodFields2 = new MethodFields2();
                                newRep.methodFields2.from_pos = !String.IsNullOrWhiteSpace(txtFromPos19.Text.Trim()) ? Convert.ToInt32(txtFromPos19.Text) : 0;
                                newRep.methodFields2.to_pos = !string.IsNullOrWhiteSpace(txtToPos19.Text.Trim()) ? Convert.ToInt32(txtToPos19.Text) : 0;
                            }
                            // Helper.Redim is given the target length, one more than before, and
                            // its result is cast back to Repetitions_90[]; the new last slot then
                            // receives newRep, and no_entries grows by one to match. Example: with
                            // three entries, reLen is 4, ind is 3, and no_entries goes from 3 to
                            // 4.
                            V90.repetitions = (Repetitions_90[])PRUtility.Helper.Redim(V90.repetitions, reLen);
                            int ind = V90.repetitions.Length - 1;

                            V90.no_entries = V90.no_entries + 1;
                            V90.repetitions[ind] = newRep;
                        }
                        return true;
                    }

                }
                else
                {
                    // The vector is built from scratch when the load reported no error text or a
                    // missing file.
                    if (string.IsNullOrWhiteSpace(sErr) || PRUtility.Helper.IsFileNotExist(sErr))
                    {
                        // The update generation is read from txtVec90UpdGen19 only on this route.
                        // A load error that is neither empty nor a missing file skips this block,
                        // and the method returns false without a message.
                        V90 = new VectorInfo_5_90();

                        V90.vec90_upd_gen = !String.IsNullOrWhiteSpace(txtVec90UpdGen19.Text) ? Convert.ToInt32(txtVec90UpdGen19.Text) : 0;
                        V90.no_entries = 1;
                        int index1 = 0;
                        // Resize by ref gives the new object's repetitions array one slot, which
                        // is filled with a new Repetitions_90 before its fields are set.
                        PRUtility.Helper.Resize(ref V90.repetitions, 1);
                        V90.repetitions[index1] = new Repetitions_90();

                        CPF = !String.IsNullOrWhiteSpace(txtCardPrefixFrom19.Text.Trim()) ? Convert.ToInt32(txtCardPrefixFrom19.Text.Trim()) : 0;
                        CPT = !String.IsNullOrWhiteSpace(txtCardPrefixTo19.Text.Trim()) ? Convert.ToInt32(txtCardPrefixTo19.Text.Trim()) : 0;
                        V90.repetitions[index1].card_prefix_from = !String.IsNullOrWhiteSpace(txtCardPrefixFrom19.Text.Trim()) ? Convert.ToInt32(txtCardPrefixFrom19.Text.Trim()) : 0;
                        V90.repetitions[index1].card_prefix_to = !String.IsNullOrWhiteSpace(txtCardPrefixTo19.Text.Trim()) ? Convert.ToInt32(txtCardPrefixTo19.Text.Trim()) : 0;
                        V90.repetitions[index1].digits_number = !String.IsNullOrWhiteSpace(txtDigitsNumber19.Text.Trim()) ? Convert.ToInt32(txtDigitsNumber19.Text.Trim()) : 0;
                        V90.repetitions[index1].manpik = !String.IsNullOrWhiteSpace(txtManpik19.Text.Trim()) ? Convert.ToInt32(txtManpik19.Text.Trim()) : 0;
                        V90.repetitions[index1].brand = !String.IsNullOrWhiteSpace(txtBrand19.Text.Trim()) ? Convert.ToInt32(txtBrand19.Text.Trim()) : 0;
                        V90.repetitions[index1].card_type_method = ((ComboBox)cmdCardTypeMethod19).SelectedIndex;
                        if (((ComboBox)cmdCardTypeMethod19).SelectedIndex == 1)
                        {
                            // Unlike the edit route, the method block objects are created here
                            // because the entry is new.
                            V90.repetitions[index1].methodFields1 = new MethodFields1();
                            V90.repetitions[index1].methodFields1.card_type = !String.IsNullOrWhiteSpace(txtCardType19.Text.Trim()) ? Convert.ToInt32(txtCardType19.Text.Trim()) : 0;
                            V90.repetitions[index1].methodFields1.name_entry = !String.IsNullOrWhiteSpace(txtNameEntry19.Text.Trim()) ? Convert.ToInt32(txtNameEntry19.Text.Trim()) : 0;
                        }
                        else if (((ComboBox)cmdCardTypeMethod19).SelectedIndex == 2)
                        {
                            V90.repetitions[index1].methodFields2 = new MethodFields2();
                            V90.repetitions[index1].methodFields2.from_pos = !String.IsNullOrWhiteSpace(txtFromPos19.Text.Trim()) ? Convert.ToInt32(txtFromPos19.Text) : 0;
                            V90.repetitions[index1].methodFields2.to_pos = !string.IsNullOrWhiteSpace(txtToPos19.Text.Trim()) ? Convert.ToInt32(txtToPos19.Text) : 0;
                        }
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                // Conversion and indexing errors from every route end here: the message is shown
                // and false is returned, so Save19 writes nothing.
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
            return false;
        }

        /// <summary>
        /// After a Yes answer, collects the form through GetChangedVectorData90, sorts the entries,
        /// writes the whole vector, reads it back and selects the saved entry again. A No answer
        /// shows the stored values of the selected entry again, dropping whatever was typed.
        /// </summary>
        private void Save19()
        {
            try
            {
                if (MessageBox.Show("?האם ברצונך לשמור את השינויים", " תשומת-לב", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                {
                    string sErr = "";
                    {
                        int CPF = -1;
                        int CPT = -1;
                        // When this returns false nothing more happens; any message has already
                        // been shown inside.
                        if (GetChangedVectorData90(out CPF, out CPT))
                        {
                            // V90 is normally set by GetChangedVectorData90 on success; this load
                            // covers the case where it is still null.
                            if (V90 == null)
                            {
                                V90 = Data.GetVector_5_90(out sErr);
                            }
                            if (V90 != null)
                            {
                                // Entries are put in order by card_prefix_from from high to low
                                // before each write, and the sort is skipped for zero or one
                                // entries. Example: froms 400000, 510000 and 450000 are written as
                                // 510000, 450000, 400000. OrderByDescending is stable, so entries
                                // with equal card_prefix_from keep their relative order.
                                if (V90.repetitions != null && V90.repetitions.Length > 1)
                                    V90.repetitions = V90.repetitions.OrderByDescending(c => c.card_prefix_from).ToArray();
                                

                                // On a failed write, SetVector90 is called before the error
                                // message is shown.
                                if (!Data.WriteToVectorInfo_5_90(V90))
                                {
                                    SetVector90();
                                    MessageBox.Show("Error write new data to file !");
                                }
                                else
                                {
                                    // After a good write, V90 is read back from the file, so the
                                    // indices searched below belong to the stored, sorted array.
                                    V90 = Data.GetVector_5_90(out sErr);
                                    SetVector90();

                                    // The saved entry is found again by its exact prefix pair,
                                    // because sorting can move it. In the example above, an entry
                                    // saved with CPF 450000 lands at index 1 and the page combo is
                                    // set to 1. If no entry matches, the selection is left as
                                    // SetVector90 set it; if several match, the first one is
                                    // chosen.
                                    var newIndex = V90.repetitions
                                          .Select((s, index) => new { s, index })
                                          .Where(x => x.s.card_prefix_from == CPF && x.s.card_prefix_to == CPT)
                                          .Select(x => x.index)
                                          .ToList();

                                    if (newIndex.Count > 0)
                                        ((ComboBox)comboBoxPage19).SelectedIndex = newIndex[0];
                                }

                            }
                        }
                    }
                }
                else
                {
                    // The stored values of the selected entry are shown again through
                    // SetVectorData90, replacing the typed text.
                    SetVectorData90(((ComboBox)comboBoxPage19).SelectedIndex);
                }
            }
            catch (Exception ex)
            {
                // Errors from the write or the read-back are shown, and the view is rebuilt with
                // SetVector90.
                MessageBox.Show(ex.Message);
                SetVector90();
            }
        }

        private void button3_Click(object sender, EventArgs e)
        {
            Save19();
        }

        /// <summary>
        /// Clears every Vector 90 input box, including the search box, so an add starts from empty
        /// fields that GetChangedVectorData90 reads as 0.
        /// </summary>
        private void reset19()
        {
            txtCardPrefixFrom19.Text = "";
            txtCardPrefixTo19.Text = "";
            txtDigitsNumber19.Text = "";
            txtManpik19.Text = "";
            txtBrand19.Text = "";
            txtCardType19.Text = "";
            txtNameEntry19.Text = "";
            txtFromPos19.Text = "";
            txtToPos19.Text = "";
            txtSearch19.Text = "";
        }

        /// <summary>
        /// Prepares the form for a new Vector 90 entry without changing V90. The fields are cleared
        /// and the method combo is enabled and set to index 0, which GetChangedVectorData90
        /// refuses, so a method must be chosen before saving. IsNewDataVector90 sends the next save
        /// down the append route, and the count label shows what no_entries will be once the entry
        /// is added.
        /// </summary>
        private void btnAddVec19_Click(object sender, EventArgs e)
        {
            reset19();
            SetNewDateView90(false);
            EditeView19(false);
            ((ComboBox)cmdCardTypeMethod19).Enabled = true;
            ((ComboBox)cmdCardTypeMethod19).SelectedIndex = 0;
            btnCancelAddVec19.Visible = true;
            IsNewDataVector90 = true;
            if (V90 != null)
                lblNoEntries19.Text = (V90.no_entries + 1).ToString();
            else
            {
                // With no vector loaded, the new entry would be the first.
                lblNoEntries19.Text = "1";
            }

        }

        /// <summary>
        /// Leaves add mode by restoring the page view and calling SetVector90; btnAddVec19_Click
        /// put nothing into V90, so no entry has to be removed.
        /// </summary>
        private void btnCancelAddVec19_Click(object sender, EventArgs e)
        {
            SetNewDateView90(true);
            EditeView19(true);
            SetVector90();

        }

        /// <summary>
        /// Deletes the selected Vector 90 entry and writes the vector at once. The confirmation is
        /// asked before V90 is checked, and a vector with one entry is never reduced, so the last
        /// entry cannot be deleted here. After the removal the remaining entries are sorted as in
        /// Save19, and SetVector90 runs whether or not the write succeeded.
        /// </summary>
        private void btnDelete19_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("?האם ברצונך למחוק את הרשומה", " תשומת-לב", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes && V90 != null)
            {
                if (V90.repetitions.Length > 1)
                {
                    try
                    {
                        // Util.RemoveAt returns the array without the entry at the combo's index,
                        // which must match the array order shown in the combo.
                        V90.repetitions = PRUtility.Util.RemoveAt<Repetitions_90>(V90.repetitions, ((ComboBox)comboBoxPage19).SelectedIndex);
                        if (V90.repetitions != null && V90.repetitions.Length > 1)
                            V90.repetitions = V90.repetitions.OrderByDescending(c => c.card_prefix_from).ToArray();
                        

                        // no_entries is lowered to match the shorter array before the write,
                        // because the count is stored with the entries.
                        V90.no_entries--;
                        if (!Data.WriteToVectorInfo_5_90(V90))
                        {
                            MessageBox.Show("Error write new data to file !");
                        }
                        SetVector90();

                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                        SetVector90();
                    }
                }
            }
        }

        /// <summary>
        /// Selects the first Vector 90 entry whose inclusive range, from card_prefix_from to
        /// card_prefix_to, contains the typed prefix. Blank text and text that Helper.IsNumericType
        /// rejects are refused before any conversion. Example: with an entry from 450000 to 459999,
        /// typing 455000 selects it, while typing 460000 with no range covering it shows the
        /// not-found message.
        /// </summary>
        private void btnSearch19_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(txtSearch19.Text))
            {
                MessageBox.Show("Card prefix is empty!!! Enter number and try again...");
                return;
            }
            if (!PRUtility.Helper.IsNumericType(txtSearch19.Text))
            {
                MessageBox.Show("Card prefix is not correct format!!! Enter only digits number and try again...");
                return;
            }
            try
            {
                // Convert.ToInt32 throws for a number beyond the int range, and a null V90 throws
                // on the next line; the catch shows both.
                int C_T = Convert.ToInt32(txtSearch19.Text);
                // Matches are taken in array order, so when ranges overlap only the first covering
                // entry is selected.
                List<int> newIndex = V90.repetitions
                                          .Select((s, index) => new { s, index })
                                          .Where(x => x.s.card_prefix_from <= C_T && x.s.card_prefix_to >= C_T)
                                          .Select(x => x.index)
                                          .ToList();
                if (newIndex.Count > 0)
                    ((ComboBox)comboBoxPage19).SelectedIndex = newIndex[0];
                else
                {
                    MessageBox.Show("Card prefix is not found...");
                }
            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        #endregion

        #region Vector 91

        /// <summary>
        /// Loads Vector 91 into V91 and rebuilds its page view. A loaded vector shows the page
        /// navigation; a missing file or an empty error gives a new in-memory vector with one blank
        /// entry and hidden navigation, and any other error is reported. The save and cancel
        /// buttons are hidden first, and the add button is hidden after the load.
        /// </summary>
        private void SetVector91()
        {
            string sErr = "";
            btnCancelAddVec20.Visible = false;
            btnSave20.Visible = false;
            try
            {
                V91 = Data.GetVector_5_91(out sErr);
                if (V91 != null)
                {
                    btnAddVec20.Visible = false;
                    SetNewDateView91(true);
                }
                else
                {
                    // Only an error text that is not a missing-file error counts as a failure; in
                    // that case V91 stays null and no blank vector is created.
                    if (!string.IsNullOrWhiteSpace(sErr) && !PRUtility.Helper.IsFileNotExist(sErr))
                    {
                        MessageBox.Show("ERROR receive data from file! " + sErr);
                    }
                    else
                    {
                        SetNewDateView91(false);
                        // The blank vector exists only in memory; nothing is written until Save20.
                        V91 = new VectorInfo_5_91();
                        V91.no_entries = 1;
                        int index = 0;
                        PRUtility.Helper.Resize(ref V91.repeat, 1);
                        V91.repeat[index] = new Repetitions_5_91();
                    }
                    btnAddVec20.Visible = false;
                }
                // The label shows the stored no_entries, while the combo gets one item per array
                // slot.
                lblNoEntries20.Text = V91.no_entries.ToString();
                FillcomboBox(V91.repeat.Length, comboBoxPage20);
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Shows the page navigation and combo when d is true and hides them when it is false; only
        /// showing also hides the cancel button, so add mode keeps cancel visible.
        /// </summary>
        private void SetNewDateView91(bool d)
        {
            btnForv20.Visible = d;
            btnPrev20.Visible = d;
            comboBoxPage20.Visible = d;
            if (d)
                btnCancelAddVec20.Visible = false;
        }

        /// <summary>
        /// Copies the entry at index into the solek boxes, loading V91 first if needed. An index at
        /// or past the array end, or a V91 that could not be loaded, shows an error message
        /// instead. An index of -1, which a combo reports when nothing is selected, passes the
        /// length check, and the array access throws into the catch.
        /// </summary>
        private void SetVectorData91(int index)
        {
            string sErr = "";
            try
            {
                if (V91 == null)
                {
                    V91 = Data.GetVector_5_91(out sErr);
                }
                if (V91 != null && index < V91.repeat.Length)
                {
                    txtSolek20.Text = V91.repeat[index].solek.ToString().Trim();
                    txtSolekName20.Text = V91.repeat[index].solek_name.Trim();
                }
                else
                {
                    MessageBox.Show("ERROR receive data from file!");
                }

            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Shows the chosen Vector 91 entry and sets the step buttons for its position. Example
        /// with three items: index 0 disables back and enables forward, index 2 does the reverse,
        /// and with one item both are disabled. Any exception is swallowed, so the selection change
        /// itself never fails.
        /// </summary>
        private void comboBoxPage20_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                SetVectorData91(comboBoxPage20.SelectedIndex);
                if (comboBoxPage20.SelectedIndex <= 0)
                {
                    btnPrev20.Enabled = false;
                }
                else
                {
                    btnPrev20.Enabled = true;
                }

                if (comboBoxPage20.SelectedIndex == comboBoxPage20.Items.Count - 1)
                {
                    btnForv20.Enabled = false;
                }
                else
                {
                    btnForv20.Enabled = true;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Moving the selection raises SelectedIndexChanged, which shows the entry and resets both
        /// buttons. An index below 0 would throw, so this relies on the button being disabled at
        /// the first item.
        /// </summary>
        private void btnPrev20_Click(object sender, EventArgs e)
        {
            comboBoxPage20.SelectedIndex -= 1;
        }

        /// <summary>
        /// Relies on the forward button being disabled at the last item, since an index equal to
        /// the item count would throw.
        /// </summary>
        private void btnForv20_Click(object sender, EventArgs e)
        {
            comboBoxPage20.SelectedIndex += 1;
        }
        /// <summary>
        /// Writes the field values into the selected Vector 91 entry in memory only. A non-numeric
        /// code throws inside the method, and the message is shown there. The error is then passed
        /// on, so the caller does not save.
        /// </summary>
        private void GetChangedVectorData91()
        {
            string sErr = "";

            try
            {
                if (V91 == null)
                {
                    V91 = Data.GetVector_5_91(out sErr);
                }
                // If V91 still cannot be loaded, nothing is changed and no error is raised, so
                // Save20 goes on to its own null check.
                if (V91 != null)
                {
                    // Unlike Vector 90, a blank solek box is not turned into 0: Convert.ToInt32
                    // throws FormatException and the save stops.
                    int i = comboBoxPage20.SelectedIndex;
                    V91.repeat[i].solek = Convert.ToInt32(txtSolek20.Text.Trim());
                    V91.repeat[i].solek_name = txtSolekName20.Text.Trim();
                }
                
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                // throw without an argument passes the original exception on to Save20's catch,
                // which returns without writing.
                throw;
            }
        }

        /// <summary>
        /// Saves the selected Vector 91 entry. After a Yes answer the boxes are copied into V91,
        /// and the whole vector is written, read back, and shown at the same page. Entries are not
        /// sorted here, so the remembered position still points at the same entry.
        /// </summary>
        private void Save20()
        {
            try
            {
                if (MessageBox.Show("?האם ברצונך לשמור את השינויים", " תשומת-לב", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                {
                    string sErr = "";
                    // The index is taken before SetVector91 refills the combo, which is what lets
                    // the selection be restored afterwards.
                    int index = comboBoxPage20.SelectedIndex;
                    try
                    {
                        GetChangedVectorData91();
                    }
                    catch
                    {
                        // The message was already shown. Nothing is written, and the typed values stay.
                        return;
                    }
                    if (V91 == null)
                    {
                        V91 = Data.GetVector_5_91(out sErr);
                    }
                    if (V91 != null)
                    {
                        // A failed write makes SetVector91 replace V91 with what the file holds,
                        // dropping the unsaved change, including any entry added by
                        // btnAddVec20_Click.
                        if(!Data.WriteToVectorInfo_5_91(V91))
                        {
                            SetVector91();
                            MessageBox.Show("Error write new data to file !");
                        }
                        else
                        {
                            // V91 is read here and again inside SetVector91; the combo is then set
                            // back to the saved position.
                            V91 = Data.GetVector_5_91(out sErr);
                            SetVector91();
                            comboBoxPage20.SelectedIndex = index;
                        }
                        
                    }
                    
                }
                else
                {
                    // The stored values are shown again, discarding the typed text.
                    SetVectorData91(comboBoxPage20.SelectedIndex);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                SetVector91();
            }
        }

        private void btnSave20_Click(object sender, EventArgs e)
        {
            Save20();
        }

        /// <summary>
        /// Appends one blank Vector 91 entry in memory and selects it for editing; it reaches the
        /// file only through Save20, and cancel drops it by reloading. When no_entries already
        /// equals VectorInfo_5_91.MaxOccurs, numb exceeds the limit, and the add is refused with a
        /// message and a call to SetVector91. Example: with two entries the array grows to three,
        /// index becomes 2, and no_entries goes from 2 to 3.
        /// </summary>
        private void btnAddVec20_Click(object sender, EventArgs e)
        {
            btnCancelAddVec20.Visible = true;
            SetNewDateView91(false);
            // add new element to repeat 
            string sErr = "";
            int index = 0;
            if (V91 == null)
            {
                V91 = Data.GetVector_5_91(out sErr);
            }
            if (V91 != null)
            {
                int numb = V91.no_entries + 1;
                if (numb > VectorInfo_5_91.MaxOccurs)
                {
                    MessageBox.Show("הוספה אסורה");
                    SetVector91();
                    return;
                }
                else
                {
                    int reLen = V91.repeat.Length + 1;
                    V91.repeat = (Repetitions_5_91[])PRUtility.Helper.Redim(V91.repeat, reLen);
                    index = V91.repeat.Length - 1;
                    V91.no_entries = V91.no_entries + 1;
                }
            }
            else
            {
                // If no vector could be loaded, for any reason, a new one with a single slot is
                // made here; unlike SetVector91, load errors are not told apart.
                V91 = new VectorInfo_5_91();
                V91.no_entries = 1;
                index = 0;
                PRUtility.Helper.Resize(ref V91.repeat, 1);
            }
            // The new slot, at the end or at 0, receives an empty Repetitions_5_91 so the boxes
            // show its default values.
            V91.repeat[index] = new Repetitions_5_91();
            // The combo is refilled for the new length and then set to the last item, which is the
            // entry just added.
            FillcomboBox(V91.repeat.Length, comboBoxPage20);
            ((ComboBox)comboBoxPage20).SelectedIndex = V91.repeat.Length - 1;
            lblNoEntries20.Text = V91.no_entries.ToString().Trim();
        }

        /// <summary>
        /// Leaves add mode: navigation returns, and SetVector91 replaces V91 from the file,
        /// dropping the unsaved blank entry.
        /// </summary>
        private void btnCancelAddVec20_Click(object sender, EventArgs e)
        {
            SetNewDateView91(true);
            SetVector91();
        }

        #endregion

        #region  Vector 92

        /// <summary>
        /// Loads Vector 92 into V92 and resets its page. A loaded vector shows navigation, a
        /// missing file or an empty error yields one blank in-memory entry with navigation hidden,
        /// and other errors are reported with V92 left null. The count label and the page combo are
        /// filled from the result.
        /// </summary>
        private void SetVector92()
        {
            string sErr = "";
            btnCancelAddVec21.Visible = false;
            btnSave21.Visible = false;
            try
            {
                V92 = Data.GetVector_5_92(out sErr);
                if (V92 != null)
                {
                    btnAddVec21.Visible = false;
                    SetNewDateView92(true);
                }
                else
                {
                    // Missing-file errors are treated as having no data, not as failures.
                    if (!string.IsNullOrWhiteSpace(sErr) && !PRUtility.Helper.IsFileNotExist(sErr))
                    {
                        MessageBox.Show("ERROR receive data from file! " + sErr);
                    }
                    else
                    {
                        SetNewDateView92(false);
                        V92 = new VectorInfo_5_92();
                        V92.no_entries = 1;
                        int index = 0;
                        PRUtility.Helper.Resize(ref V92.repeat, 1);
                        V92.repeat[index] = new Repetitions_5_92();
                    }
                    btnAddVec21.Visible = false;
                }
                lblNoEntries21.Text = V92.no_entries.ToString();
                FillcomboBox(V92.repeat.Length, comboBoxPage21);
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// d shows or hides the navigation and page combo, and only d true also hides the cancel
        /// button.
        /// </summary>
        private void SetNewDateView92(bool d)
        {
            btnForv21.Visible = d;
            btnPrev21.Visible = d;
            comboBoxPage21.Visible = d;
            if (d)
                btnCancelAddVec21.Visible = false;
        }

        /// <summary>
        /// Shows brand and brand_name of the entry at index in the Vector 92 boxes; an index past
        /// the end, or a vector that could not be loaded, gives an error message instead.
        /// </summary>
        private void SetVectorData92(int index)
        {
            string sErr = "";
            try
            {
                if (V92 == null)
                {
                    V92 = Data.GetVector_5_92(out sErr);
                }
                if (V92 != null && index < V92.repeat.Length)
                {
                    txtBrand21.Text = V92.repeat[index].brand.ToString().Trim();
                    txtBrandName21.Text = V92.repeat[index].brand_name.Trim();
                }
                else
                {
                    MessageBox.Show("ERROR receive data from file!");
                }

            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Displays the chosen brand entry and enables back only above index 0 and forward only
        /// below the last item; errors are swallowed here.
        /// </summary>
        private void comboBoxPage21_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                SetVectorData92(comboBoxPage21.SelectedIndex);
                if (comboBoxPage21.SelectedIndex <= 0)
                {
                    btnPrev21.Enabled = false;
                }
                else
                {
                    btnPrev21.Enabled = true;
                }

                if (comboBoxPage21.SelectedIndex == comboBoxPage21.Items.Count - 1)
                {
                    btnForv21.Enabled = false;
                }
                else
                {
                    btnForv21.Enabled = true;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Relies on the back button being disabled at index 0; the resulting SelectedIndexChanged
        /// refreshes the fields and buttons.
        /// </summary>
        private void btnPrev21_Click(object sender, EventArgs e)
        {
            comboBoxPage21.SelectedIndex -= 1;
        }

        /// <summary>
        /// Relies on forward being disabled at the last item, since an index equal to the item
        /// count would throw.
        /// </summary>
        private void btnForv21_Click(object sender, EventArgs e)
        {
            comboBoxPage21.SelectedIndex += 1;
        }
        /// <summary>
        /// Writes the brand fields into the selected entry in memory. A non-numeric brand throws
        /// and is reported here, and the error is then passed on so the caller does not save.
        /// </summary>
        private void GetChangedVectorData92()
        {
            string sErr = "";

            try
            {
                if (V92 == null)
                {
                    V92 = Data.GetVector_5_92(out sErr);
                }
                if (V92 != null)
                {
                    int i = comboBoxPage21.SelectedIndex;
                    // A blank brand box also throws, since no blank-to-0 rule is applied; the name
                    // is stored trimmed with no check.
                    V92.repeat[i].brand = Convert.ToInt32(txtBrand21.Text.Trim());
                    V92.repeat[i].brand_name = txtBrandName21.Text.Trim();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                // Passed on unchanged to Save21, which returns without writing.
                throw;
            }
        }

        /// <summary>
        /// Saves the selected Vector 92 entry after a Yes answer: the boxes go into V92, and the
        /// whole vector is written, read back and shown at its remembered page. A No answer shows
        /// the stored values again.
        /// </summary>
        private void Save21()
        {
            try
            {
                if (MessageBox.Show("?האם ברצונך לשמור את השינויים", " תשומת-לב", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                {
                    string sErr = "";
                    // Remembered before the reload so the same page can be selected afterwards; no
                    // sorting happens, so it still identifies the entry.
                    int index = comboBoxPage21.SelectedIndex;
                    try
                    {
                        GetChangedVectorData92();
                    }
                    catch
                    {
                        // The message was already shown. Nothing is written, and the typed values stay.
                        return;
                    }
                    if (V92 == null)
                    {
                        V92 = Data.GetVector_5_92(out sErr);
                    }
                    if (V92 != null)
                    {
                        // On failure, SetVector92 replaces V92 with the file contents before the
                        // message, so unsaved edits are gone.
                        if (!Data.WriteToVectorInfo_5_92(V92))
                        {
                            SetVector92();
                            MessageBox.Show("Error write new data to file !");
                        }
                        else
                        {
                            V92 = Data.GetVector_5_92(out sErr);
                            SetVector92();
                            comboBoxPage21.SelectedIndex = index;
                        }

                    }
                }
                else
                {
                    SetVectorData92(comboBoxPage21.SelectedIndex);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                // Any other error is shown, and the view is rebuilt from the file.
                SetVector92();
            }
        }

        private void btnSave21_Click(object sender, EventArgs e)
        {
            Save21();
        }

        /// <summary>
        /// Appends a blank Vector 92 entry in memory and selects it. The cap check compares
        /// no_entries plus one with VectorInfo_5_92.MaxOccurs and, when that is exceeded, refuses
        /// with a message and a call to SetVector92. Example: a no_entries of 5 and an array length
        /// of 5 become 6 and 6, with the new entry at index 5.
        /// </summary>
        private void btnAddVec21_Click(object sender, EventArgs e)
        {
            btnCancelAddVec21.Visible = true;
            SetNewDateView92(false);
            // add new element to repeat 
            string sErr = "";

            int index = 0;
            if (V92 == null)
            {
                V92 = Data.GetVector_5_92(out sErr);
            }
            if (V92 != null)
            {
                int numb = V92.no_entries + 1;
                if (numb > VectorInfo_5_92.MaxOccurs)
                {
                    MessageBox.Show("הוספה אסורה");
                    SetVector92();
                    return;
                }
                else
                {
                    int reLen = V92.repeat.Length + 1;
                    V92.repeat = (Repetitions_5_92[])PRUtility.Helper.Redim(V92.repeat, reLen);
                    index = V92.repeat.Length - 1;
                    V92.no_entries = V92.no_entries + 1;
                }
            }
            else
            {
                // When no vector is available, whatever the load error, a fresh one with one slot
                // is started.
                V92 = new VectorInfo_5_92();
                V92.no_entries = 1;
                index = 0;
                PRUtility.Helper.Resize(ref V92.repeat, 1);
            }
            // The added slot gets an empty Repetitions_5_92; the combo is then refilled and moved
            // to it so its fields appear.
            V92.repeat[index] = new Repetitions_5_92();
            FillcomboBox(V92.repeat.Length, comboBoxPage21);
            ((ComboBox)comboBoxPage21).SelectedIndex = V92.repeat.Length - 1;
            lblNoEntries21.Text = V92.no_entries.ToString().Trim();
        }

        /// <summary>
        /// Restores navigation and reloads V92 from the file, discarding an unsaved added entry.
        /// </summary>
        private void btnCancelAddVec21_Click(object sender, EventArgs e)
        {
            SetNewDateView92(true);
            SetVector92();
        }
        #endregion

        #region  Vector 93

        /// <summary>
        /// Loads Vector 93 into V93 and resets its page by the same rules as SetVector92: loaded
        /// data shows navigation, a missing file or an empty error gives one blank entry in memory,
        /// and other errors are reported.
        /// </summary>
        private void SetVector93()
        {
            string sErr = "";
            btnCancelAddVec22.Visible = false;
            btnSave22.Visible = false;
            try
            {
                V93 = Data.GetVector_5_93(out sErr);
                if (V93 != null)
                {
                    btnAddVec22.Visible = false;
                    SetNewDateView93(true);
                }
                else
                {
                    if (!string.IsNullOrWhiteSpace(sErr) && !PRUtility.Helper.IsFileNotExist(sErr))
                    {
                        MessageBox.Show("ERROR receive data from file! " + sErr);
                    }
                    else
                    {
                        SetNewDateView93(false);
                        V93 = new VectorInfo_5_93();
                        V93.no_entries = 1;
                        int index = 0;
                        PRUtility.Helper.Resize(ref V93.repeat, 1);
                        V93.repeat[index] = new Repetitions_5_93();
                    }
                    btnAddVec22.Visible = false;
                }
                lblNoEntries22.Text = V93.no_entries.ToString();
                FillcomboBox(V93.repeat.Length, comboBoxPage22);
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Shows or hides the Vector 93 navigation and page combo; hiding leaves the cancel button
        /// as it is.
        /// </summary>
        private void SetNewDateView93(bool d)
        {
            btnForv22.Visible = d;
            btnPrev22.Visible = d;
            comboBoxPage22.Visible = d;
            if (d)
                btnCancelAddVec22.Visible = false;
        }

        /// <summary>
        /// Shows manpik, manpik_name and use_tkefim of the entry at index, with use_tkefim in its
        /// untrimmed ToString form. An index past the end, or a V93 that could not be loaded, shows
        /// an error message.
        /// </summary>
        private void SetVectorData93(int index)
        {
            string sErr = "";
            try
            {
                if (V93 == null)
                {
                    V93 = Data.GetVector_5_93(out sErr);
                }
                if (V93 != null && index < V93.repeat.Length)
                {
                    txtManpik22.Text = V93.repeat[index].manpik.ToString().Trim();
                    txtManpikName22.Text = V93.repeat[index].manpik_name.Trim();
                    txtUseTkefim22.Text = V93.repeat[index].use_tkefim.ToString();
                }
                else
                {
                    MessageBox.Show("ERROR receive data from file!");
                }

            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// There is no try here; SetVectorData93 catches its own errors, and the two comparisons
        /// give the same enabling rule as the Vector 91 and 92 handlers. Example: with one item at
        /// index 0, both 0 &gt; 0 and 0 &lt; 0 are false, so both buttons are disabled.
        /// </summary>
        private void comboBoxPage22_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetVectorData93(comboBoxPage22.SelectedIndex);
            btnPrev22.Enabled = comboBoxPage22.SelectedIndex > 0;
            btnForv22.Enabled = comboBoxPage22.SelectedIndex < comboBoxPage22.Items.Count - 1;
        }

        /// <summary>
        /// Relies on back being disabled at index 0; the selection change then refreshes the fields
        /// and buttons.
        /// </summary>
        private void btnPrev22_Click(object sender, EventArgs e)
        {
            comboBoxPage22.SelectedIndex -= 1;
        }

        /// <summary>
        /// Relies on forward being disabled at the last item, where a higher index would throw.
        /// </summary>
        private void btnForv22_Click(object sender, EventArgs e)
        {
            comboBoxPage22.SelectedIndex += 1;
        }

        #endregion

    }
}
