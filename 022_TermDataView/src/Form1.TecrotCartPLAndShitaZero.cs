/*
 * Lets the user view, edit, add and save entries in two data sets held in the form fields TCP and
 * TSZ, which are loaded and written through Data. In the first set, each entry in floor_defs has
 * scalar floors plus forty shekel_floor slots. The second set has a local_floors array of flat
 * entries. For each set, the combo box picks an entry, a GetChanged method copies the text boxes
 * into that entry and sets changedDataInvalid if any conversion throws, and a Save method asks for
 * confirmation, writes, reloads and reselects the entry. Both objects are fetched from Data on
 * demand whenever they are null.
 */
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Windows.Forms;
using BLL;
using PRUtility;
using Model;
using System.Xml.Serialization;
using Microsoft.Win32;


namespace TermDataView
{
    public partial class Form1 : Form
    {
        #region Private methods
        
        /// <summary>
        /// Copies every edit box of the selected floor_defs entry, plus the shared floor_PL_date,
        /// into the in-memory TCP without writing anything. Save7 calls it and then reads
        /// changedDataInvalid to decide whether to go on.
        /// </summary>
        private void GetChangedTecrotCartPLData()
        {
            // Clear the flag first so that a failure from an earlier call does not block this one.
            changedDataInvalid = false;
            string sfullpath = "";
            try
            {
                // Loaded only when nothing is held yet, so edits already made to TCP in memory,
                // such as a freshly added entry, are kept. The returned path is not used here.
                if (TCP == null)
                    TCP = Data.GetTecrotCartPL(out sfullpath);

                // If Data also returns null, nothing is copied and the flag stays false, so the
                // caller must check TCP again.
                if (TCP != null)
                {
                    // Parsed with the current culture. An empty or unparsable date throws at this
                    // point, before any entry field is touched.
                    TCP.floor_PL_date = Convert.ToDateTime(txtFloorPlDate7.Text.Trim());
                    // SelectedIndex is -1 when nothing is selected, and that value fails on the
                    // array access below and lands in the catch.
                    int index = comboBoxTecrotCartPL7.SelectedIndex;
                    TCP.floor_defs[index].manpik = Convert.ToInt32(txtManpik7.Text);
                    TCP.floor_defs[index].brand = Convert.ToInt32(txtBrand7.Text);
                    TCP.floor_defs[index].cnp_percent = Convert.ToInt32(txtCnpPercent7.Text);
                    // These scalar boxes have no blank check, so an empty box throws
                    // FormatException. Fields assigned on earlier lines stay changed in TCP even
                    // though the call then reports failure.
                    TCP.floor_defs[index].ufl_floor = Convert.ToInt32(txtUflFloor7.Text.Trim());
                    TCP.floor_defs[index].refund_ufl_floor = Convert.ToInt32(txtRefundUflFloor7.Text.Trim());
                    TCP.floor_defs[index].cl_offline_floor = Convert.ToInt32(txtClOfflineFloor7.Text.Trim());
                    TCP.floor_defs[index].stnd_ordr_floor = Convert.ToInt32(txtStndOrdrFloor7.Text.Trim());
                    TCP.floor_defs[index].debit_imm_offline_floor = Convert.ToInt32(txtDebitImmOfflineFloor7.Text.Trim());

                    // Each of the forty slots, 0 through 39, follows the same rule. A blank or
                    // whitespace box stores 0, while non-numeric text throws. For example, ""
                    // gives 0, " 150 " gives 150 and "1a" is an error. shekel_floor must hold at
                    // least forty elements, or one of these lines throws.
                    TCP.floor_defs[index].shekel_floor[0].floor = !string.IsNullOrWhiteSpace(txtFloor7_0.Text.Trim()) ? Convert.ToInt32(txtFloor7_0.Text.Trim()) : 0;
                    TCP.floor_defs[index].shekel_floor[0].refund_floor = !string.IsNullOrWhiteSpace(txtRefundFloor7_0.Text.Trim()) ? Convert.ToInt32(txtRefundFloor7_0.Text.Trim()) : 0;

                    TCP.floor_defs[index].shekel_floor[1].floor = !string.IsNullOrWhiteSpace(txtFloor7_1.Text.Trim()) ? Convert.ToInt32(txtFloor7_1.Text.Trim()) : 0;
                    TCP.floor_defs[index].shekel_floor[1].refund_floor = !string.IsNullOrWhiteSpace(txtRefundFloor7_1.Text.Trim()) ? Convert.ToInt32(txtRefundFloor7_1.Text.Trim()) : 0;

                    TCP.floor_defs[index].shekel_floor[2].floor = !string.IsNullOrWhiteSpace(txtFloor7_2.Text.Trim()) ? Convert.ToInt32(txtFloor7_2.Text.Trim()) : 0;
                    TCP.floor_defs[index].shekel_floor[2].refund_floor = !string.IsNullOrWhiteSpace(txtRefundFloor7_2.Text.Trim()) ? Convert.ToInt32(txtRefundFloor7_2.Text.Trim()) : 0;

                    TCP.floor_defs[index].shekel_floor[3].floor = !string.IsNullOrWhiteSpace(txtFloor7_3.Text.Trim()) ? Convert.ToInt32(txtFloor7_3.Text.Trim()) : 0;
                    TCP.floor_defs[index].shekel_floor[3].refund_floor = !string.IsNullOrWhiteSpace(txtRefundFloor7_3.Text.Trim()) ? Convert.ToInt32(txtRefundFloor7_3.Text.Trim()) : 0;

                    TCP.floor_defs[index].shekel_floor[4].floor = !string.IsNullOrWhiteSpace(txtFloor7_4.Text.Trim()) ? Convert.ToInt32(txtFloor7_4.Text.Trim()) : 0;
                    TCP.floor_defs[index].shekel_floor[4].refund_floor = !string.IsNullOrWhiteSpace(txtRefundFloor7_4.Text.Trim()) ? Convert.ToInt32(txtRefundFloor7_4.Text.Trim()) : 0;

                    TCP.floor_defs[index].shekel_floor[5].floor = !string.IsNullOrWhiteSpace(txtFloor7_5.Text.Trim()) ? Convert.ToInt32(txtFloor7_5.Text.Trim()) : 0;
                    TCP.floor_defs[index].shekel_floor[5].refund_floor = !string.IsNullOrWhiteSpace(txtRefundFloor7_5.Text.Trim()) ? Convert.ToInt32(txtRefundFloor7_5.Text.Trim()) : 0;

                    TCP.floor_defs[index].shekel_floor[6].floor = !string.IsNullOrWhiteSpace(txtFloor7_6.Text.Trim()) ? Convert.ToInt32(txtFloor7_6.Text.Trim()) : 0;
                    TCP.floor_defs[index].shekel_floor[6].refund_floor = !string.IsNullOrWhiteSpace(txtRefundFloor7_6.Text.Trim()) ? Convert.ToInt32(txtRefundFloor7_6.Text.Trim()) : 0;

                    TCP.floor_defs[index].shekel_floor[7].floor = !string.IsNullOrWhiteSpace(txtFloor7_7.Text.Trim()) ? Convert.ToInt32(txtFloor7_7.Text.Trim()) : 0;
                    TCP.floor_defs[index].shekel_floor[7].refund_floor = !string.IsNullOrWhiteSpace(txtRefundFloor7_7.Text.Trim()) ? Convert.ToInt32(txtRefundFloor7_7.Text.Trim()) : 0;

                    TCP.floor_defs[index].shekel_floor[8].floor = !string.IsNullOrWhiteSpace(txtFloor7_8.Text.Trim()) ? Convert.ToInt32(txtFloor7_8.Text.Trim()) : 0;
                    TCP.floor_defs[index].shekel_floor[8].refund_floor = !string.IsNullOrWhiteSpace(txtRefundFloor7_8.Text.Trim()) ? Convert.ToInt32(txtRefundFloor7_8.Text.Trim()) : 0;

                    TCP.floor_defs[index].shekel_floor[9].floor = !string.IsNullOrWhiteSpace(txtFloor7_9.Text.Trim()) ? Convert.ToInt32(txtFloor7_9.Text.Trim()) : 0;
                    TCP.floor_defs[index].shekel_floor[9].refund_floor = !string.IsNullOrWhiteSpace(txtRefundFloor7_9.Text.Trim()) ? Convert.ToInt32(txtRefundFloor7_9.Text.Trim()) : 0;

                    TCP.floor_defs[index].shekel_floor[10].floor = !string.IsNullOrWhiteSpace(txtFloor7_10.Text.Trim()) ? Convert.ToInt32(txtFloor7_10.Text.Trim()) : 0;
                    TCP.floor_defs[index].shekel_floor[10].refund_floor = !string.IsNullOrWhiteSpace(txtRefundFloor7_10.Text.Trim()) ? Convert.ToInt32(txtRefundFloor7_10.Text.Trim()) : 0;

                    TCP.floor_defs[index].shekel_floor[11].floor = !string.IsNullOrWhiteSpace(txtFloor7_11.Text.Trim()) ? Convert.ToInt32(txtFloor7_11.Text.Trim()) : 0;
                    TCP.floor_defs[index].shekel_floor[11].refund_floor = !string.IsNullOrWhiteSpace(txtRefundFloor7_11.Text.Trim()) ? Convert.ToInt32(txtRefundFloor7_11.Text.Trim()) : 0;

                    TCP.floor_defs[index].shekel_floor[12].floor = !string.IsNullOrWhiteSpace(txtFloor7_12.Text.Trim()) ? Convert.ToInt32(txtFloor7_12.Text.Trim()) : 0;
                    TCP.floor_defs[index].shekel_floor[12].refund_floor = !string.IsNullOrWhiteSpace(txtRefundFloor7_12.Text.Trim()) ? Convert.ToInt32(txtRefundFloor7_12.Text.Trim()) : 0;

                    TCP.floor_defs[index].shekel_floor[13].floor = !string.IsNullOrWhiteSpace(txtFloor7_13.Text.Trim()) ? Convert.ToInt32(txtFloor7_13.Text.Trim()) : 0;
                    TCP.floor_defs[index].shekel_floor[13].refund_floor = !string.IsNullOrWhiteSpace(txtRefundFloor7_13.Text.Trim()) ? Convert.ToInt32(txtRefundFloor7_13.Text.Trim()) : 0;

                    TCP.floor_defs[index].shekel_floor[14].floor = !string.IsNullOrWhiteSpace(txtFloor7_14.Text.Trim()) ? Convert.ToInt32(txtFloor7_14.Text.Trim()) : 0;
                    TCP.floor_defs[index].shekel_floor[14].refund_floor = !string.IsNullOrWhiteSpace(txtRefundFloor7_14.Text.Trim()) ? Convert.ToInt32(txtRefundFloor7_14.Text.Trim()) : 0;

                    TCP.floor_defs[index].shekel_floor[15].floor = !string.IsNullOrWhiteSpace(txtFloor7_15.Text.Trim()) ? Convert.ToInt32(txtFloor7_15.Text.Trim()) : 0;
                    TCP.floor_defs[index].shekel_floor[15].refund_floor = !string.IsNullOrWhiteSpace(txtRefundFloor7_15.Text.Trim()) ? Convert.ToInt32(txtRefundFloor7_15.Text.Trim()) : 0;

                    TCP.floor_defs[index].shekel_floor[16].floor = !string.IsNullOrWhiteSpace(txtFloor7_16.Text.Trim()) ? Convert.ToInt32(txtFloor7_16.Text.Trim()) : 0;
                    TCP.floor_defs[index].shekel_floor[16].refund_floor = !string.IsNullOrWhiteSpace(txtRefundFloor7_16.Text.Trim()) ? Convert.ToInt32(txtRefundFloor7_16.Text.Trim()) : 0;

                    TCP.floor_defs[index].shekel_floor[17].floor = !string.IsNullOrWhiteSpace(txtFloor7_17.Text.Trim()) ? Convert.ToInt32(txtFloor7_17.Text.Trim()) : 0;
                    TCP.floor_defs[index].shekel_floor[17].refund_floor = !string.IsNullOrWhiteSpace(txtRefundFloor7_17.Text.Trim()) ? Convert.ToInt32(txtRefundFloor7_17.Text.Trim()) : 0;

                    TCP.floor_defs[index].shekel_floor[18].floor = !string.IsNullOrWhiteSpace(txtFloor7_18.Text.Trim()) ? Convert.ToInt32(txtFloor7_18.Text.Trim()) : 0;
                    TCP.floor_defs[index].shekel_floor[18].refund_floor = !string.IsNullOrWhiteSpace(txtRefundFloor7_18.Text.Trim()) ? Convert.ToInt32(txtRefundFloor7_18.Text.Trim()) : 0;

                    TCP.floor_defs[index].shekel_floor[19].floor = !string.IsNullOrWhiteSpace(txtFloor7_19.Text.Trim()) ? Convert.ToInt32(txtFloor7_19.Text.Trim()) : 0;
                    TCP.floor_defs[index].shekel_floor[19].refund_floor = !string.IsNullOrWhiteSpace(txtRefundFloor7_19.Text.Trim()) ? Convert.ToInt32(txtRefundFloor7_19.Text.Trim()) : 0;

                    TCP.floor_defs[index].shekel_floor[20].floor = !string.IsNullOrWhiteSpace(txtFloor7_20.Text.Trim()) ? Convert.ToInt32(txtFloor7_20.Text.Trim()) : 0;
                    TCP.floor_defs[index].shekel_floor[20].refund_floor = !string.IsNullOrWhiteSpace(txtRefundFloor7_20.Text.Trim()) ? Convert.ToInt32(txtRefundFloor7_20.Text.Trim()) : 0;

                    TCP.floor_defs[index].shekel_floor[21].floor = !string.IsNullOrWhiteSpace(txtFloor7_21.Text.Trim()) ? Convert.ToInt32(txtFloor7_21.Text.Trim()) : 0;
                    TCP.floor_defs[index].shekel_floor[21].refund_floor = !string.IsNullOrWhiteSpace(txtRefundFloor7_21.Text.Trim()) ? Convert.ToInt32(txtRefundFloor7_21.Text.Trim()) : 0;

                    TCP.floor_defs[index].shekel_floor[22].floor = !string.IsNullOrWhiteSpace(txtFloor7_22.Text.Trim()) ? Convert.ToInt32(txtFloor7_22.Text.Trim()) : 0;
                    TCP.floor_defs[index].shekel_floor[22].refund_floor = !string.IsNullOrWhiteSpace(txtRefundFloor7_22.Text.Trim()) ? Convert.ToInt32(txtRefundFloor7_22.Text.Trim()) : 0;

                    TCP.floor_defs[index].shekel_floor[23].floor = !string.IsNullOrWhiteSpace(txtFloor7_23.Text.Trim()) ? Convert.ToInt32(txtFloor7_23.Text.Trim()) : 0;
                    TCP.floor_defs[index].shekel_floor[23].refund_floor = !string.IsNullOrWhiteSpace(txtRefundFloor7_23.Text.Trim()) ? Convert.ToInt32(txtRefundFloor7_23.Text.Trim()) : 0;

                    TCP.floor_defs[index].shekel_floor[24].floor = !string.IsNullOrWhiteSpace(txtFloor7_24.Text.Trim()) ? Convert.ToInt32(txtFloor7_24.Text.Trim()) : 0;
                    TCP.floor_defs[index].shekel_floor[24].refund_floor = !string.IsNullOrWhiteSpace(txtRefundFloor7_24.Text.Trim()) ? Convert.ToInt32(txtRefundFloor7_24.Text.Trim()) : 0;

                    TCP.floor_defs[index].shekel_floor[25].floor = !string.IsNullOrWhiteSpace(txtFloor7_25.Text.Trim()) ? Convert.ToInt32(txtFloor7_25.Text.Trim()) : 0;
                    TCP.floor_defs[index].shekel_floor[25].refund_floor = !string.IsNullOrWhiteSpace(txtRefundFloor7_25.Text.Trim()) ? Convert.ToInt32(txtRefundFloor7_25.Text.Trim()) : 0;

                    TCP.floor_defs[index].shekel_floor[26].floor = !string.IsNullOrWhiteSpace(txtFloor7_26.Text.Trim()) ? Convert.ToInt32(txtFloor7_26.Text.Trim()) : 0;
                    TCP.floor_defs[index].shekel_floor[26].refund_floor = !string.IsNullOrWhiteSpace(txtRefundFloor7_26.Text.Trim()) ? Convert.ToInt32(txtRefundFloor7_26.Text.Trim()) : 0;

                    TCP.floor_defs[index].shekel_floor[27].floor = !string.IsNullOrWhiteSpace(txtFloor7_27.Text.Trim()) ? Convert.ToInt32(txtFloor7_27.Text.Trim()) : 0;
                    TCP.floor_defs[index].shekel_floor[27].refund_floor = !string.IsNullOrWhiteSpace(txtRefundFloor7_27.Text.Trim()) ? Convert.ToInt32(txtRefundFloor7_27.Text.Trim()) : 0;

                    TCP.floor_defs[index].shekel_floor[28].floor = !string.IsNullOrWhiteSpace(txtFloor7_28.Text.Trim()) ? Convert.ToInt32(txtFloor7_28.Text.Trim()) : 0;
                    TCP.floor_defs[index].shekel_floor[28].refund_floor = !string.IsNullOrWhiteSpace(txtRefundFloor7_28.Text.Trim()) ? Convert.ToInt32(txtRefundFloor7_28.Text.Trim()) : 0;

                    TCP.floor_defs[index].shekel_floor[29].floor = !string.IsNullOrWhiteSpace(txtFloor7_29.Text.Trim()) ? Convert.ToInt32(txtFloor7_29.Text.Trim()) : 0;
                    TCP.floor_defs[index].shekel_floor[29].refund_floor = !string.IsNullOrWhiteSpace(txtRefundFloor7_29.Text.Trim()) ? Convert.ToInt32(txtRefundFloor7_29.Text.Trim()) : 0;

                    TCP.floor_defs[index].shekel_floor[30].floor = !string.IsNullOrWhiteSpace(txtFloor7_30.Text.Trim()) ? Convert.ToInt32(txtFloor7_30.Text.Trim()) : 0;
                    TCP.floor_defs[index].shekel_floor[30].refund_floor = !string.IsNullOrWhiteSpace(txtRefundFloor7_30.Text.Trim()) ? Convert.ToInt32(txtRefundFloor7_30.Text.Trim()) : 0;

                    TCP.floor_defs[index].shekel_floor[31].floor = !string.IsNullOrWhiteSpace(txtFloor7_31.Text.Trim()) ? Convert.ToInt32(txtFloor7_31.Text.Trim()) : 0;
                    TCP.floor_defs[index].shekel_floor[31].refund_floor = !string.IsNullOrWhiteSpace(txtRefundFloor7_31.Text.Trim()) ? Convert.ToInt32(txtRefundFloor7_31.Text.Trim()) : 0;

                    TCP.floor_defs[index].shekel_floor[32].floor = !string.IsNullOrWhiteSpace(txtFloor7_32.Text.Trim()) ? Convert.ToInt32(txtFloor7_32.Text.Trim()) : 0;
                    TCP.floor_defs[index].shekel_floor[32].refund_floor = !string.IsNullOrWhiteSpace(txtRefundFloor7_32.Text.Trim()) ? Convert.ToInt32(txtRefundFloor7_32.Text.Trim()) : 0;

                    TCP.floor_defs[index].shekel_floor[33].floor = !string.IsNullOrWhiteSpace(txtFloor7_33.Text.Trim()) ? Convert.ToInt32(txtFloor7_33.Text.Trim()) : 0;
                    TCP.floor_defs[index].shekel_floor[33].refund_floor = !string.IsNullOrWhiteSpace(txtRefundFloor7_33.Text.Trim()) ? Convert.ToInt32(txtRefundFloor7_33.Text.Trim()) : 0;

                    TCP.floor_defs[index].shekel_floor[34].floor = !string.IsNullOrWhiteSpace(txtFloor7_34.Text.Trim()) ? Convert.ToInt32(txtFloor7_34.Text.Trim()) : 0;
                    TCP.floor_defs[index].shekel_floor[34].refund_floor = !string.IsNullOrWhiteSpace(txtRefundFloor7_34.Text.Trim()) ? Convert.ToInt32(txtRefundFloor7_34.Text.Trim()) : 0;

                    TCP.floor_defs[index].shekel_floor[35].floor = !string.IsNullOrWhiteSpace(txtFloor7_35.Text.Trim()) ? Convert.ToInt32(txtFloor7_35.Text.Trim()) : 0;
                    TCP.floor_defs[index].shekel_floor[35].refund_floor = !string.IsNullOrWhiteSpace(txtRefundFloor7_35.Text.Trim()) ? Convert.ToInt32(txtRefundFloor7_35.Text.Trim()) : 0;

                    TCP.floor_defs[index].shekel_floor[36].floor = !string.IsNullOrWhiteSpace(txtFloor7_36.Text.Trim()) ? Convert.ToInt32(txtFloor7_36.Text.Trim()) : 0;
                    TCP.floor_defs[index].shekel_floor[36].refund_floor = !string.IsNullOrWhiteSpace(txtRefundFloor7_36.Text.Trim()) ? Convert.ToInt32(txtRefundFloor7_36.Text.Trim()) : 0;

                    TCP.floor_defs[index].shekel_floor[37].floor = !string.IsNullOrWhiteSpace(txtFloor7_37.Text.Trim()) ? Convert.ToInt32(txtFloor7_37.Text.Trim()) : 0;
                    TCP.floor_defs[index].shekel_floor[37].refund_floor = !string.IsNullOrWhiteSpace(txtRefundFloor7_37.Text.Trim()) ? Convert.ToInt32(txtRefundFloor7_37.Text.Trim()) : 0;

                    TCP.floor_defs[index].shekel_floor[38].floor = !string.IsNullOrWhiteSpace(txtFloor7_38.Text.Trim()) ? Convert.ToInt32(txtFloor7_38.Text.Trim()) : 0;
                    TCP.floor_defs[index].shekel_floor[38].refund_floor = !string.IsNullOrWhiteSpace(txtRefundFloor7_38.Text.Trim()) ? Convert.ToInt32(txtRefundFloor7_38.Text.Trim()) : 0;

                    TCP.floor_defs[index].shekel_floor[39].floor = !string.IsNullOrWhiteSpace(txtFloor7_39.Text.Trim()) ? Convert.ToInt32(txtFloor7_39.Text.Trim()) : 0;
                    // Last slot. Index 39 is the highest that any box maps to.
                    TCP.floor_defs[index].shekel_floor[39].refund_floor = !string.IsNullOrWhiteSpace(txtRefundFloor7_39.Text.Trim()) ? Convert.ToInt32(txtRefundFloor7_39.Text.Trim()) : 0;
                }

            }
            catch (Exception ex)
            {
                // Any conversion or index failure is shown to the user and flagged, so Save7 stops
                // before writing.
                MessageBox.Show(ex.Message);
                changedDataInvalid = true;
            }

        }
        /// <summary>
        /// Saves the selected section-7 entry after a Yes/No prompt. On Yes it copies the boxes
        /// into TCP, writes the whole object through Data, then reloads and rebuilds the view. On
        /// failure it rebuilds the view from SetTecrotCartPL.
        /// </summary>
        private void Save7()
        {
            try
            {
                // On No, the boxes are not copied into TCP. Instead, SetTecrotCartPLData is called
                // with the current selection.
                if (MessageBox.Show("?האם ברצונך לשמור את השינויים", " תשומת-לב", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.Yes)
                {
                    string fullpath = "";
                    // Taken before anything else runs, so the same entry can be selected again
                    // after the reload.
                    int index = comboBoxTecrotCartPL7.SelectedIndex;
                    // This method catches and reports its own exceptions. A bad value in one
                    // box stops the save here, before anything is written.
                    GetChangedTecrotCartPLData();
                    if (changedDataInvalid)
                        return;
                    // Covers the case where GetChangedTecrotCartPLData found no data to load. If
                    // Data still returns null, nothing is written and no message is shown.
                    if (TCP == null)
                        TCP = Data.GetTecrotCartPL(out fullpath);

                    if (TCP != null)
                    {
                        // Writes the entire TCP object, not only the selected entry, so every
                        // change held in memory, such as added entries, is saved together.
                        bool res = Data.WriteToTecrotCartPL(TCP);
                        if (!res)
                        {
                            // The view is rebuilt before the error message is shown.
                            SetTecrotCartPL();
                            MessageBox.Show("Error write new data to file !");
                            return;
                        }
                        else
                        {
                            // Reloading after a successful write makes the display reflect what
                            // Data reads back rather than the in-memory copy.
                            TCP = Data.GetTecrotCartPL(out fullpath);
                            SetTecrotCartPL();
                            // Restores the entry that was being edited. Setting SelectedIndex
                            // raises the combo box's change event.
                            comboBoxTecrotCartPL7.SelectedIndex = index;
                        }
                    }
                }
                else
                    SetTecrotCartPLData(comboBoxTecrotCartPL7.SelectedIndex);
            }
            catch (Exception ex)
            {
                // Unexpected errors, including ones from the prompt path or the rebuild, are
                // reported and followed by a view rebuild.
                MessageBox.Show(ex.Message);
                SetTecrotCartPL();
            }
        }
        /// <summary>
        /// Save button handler. All logic is in Save7.
        /// </summary>
        private void btnSave7_Click(object sender, EventArgs e)
        {
            Save7();
        }

        /// <summary>
        /// Appends one blank floor_defs entry to TCP in memory and selects it for editing. Nothing
        /// is written until Save7 runs. SetNewDateView7(false) is called here, and
        /// btnCancelAdd7_Click reverses it with true.
        /// </summary>
        private void btnAdd7_Click(object sender, EventArgs e)
        {
            btnCancelAdd7.Visible = true;
            SetNewDateView7(false);
            string fullpath = "";
            int index = 0;
            if (TCP == null)
                TCP = Data.GetTecrotCartPL(out fullpath);

            if (TCP != null)
            {
                // The limit is checked against no_entries, not against the array length. For
                // example, with no_entries 3 the value 4 is compared to MaxOccurs.
                int no_entries = TCP.no_entries + 1;

                // Going over MaxOccurs shows a message and rebuilds the view. The array is left
                // unchanged.
                if (no_entries > Model.TecrotCartPLInfo_4_1.MaxOccurs)
                {
                    MessageBox.Show("הוספה אסורה");
                    SetTecrotCartPL();
                    return;
                }
                else
                {
                    // The new length comes from the actual array. If floor_defs has 3 items, count
                    // becomes 4.
                    int count = TCP.floor_defs.Count() + 1;
                    // Helper.Redim returns an object that is cast back to Floor_Defs[]. The new
                    // last slot is filled below.
                    TCP.floor_defs = (Floor_Defs[])PRUtility.Helper.Redim(TCP.floor_defs, count);

                    // With 4 items, index is 3, the slot just added.
                    index = TCP.floor_defs.Count() - 1;
                    // no_entries is kept in step with the added array slot, so the next add checks
                    // the limit against the new total.
                    TCP.no_entries++;
                }

            }
            else
            {
                // With no data at all, a new object is started with a single entry.
                TCP = new TecrotCartPLInfo_4_1();
                TCP.no_entries = 1;

                index = 0;
                // Sizes floor_defs to one element by reference, so index 0 is valid for the
                // assignment that follows.
                Helper.Resize<Floor_Defs>(ref TCP.floor_defs, 1);
            }
            // Both branches end up here to put a fresh Floor_Defs into the chosen slot.
            TCP.floor_defs[index] = new Floor_Defs();

            // The combo box is refilled to the new length so that the added entry can be selected.
            FillcomboBox(TCP.floor_defs.Length, comboBoxTecrotCartPL7);

            // Selecting the last item shows the new entry. This raises the combo box's change
            // event.
            comboBoxTecrotCartPL7.SelectedIndex = TCP.floor_defs.Length - 1;
            // The label shows the updated no_entries count.
            lblNoEntries7.Text = TCP.no_entries.ToString().Trim();
        }
        /// <summary>
        /// Leaves add mode by calling SetNewDateView7(true) and then SetTecrotCartPL.
        /// </summary>
        private void btnCancelAdd7_Click(object sender, EventArgs e)
        {
            SetNewDateView7(true);
            SetTecrotCartPL();
        }

        #endregion

        #region TecrotShitaZero - 8

        /// <summary>
        /// Builds the section-8 view. It reads TSZ from Data, and if no data is returned it either
        /// reports a read error or starts a one-entry default. It then fills the labels, the date
        /// box and the combo box.
        /// </summary>
        private void SetTecrotShitaZero()
        {
            string sfullpath = "";

            // The save button is hidden each time this runs.
            btnSave8.Visible = false;
            // All loading and display is skipped when IsPrint is 1 or more. Only the save button
            // is hidden in that case.
            if (IsPrint < 1)
            {
                btnCancelAdd8.Visible = false;
                try
                {
                    // Always reloads, replacing whatever TSZ held in memory. Save8 relies on this
                    // after a failed write.
                    TSZ = Data.GetTecrotShitaZero(out sfullpath);
                    // Data was found, so navigation is shown and add is hidden.
                    if (TSZ != null)
                    {
                        btnAdd8.Visible = false;
                        SetNewDateView8(true);
                    }
                    else
                    {
                        // A non-empty path to a file that exists means the read failed rather than
                        // the data being absent, so an error is shown and TSZ stays null.
                        if (!string.IsNullOrWhiteSpace(sfullpath) && !Helper.IsFileNotExist(sfullpath))
                        {
                            MessageBox.Show("ERROR receive data from file! " + sfullpath);
                        }
                        else
                        {

                            // No file, or no path, so a default object with one empty LocalFloors
                            // entry is created, and navigation is hidden while it is edited.
                            SetNewDateView8(false);
                            TSZ = new TecrotShitaZeroInfo_4_2();
                            TSZ.no_entries = 1;
                            int index = 0;
                            Helper.Resize<LocalFloors>(ref TSZ.local_floors, 1);

                            TSZ.local_floors[index] = new LocalFloors();
                        }
                        // Add stays hidden in both the error and default cases, so section 8 never
                        // offers adding here.
                        btnAdd8.Visible = false;



                    }
                    // Reached with a null TSZ only after the read-error message.
                    if (TSZ != null)
                    {
                        // Reads header, so a missing header throws and is reported by the catch
                        // below.
                        lblReason8.Text = TSZ.header.reason.ToString().Trim();
                        lblMoreData8.Text = TSZ.header.MoreData.ToString().Trim();

                        // The date is shown in the current culture's short date form, which is the
                        // same culture GetChangedTecrotShitaZeroData later uses to parse it.
                        txtFloorNonPL0Date8.Text = TSZ.floor_nonPL0_date.ToShortDateString();
                        lblNoEntries8.Text = TSZ.no_entries.ToString().Trim();
                        // Refilling the combo box sets the number of entries that the navigation
                        // handler uses.
                        FillcomboBox(TSZ.local_floors.Count(), comboBoxTecrotShitaZero8);
                    }
                    else
                    {
                        // After a read error, TSZ is replaced with a one-entry default, but the
                        // labels are not filled for it.
                        SetNewDateView8(false);
                        TSZ = new TecrotShitaZeroInfo_4_2();
                        TSZ.no_entries = 1;
                        int index = 0;
                        Helper.Resize<LocalFloors>(ref TSZ.local_floors, 1);
                        TSZ.local_floors[index] = new LocalFloors();
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }
        /// <summary>
        /// Shows or hides the section-8 navigation buttons and combo box together.
        /// </summary>
        private void SetNewDateView8(bool d)
        {
            btnForv8.Visible = d;
            btnPrev8.Visible = d;
            comboBoxTecrotShitaZero8.Visible = d;
            // Showing navigation also hides cancel-add. Hiding navigation leaves cancel-add as it
            // was.
            if (d)
                btnCancelAdd8.Visible = false;
        }
        /// <summary>
        /// Fills the section-8 edit boxes from local_floors[index], loading TSZ first if it is
        /// null.
        /// </summary>
        private void SetTecrotShitaZeroData(int index)
        {
            string sfullpath = "";
            try
            {
                if (TSZ == null)
                    TSZ = Data.GetTecrotShitaZero(out sfullpath);
                // Only the upper bound is checked. An index of -1 passes and then throws on the
                // array access, which the catch reports.
                if (TSZ != null && index < TSZ.local_floors.Count())
                {
                    LocalFloors data = TSZ.local_floors[index];

                    // A null entry leaves the boxes showing whatever they held before.
                    if (data != null)
                    {
                        txtManpik8.Text = data.manpik.ToString().Trim();
                        txtBrand8.Text = data.brand.ToString().Trim();

                        txtShekelFloor8.Text = data.shekel_floor.ToString();
                        txtCnpFloor8.Text = data.cnp_floor.ToString();
                        txtUflFloor8.Text = data.ufl_floor.ToString();
                        txtRefundFloor8.Text = data.refund_floor.ToString();
                        txtRefundCnpFloor8.Text = data.refund_cnp_floor.ToString();
                        txtRefundUflFloor8.Text = data.refund_ufl_floor.ToString();
                        txtStndOrdrFloor8.Text = data.stnd_ordr_floor.ToString();
                        txtClOfflineFloor8.Text = data.cl_offline_floor.ToString();
                        txtDebitImmOfflineFloor8.Text = data.debit_imm_offline_floor.ToString();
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
        /// Shows the selected entry, then enables Prev and Next by position. With 3 items, index 0
        /// disables Prev, index 1 enables both, and index 2 disables Next. Any exception is
        /// silently ignored.
        /// </summary>
        private void comboBoxTecrotShitaZero8_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                SetTecrotShitaZeroData(comboBoxTecrotShitaZero8.SelectedIndex);




                // A value of -1 or less, meaning nothing is selected, also disables Prev.
                if (comboBoxTecrotShitaZero8.SelectedIndex <= 0)
                    btnPrev8.Enabled = false;
                else
                    btnPrev8.Enabled = true;

                // With an empty list, Count - 1 is -1, so a selection of -1 disables Next.
                if (comboBoxTecrotShitaZero8.SelectedIndex == comboBoxTecrotShitaZero8.Items.Count - 1)
                {
                    btnForv8.Enabled = false;
                }
                else
                {
                    btnForv8.Enabled = true;
                }
            }
            catch { }
        }
        /// <summary>
        /// Moves to the next entry. The change event reloads the boxes. Next is disabled on the
        /// last item, which keeps this in range.
        /// </summary>
        private void btnForv8_Click(object sender, EventArgs e)
        {
            comboBoxTecrotShitaZero8.SelectedIndex = comboBoxTecrotShitaZero8.SelectedIndex + 1;
        }
        /// <summary>
        /// Moves to the previous entry. Prev is disabled at index 0.
        /// </summary>
        private void btnPrev8_Click(object sender, EventArgs e)
        {
            comboBoxTecrotShitaZero8.SelectedIndex = comboBoxTecrotShitaZero8.SelectedIndex - 1;
        }
        /// <summary>
        /// Copies the section-8 edit boxes and the date into the selected local_floors entry of TSZ
        /// in memory. It sets changedDataInvalid when any conversion throws, and Save8 reads that
        /// flag right after.
        /// </summary>
        private void GetChangedTecrotShitaZeroData()
        {
            changedDataInvalid = false;
            string sfullpath = "";

            try
            {
                if (TSZ == null)
                    TSZ = Data.GetTecrotShitaZero(out sfullpath);
                if (TSZ != null)
                {
                    // Unlike section 7, none of the boxes in this section treat a blank as 0. Any
                    // empty box throws FormatException and marks the data invalid.
                    TSZ.floor_nonPL0_date = Convert.ToDateTime(txtFloorNonPL0Date8.Text.Trim());
                    int index = comboBoxTecrotShitaZero8.SelectedIndex;
                    // A failure partway through leaves the fields already assigned changed in TSZ.
                    TSZ.local_floors[index].manpik = Convert.ToInt32(txtManpik8.Text);
                    TSZ.local_floors[index].brand = Convert.ToInt32(txtBrand8.Text);

                    // Each field is a single integer, with no per-slot table as in section 7.
                    TSZ.local_floors[index].shekel_floor = Convert.ToInt32(txtShekelFloor8.Text.Trim());
                    TSZ.local_floors[index].cnp_floor = Convert.ToInt32(txtCnpFloor8.Text.Trim());
                    TSZ.local_floors[index].ufl_floor = Convert.ToInt32(txtUflFloor8.Text.Trim());
                    TSZ.local_floors[index].refund_floor = Convert.ToInt32(txtRefundFloor8.Text.Trim());
                    TSZ.local_floors[index].refund_cnp_floor = Convert.ToInt32(txtRefundCnpFloor8.Text.Trim());
                    TSZ.local_floors[index].refund_ufl_floor = Convert.ToInt32(txtRefundUflFloor8.Text.Trim());
                    TSZ.local_floors[index].stnd_ordr_floor = Convert.ToInt32(txtStndOrdrFloor8.Text.Trim());
                    TSZ.local_floors[index].cl_offline_floor = Convert.ToInt32(txtClOfflineFloor8.Text.Trim());
                    TSZ.local_floors[index].debit_imm_offline_floor = Convert.ToInt32(txtDebitImmOfflineFloor8.Text.Trim());
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                changedDataInvalid = true;
            }

        }
        /// <summary>
        /// Section-8 counterpart of Save7. It prompts, copies the boxes through
        /// GetChangedTecrotShitaZeroData, writes the whole TSZ, then reloads and reselects the
        /// entry. On No, the boxes are not copied, and SetTecrotShitaZeroData is called with the
        /// current selection.
        /// </summary>
        private void Save8()
        {
            try
            {
                if (MessageBox.Show("?האם ברצונך לשמור את השינויים", " תשומת-לב", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.Yes)
                {
                    string fullpath = "";
                    int index = comboBoxTecrotShitaZero8.SelectedIndex;
                    // Must run before the write so that the box values reach TSZ. If it flags
                    // invalid data, the method returns without writing.
                    GetChangedTecrotShitaZeroData();
                    if (changedDataInvalid)
                        return;
                    if (TSZ == null)
                        TSZ = Data.GetTecrotShitaZero(out fullpath);

                    if (TSZ != null)
                    {
                        // Writes the full TSZ object through Data.
                        bool res = Data.WriteToTecrotShitaZero(TSZ);
                        if (!res)
                        {
                            // SetTecrotShitaZero reloads TSZ from Data, so the unsaved in-memory
                            // edits are replaced by what the file holds.
                            SetTecrotShitaZero();
                            MessageBox.Show("Error write new data to file !");
                            return;
                        }
                        else
                        {
                            // This reload is followed by another one inside SetTecrotShitaZero,
                            // which also rebuilds the combo box.
                            TSZ = Data.GetTecrotShitaZero(out fullpath);
                            SetTecrotShitaZero();
                            // Reselects the edited entry using the index captured before saving.
                            // This raises the change handler, which refills the boxes.
                            comboBoxTecrotShitaZero8.SelectedIndex = index;
                        }
                    }
                }
                else
                    SetTecrotShitaZeroData(comboBoxTecrotShitaZero8.SelectedIndex);
            }
            catch (Exception ex)
            {
                // Errors are reported, then the view is rebuilt from Data.
                MessageBox.Show(ex.Message);
                SetTecrotShitaZero();
            }
        }
        /// <summary>
        /// Save button handler. All logic is in Save8.
        /// </summary>
        private void btnSave8_Click(object sender, EventArgs e)
        {
            Save8();
        }

        #endregion


    }
}
