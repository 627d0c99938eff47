/*
 * Backs three tabs of the form that show and edit record lists read through Data: a list of
 * club-group ranges with a date (tab 5), a second list of the same shape (tab 6), and a list of
 * floor definitions, each with forty shekel floor pairs (tab 7). Each list is held in a form field
 * (MLC, MMC, TCP) that handlers load lazily through Data when it is null, and that all handlers of
 * the tab share. A combo box picks the record index, and its change event copies that record into
 * text boxes; the Prev/Forward buttons only move the combo's index. Tabs 5 and 6 also edit: add
 * grows the array by one blank record, and save copies the boxes back into memory, writes through
 * Data, reads the data again and reselects the same record. The tab 7 code shown here only
 * displays.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using IDAL;
using PRUtility;

using BLL;
using Model;

namespace TermDataView
{
    public partial class Form1 : Form
    {

        #region tabPage5

        /// <summary>
        /// Switches tab 5 between browse mode and add mode. With d true the navigation and combo
        /// are shown and cancel-add is hidden. With d false navigation is hidden and the cancel
        /// button is left as it is, so a caller that wants it shown sets it itself, as
        /// btnAdd5_Click does first.
        /// </summary>
        void SetNewDateView5(bool d)
        {
            this.btnForv5.Visible = d;
            this.btnPrev5.Visible = d;
            this.comboBoxMoadonLeumicard5.Visible = d;
            if (d)
            {
                this.btnCancelAdd5.Visible = false;
            }
        }
        /// <summary>
        /// Copies the range of record index into the two text boxes, loading MLC through Data first
        /// if it is still null. An index at or past the array end, or a failed load, gives an error
        /// box. An index of -1 (no selection) passes the bound check, but the array access throws
        /// and the catch shows that exception's message. A null record leaves the boxes holding the
        /// previous record's values.
        /// </summary>
        private void SetMoadonLeumiCardData(int index)
        {
            string fname = "";
            try
            {
                if (MLC == null)
                    MLC = Data.GetMoadonLeumiCard(out fname, null);
                if (MLC != null && index < MLC.ARR_M_LEUMI.Length)
                {
                    MOADON_LEUMI ml = MLC.ARR_M_LEUMI[index];
                    if (ml != null)
                    {
                        this.txtClubGroupFrom5.Text = ml.club_group_start.ToString();
                        this.txtClubGroupUntil5.Text = ml.club_group_end.ToString();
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
        /// Writes the on-screen date and the selected record's range back into MLC in memory only;
        /// nothing is saved to file here. Parse errors are passed to the caller, so the save
        /// does not go ahead.
        /// </summary>
        private void GetChangedMoadonLeumiCard()
        {
            string fname = "";
            try
            {
                if (MLC == null)
                    MLC = Data.GetMoadonLeumiCard(out fname, null);
                if (MLC != null)
                {
                    // The date is written before the ranges, so a bad number in a range box still
                    // leaves the new date in MLC.
                    MLC.moadon_leumi_date = Convert.ToDateTime(this.txtMoadonLeumiDate5.Text.Trim());

                    // With no selection SelectedIndex is -1, and the array access throws
                    // IndexOutOfRangeException, which reaches the caller like a parse error. Empty
                    // or non-numeric text makes Convert.ToInt32 throw FormatException.
                    int i = this.comboBoxMoadonLeumicard5.SelectedIndex;
                    MLC.ARR_M_LEUMI[i].club_group_start = Convert.ToInt32(this.txtClubGroupFrom5.Text.Trim());
                    MLC.ARR_M_LEUMI[i].club_group_end = Convert.ToInt32(this.txtClubGroupUntil5.Text.Trim());
                }
            }
            catch (Exception) 
            {
                throw;
            }
        }

        /// <summary>
        /// Runs whenever SelectedIndex changes, including when the Prev/Forward buttons,
        /// btnAdd5_Click or the save method set it. It shows the chosen record and enables the
        /// buttons by position: with three items, index 0 disables Prev and enables Forward, index
        /// 2 does the opposite, and with one item both are disabled. The empty catch drops any
        /// exception from this step.
        /// </summary>
        private void comboBoxMoadonLeumicard5_SelectedIndexChanged(object sender, EventArgs e)
        {
            try 
            {
                SetMoadonLeumiCardData(this.comboBoxMoadonLeumicard5.SelectedIndex);

                if (this.comboBoxMoadonLeumicard5.SelectedIndex <= 0)
                    this.btnPrev5.Enabled = false;
                else
                    this.btnPrev5.Enabled = true;

                if (this.comboBoxMoadonLeumicard5.SelectedIndex == this.comboBoxMoadonLeumicard5.Items.Count - 1)
                    this.btnForv5.Enabled = false;
                else
                    this.btnForv5.Enabled = true;
                

            }
            catch (Exception) { }
        }

        /// <summary>
        /// Steps back one record, and the combo's change event then redisplays. Prev is disabled at
        /// index 0, which keeps this from setting -1 and clearing the selection.
        /// </summary>
        private void btnPrev5_Click(object sender, EventArgs e)
        {
            this.comboBoxMoadonLeumicard5.SelectedIndex = this.comboBoxMoadonLeumicard5.SelectedIndex - 1;
            
        }

        /// <summary>
        /// Steps forward one record. Forward is disabled on the last item, because an index equal
        /// to Items.Count makes the ComboBox throw ArgumentOutOfRangeException.
        /// </summary>
        private void btnForv5_Click(object sender, EventArgs e)
        {
            this.comboBoxMoadonLeumicard5.SelectedIndex = this.comboBoxMoadonLeumicard5.SelectedIndex + 1;
            
        }

        /// <summary>
        /// Save changes to the MoadonLeumiCard.dat file 
        /// </summary>
        private void SaveMoadonLeumicart5()
        {
            try
            {
                // Nothing below writes unless the user answers Yes to the confirmation prompt.
                if (System.Windows.Forms.MessageBox.Show("?האם ברצונך לשמור את השינויים", " תשומת-לב",
                                                   MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation)
                                                   == DialogResult.Yes)
                {
                    string fname = "";
                    // The selection is captured before the refresh, so the same record can be
                    // reselected once the tab is redrawn.
                    int cb_index = this.comboBoxMoadonLeumicard5.SelectedIndex;
                    // Edits are moved into MLC before the write. If a box does not parse, the
                    // exception goes to the catch at the end and the file is not written.
                    GetChangedMoadonLeumiCard();
                    if (MLC == null)
                        MLC = Data.GetMoadonLeumiCard(out fname, null);
                    if (MLC != null)
                    {
                        // On success MLC is replaced by a fresh read through Data, so the screen
                        // then shows what was stored rather than what was typed.
                        if (Data.WriteMoadonLeumiCard(MLC, null))
                        {
                            MLC = Data.GetMoadonLeumiCard(out fname, null);
                            SetDataMoadonLeumicard();
                            this.comboBoxMoadonLeumicard5.SelectedIndex = cb_index;
                        }
                        else
                        {
                            // On a failed write the tab is redrawn by SetDataMoadonLeumicard
                            // before the error is shown. The edited MLC is not read again here.
                            SetDataMoadonLeumicard();
                            MessageBox.Show("Error write new data to file !");
                        }
                    }
                }
                else
                {
                    // On No, the selected record's values held in MLC go back into the boxes,
                    // dropping unsaved typing for that record; MLC itself was not changed.
                    SetMoadonLeumiCardData(comboBoxMoadonLeumicard5.SelectedIndex);
                }
            } catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btnSaveMoadonLeumicart5_Click(object sender, EventArgs e)
        {
            SaveMoadonLeumicart5();
        }

        /// <summary>
        /// Appends one blank record to MLC in memory and selects it for editing. Nothing is written
        /// until save is used, and btnCancelAdd5 backs out. Navigation is hidden first, so the user
        /// stays on the new record.
        /// </summary>
        private void btnAdd5_Click(object sender, EventArgs e)
        {
            this.btnCancelAdd5.Visible = true;
            SetNewDateView5(false);
            string fname = "";
            int predicted_index = 0;
            if (MLC == null)
                MLC = Data.GetMoadonLeumiCard(out fname, null);
            if (MLC != null)
            {
                int ml_count = MLC.No_entries + 1;
                // No_entries plus one is checked against MaxOccurs. When No_entries already equals
                // MaxOccurs the add is refused, and SetDataMoadonLeumicard redraws the tab.
                if (ml_count > MoadonLeumiCardInfo_3_6_3.MaxOccurs)
                {
                    MessageBox.Show("הוספה אסורה");
                    SetDataMoadonLeumicard();
                    return;
                }
                else
                {
                    // The array grows to its length plus one, and the count is raised separately,
                    // so the new slot is the last index. For example, two records give a length-3
                    // array and predicted_index 2.
                    int temp = MLC.ARR_M_LEUMI.Length + 1;
                    MLC.ARR_M_LEUMI = (MOADON_LEUMI[])PRUtility.Helper.Redim(MLC.ARR_M_LEUMI, temp); // data memory incresed 
                    predicted_index = MLC.ARR_M_LEUMI.Length - 1;
                    MLC.No_entries++;
                }
            }
            else
            {
                // With no data at all, a new set is started that holds exactly one record, at
                // index 0.
                MLC = new MoadonLeumiCardInfo_3_6_3();
                MLC.No_entries = 1;
                predicted_index = 0;
                PRUtility.Helper.Resize(ref MLC.ARR_M_LEUMI, 1);
            }

            // The slot is filled with a fresh record, so SetMoadonLeumiCardData finds a non-null
            // entry to show.
            MLC.ARR_M_LEUMI[predicted_index] = new MOADON_LEUMI();
            FillcomboBox(MLC.ARR_M_LEUMI.Length, comboBoxMoadonLeumicard5);
            // Selecting the last item raises the change event, which displays the blank record and
            // disables Forward.
            this.comboBoxMoadonLeumicard5.SelectedIndex  = MLC.ARR_M_LEUMI.Length - 1;
            this.lblNoEntries5.Text = MLC.No_entries.ToString().Trim();
        }

        /// <summary>
        /// Leaves add mode: navigation is shown again and the cancel button hidden, then
        /// SetDataMoadonLeumicard redraws the tab.
        /// </summary>
        private void btnCancelAdd5_Click(object sender, EventArgs e)
        {
            SetNewDateView5(true);
            SetDataMoadonLeumicard();
        }

        #endregion

        #region  tabPage6

        /// <summary>
        /// Loads MMC afresh through Data and fills tab 6's header labels, date, count and combo.
        /// The save button is hidden on every call, and when IsPrint is not below 1 nothing else
        /// happens. The file name returned by Data decides the null case. A named file that exists
        /// but gives no data is reported as an error and leaves MMC null, so the display block is
        /// skipped. Otherwise a one-record blank set is built and navigation is hidden, so the user
        /// can fill in new data.
        /// </summary>
        private void SetDataMesparMoadonCal()
        {
            string fname = "";
            this.btnSaveMoadonCal6.Visible = false;
            if (this.IsPrint < 1)
            {
                this.btnCancelAdd6.Visible = false;
                try
                {
                    MMC = Data.GetMesparMoadonCal(out fname, null);
                    if (MMC != null)
                    {
                        this.btnAdd6.Visible = false;
                        SetNewDateView6(true);
                    }
                    else
                    {
                        if (!String.IsNullOrWhiteSpace(fname) && !Helper.IsFileNotExist(fname))
                        {
                            MessageBox.Show("ERROR receive data from file! " + fname);
                        }                        
                        else
                        {
                            SetNewDateView6(false);
                            MMC = new MesparMoadonCalInfo_3_6_4();
                            MMC.no_entries = 1;
                            int predicted_index = 0;
                            Helper.Resize(ref MMC.ARR_M_CAL, 1);
                            MMC.ARR_M_CAL[predicted_index] = new MOADON_CAL();

                        }
                        // The add button is hidden on this branch as well as the loaded one,
                        // whichever way loading turns out.
                        this.btnAdd6.Visible = false;
                    }
                    if (MMC != null)
                    {
                        this.lblReason6.Text = MMC.header.reason.ToString();
                        this.lblMoreData6.Text = MMC.header.MoreData.ToString();
                        this.txtMoadonCalDate6.Text = MMC.moadon_cal_date.ToShortDateString();
                        this.lblNoEntries6.Text = MMC.no_entries.ToString();
                        // FillcomboBox is given the array length, and the handlers below compare
                        // SelectedIndex against the combo's item count.
                        FillcomboBox(MMC.ARR_M_CAL.Length, comboBoxMoadonCal6);
                    }
                }

                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }
        /// <summary>
        /// Tab 6 counterpart of SetMoadonLeumiCardData, reading MMC: same lazy load, same bound
        /// check, and the same error box for an index past the end or a failed load.
        /// </summary>
        private void SetMoadonCalData(int index)
        {
            string fname = "";
            try
            {
                if (MMC == null)
                    MMC = Data.GetMesparMoadonCal(out fname, null);
                if (MMC != null && index < MMC.ARR_M_CAL.Length)
                {
                    MOADON_CAL ml = MMC.ARR_M_CAL[index];
                    if (ml != null)
                    {
                        this.txtClubGroupFrom6.Text = ml.club_group_start.ToString().Trim();
                        this.txtClubGroupCalUntil6.Text = ml.club_group_end.ToString().Trim();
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
        /// Same browse/add switch as SetNewDateView5, for tab 6's controls.
        /// </summary>
        void SetNewDateView6(bool d)
        {
            this.btnForv6.Visible = d;
            this.btnPrev6.Visible = d;
            this.comboBoxMoadonCal6.Visible = d;
            if (d)
            {
                this.btnCancelAdd6.Visible = false;
            }
        }

        /// <summary>
        /// Moves the edited date and the selected record's range from the boxes into MMC in memory.
        /// Parse failures are passed to the caller, so the save does not go ahead. The date is set
        /// first, so it may change in memory even when a range fails to parse.
        /// </summary>
        private void GetChangedMoadonCal()
        {
            string fname = "";
            try
            {
                if (MMC == null)
                    MMC = Data.GetMesparMoadonCal(out fname, null);
                if (MMC != null)
                {
                    MMC.moadon_cal_date = Convert.ToDateTime(this.txtMoadonCalDate6.Text.Trim());

                    // A cleared selection (-1) throws on the array access and is passed up like a
                    // parse error.
                    int i = this.comboBoxMoadonCal6.SelectedIndex;
                    MMC.ARR_M_CAL[i].club_group_start = Convert.ToInt32(this.txtClubGroupFrom6.Text.Trim());
                    MMC.ARR_M_CAL[i].club_group_end = Convert.ToInt32(this.txtClubGroupCalUntil6.Text.Trim());
                }
            }
            catch (Exception)
            {
                throw;
            }
        }


        /// <summary>
        /// Same display and Prev/Forward enabling as the tab 5 handler. Exceptions are swallowed by
        /// the empty catch.
        /// </summary>
        private void comboBoxMoadonCal6_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                SetMoadonCalData(this.comboBoxMoadonCal6.SelectedIndex);

                if (this.comboBoxMoadonCal6.SelectedIndex <= 0)
                    this.btnPrev6.Enabled = false;
                else
                    this.btnPrev6.Enabled = true;

                if (this.comboBoxMoadonCal6.SelectedIndex == this.comboBoxMoadonCal6.Items.Count - 1)
                    this.btnForv6.Enabled = false;
                else
                    this.btnForv6.Enabled = true;
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Moves one record, and the change event redisplays. The buttons' enabled state keeps the
        /// index within 0 to Count-1.
        /// </summary>
        private void btnForv6_Click_1(object sender, EventArgs e)
        {
            this.comboBoxMoadonCal6.SelectedIndex = this.comboBoxMoadonCal6.SelectedIndex + 1;
        }

        private void btnPrev6_Click_1(object sender, EventArgs e)
        {
            this.comboBoxMoadonCal6.SelectedIndex = this.comboBoxMoadonCal6.SelectedIndex - 1;
        }

        /// <summary>
        /// Confirmed save for tab 6, in the same order as SaveMoadonLeumicart5: capture the
        /// selection, copy the boxes into MMC, write through Data, then reload and reselect.
        /// </summary>
        private void SaveMoadonCal6()
        {
            try 
            {
                if (System.Windows.Forms.MessageBox.Show("?האם ברצונך לשמור את השינויים", " תשומת-לב",
                                                   MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation)
                                                   == DialogResult.Yes)
                {
                    string fname = "";
                    int cb_index = this.comboBoxMoadonCal6.SelectedIndex;
                    GetChangedMoadonCal();
                    if (MMC == null)
                        MMC = Data.GetMesparMoadonCal(out fname, null);
                    if (MMC != null)
                    {
                        if (Data.WriteToMesparMoadonCal(MMC, null))
                        {
                            MMC = Data.GetMesparMoadonCal(out fname, null);

                            // SetDataMesparMoadonCal refills the combo from the reloaded data.
                            // Reselecting cb_index afterwards raises the change event, which shows
                            // the saved record.
                            SetDataMesparMoadonCal();

                            this.comboBoxMoadonCal6.SelectedIndex = cb_index;
                        }
                        else
                        {
                            // When IsPrint is below 1, SetDataMesparMoadonCal replaces MMC with a
                            // fresh read, so after a failed write the unsaved edits are dropped
                            // from memory as well as from the screen.
                            SetDataMesparMoadonCal();
                            MessageBox.Show("Error write new data to file !");
                        }
                    }
                }
                else
                {
                    // On No, the stored values of the selected record go back into the boxes.
                    SetMoadonCalData(comboBoxMoadonCal6.SelectedIndex);
                }
            } catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btnSaveMoadonCal6_Click(object sender, EventArgs e)
        {
            SaveMoadonCal6();
        }

        /// <summary>
        /// Same add flow as btnAdd5_Click, for MMC: refused past MaxOccurs; otherwise the array
        /// gains one blank record at its last index, the count is raised, and that record is
        /// selected.
        /// </summary>
        private void btnAdd6_Click(object sender, EventArgs e)
        {
            this.btnCancelAdd6.Visible = true;
            SetNewDateView6(false);
            // add new entry =======
            string fname = "";
            int predicted_index = 0;
            if (MMC == null)
                MMC = Data.GetMesparMoadonCal(out fname, null);
            if (MMC != null)
            {
                int ml_count = MMC.no_entries + 1;
                if (ml_count > MesparMoadonCalInfo_3_6_4.MaxOccurs)
                {
                    MessageBox.Show("הוספה אסורה");
                    // Refusal calls SetDataMesparMoadonCal, which reads MMC again and, when data
                    // loads, shows the navigation that was hidden above.
                    SetDataMesparMoadonCal();
                    return;
                }
                else
                {
                    int temp = MMC.ARR_M_CAL.Length + 1;
                    MMC.ARR_M_CAL = (MOADON_CAL[])PRUtility.Helper.Redim(MMC.ARR_M_CAL, temp); // data memory incresed 
                    predicted_index = MMC.ARR_M_CAL.Length - 1;
                    MMC.no_entries++;
                }
            }
            else
            {
                MMC = new MesparMoadonCalInfo_3_6_4();
                MMC.no_entries = 1;
                predicted_index = 0;
                PRUtility.Helper.Resize(ref MMC.ARR_M_CAL, 1);
            }

            MMC.ARR_M_CAL[predicted_index] = new MOADON_CAL();
            FillcomboBox(MMC.ARR_M_CAL.Length, comboBoxMoadonCal6);
            this.comboBoxMoadonCal6.SelectedIndex = MMC.ARR_M_CAL.Length - 1;
            this.lblNoEntries6.Text = MMC.no_entries.ToString().Trim();
        }

        /// <summary>
        /// SetDataMesparMoadonCal reads MMC again through Data, so the blank record appended in
        /// memory is discarded when the stored data loads.
        /// </summary>
        private void btnCancelAdd6_Click(object sender, EventArgs e)
        {
            SetNewDateView6(true);
            SetDataMesparMoadonCal();
        }
        #endregion

        #region  tabPage7

        /// <summary>
        /// Loads TCP through Data and fills tab 7's header labels, date, count and record combo. It
        /// uses the same IsPrint gate, and the same split between a missing file and an unreadable
        /// one, as tab 6. A missing file gives one blank floor definition.
        /// </summary>
        private void SetTecrotCartPL()
        {
            string fname = "";
            this.btnSave7.Visible = false;
            if (this.IsPrint < 1)
            {
                this.btnCancelAdd7.Visible = false;
                try
                {
                    TCP = Data.GetTecrotCartPL(out fname, null);
                    if (TCP != null)
                    {
                        this.btnAdd7.Visible = false;
                        SetNewDateView7(true);
                    }
                    else
                    {
                        if (!String.IsNullOrWhiteSpace(fname) && !Helper.IsFileNotExist(fname))
                        {
                            MessageBox.Show("ERROR receive data from file! " + fname);
                        }
                        else
                        {
                            SetNewDateView7(false);
                            TCP = new TecrotCartPLInfo_4_1();
                            TCP.no_entries = 1;
                            int predicted_index = 0;
                            Helper.Resize(ref TCP.floor_defs, 1);
                            TCP.floor_defs[predicted_index] = new Floor_Defs();
                        }
                        this.btnAdd7.Visible = false;
                    }
                    if (TCP != null)
                    {
                        this.lblReason7.Text = TCP.header.reason.ToString();
                        this.lblMoreData7.Text = TCP.header.MoreData.ToString();
                        this.txtFloorPlDate7.Text = TCP.floor_PL_date.ToShortDateString();

                        this.lblNoEntries7.Text = TCP.no_entries.ToString(); 
                        
                        FillcomboBox(TCP.floor_defs.Length, comboBoxTecrotCartPL7);
                    }
                }

                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// Browse/add switch for tab 7's navigation controls, as on the other tabs.
        /// </summary>
        void SetNewDateView7(bool d)
        {
            this.btnForv7.Visible = d;
            this.btnPrev7.Visible = d;
            this.comboBoxTecrotCartPL7.Visible = d;
            if (d)
            {
                this.btnCancelAdd7.Visible = false;
            }
        }

        /// <summary>
        /// Shows one floor definition: its scalar fields first, then the shekel_floor pairs in
        /// forty pairs of boxes, txtFloor7_n and txtRefundFloor7_n for entry n.
        /// </summary>
        private void SetTecrotCartPLData(int index)
        {
            string fname = "";
            try
            {
                if (TCP == null)
                    TCP = Data.GetTecrotCartPL(out fname, null);
                if (TCP != null && index < TCP.floor_defs.Length)
                {
                    Floor_Defs plfloor = TCP.floor_defs[index];
                    if (plfloor != null)
                    {
                        this.txtManpik7.Text = plfloor.manpik.ToString().Trim();
                        this.txtBrand7.Text = plfloor.brand.ToString().Trim();
                        this.txtCnpPercent7.Text = plfloor.cnp_percent.ToString().Trim();
                        this.txtUflFloor7.Text = plfloor.ufl_floor.ToString();
                        this.txtRefundUflFloor7.Text = plfloor.refund_ufl_floor.ToString();
                        this.txtClOfflineFloor7.Text = plfloor.cl_offline_floor.ToString();
                        this.txtStndOrdrFloor7.Text = plfloor.stnd_ordr_floor.ToString();
                        this.txtDebitImmOfflineFloor7.Text = plfloor.debit_imm_offline_floor.ToString();
                        // With a null or empty array the forty pairs of boxes are not cleared and
                        // keep what was shown before. Otherwise entries 0 through 39 are all read.
                        // An array with fewer than 40 entries throws IndexOutOfRangeException
                        // partway, the catch shows its message, and boxes past that point keep the
                        // previous record's values.
                        if (plfloor.shekel_floor != null && plfloor.shekel_floor.Length > 0)
                        {
                            this.txtFloor7_0.Text = plfloor.shekel_floor[0].floor.ToString();
                            this.txtRefundFloor7_0.Text = plfloor.shekel_floor[0].refund_floor.ToString();

                            this.txtFloor7_1.Text = plfloor.shekel_floor[1].floor.ToString();
                            this.txtRefundFloor7_1.Text = plfloor.shekel_floor[1].refund_floor.ToString();

                            this.txtFloor7_2.Text = plfloor.shekel_floor[2].floor.ToString();
                            this.txtRefundFloor7_2.Text = plfloor.shekel_floor[2].refund_floor.ToString();

                            this.txtFloor7_3.Text = plfloor.shekel_floor[3].floor.ToString();
                            this.txtRefundFloor7_3.Text = plfloor.shekel_floor[3].refund_floor.ToString();

                            this.txtFloor7_4.Text = plfloor.shekel_floor[4].floor.ToString();
                            this.txtRefundFloor7_4.Text = plfloor.shekel_floor[4].refund_floor.ToString();

                            this.txtFloor7_5.Text = plfloor.shekel_floor[5].floor.ToString();
                            this.txtRefundFloor7_5.Text = plfloor.shekel_floor[5].refund_floor.ToString();

                            this.txtFloor7_6.Text = plfloor.shekel_floor[6].floor.ToString();
                            this.txtRefundFloor7_6.Text = plfloor.shekel_floor[6].refund_floor.ToString();

                            this.txtFloor7_7.Text = plfloor.shekel_floor[7].floor.ToString();
                            this.txtRefundFloor7_7.Text = plfloor.shekel_floor[7].refund_floor.ToString();

                            this.txtFloor7_8.Text = plfloor.shekel_floor[8].floor.ToString();
                            this.txtRefundFloor7_8.Text = plfloor.shekel_floor[8].refund_floor.ToString();

                            this.txtFloor7_9.Text = plfloor.shekel_floor[9].floor.ToString();
                            this.txtRefundFloor7_9.Text = plfloor.shekel_floor[9].refund_floor.ToString();

                            this.txtFloor7_10.Text = plfloor.shekel_floor[10].floor.ToString();
                            this.txtRefundFloor7_10.Text = plfloor.shekel_floor[10].refund_floor.ToString();

                            this.txtFloor7_11.Text = plfloor.shekel_floor[11].floor.ToString();
                            this.txtRefundFloor7_11.Text = plfloor.shekel_floor[11].refund_floor.ToString();

                            this.txtFloor7_12.Text = plfloor.shekel_floor[12].floor.ToString();
                            this.txtRefundFloor7_12.Text = plfloor.shekel_floor[12].refund_floor.ToString();

                            this.txtFloor7_13.Text = plfloor.shekel_floor[13].floor.ToString();
                            this.txtRefundFloor7_13.Text = plfloor.shekel_floor[13].refund_floor.ToString();

                            this.txtFloor7_14.Text = plfloor.shekel_floor[14].floor.ToString();
                            this.txtRefundFloor7_14.Text = plfloor.shekel_floor[14].refund_floor.ToString();

                            this.txtFloor7_15.Text = plfloor.shekel_floor[15].floor.ToString();
                            this.txtRefundFloor7_15.Text = plfloor.shekel_floor[15].refund_floor.ToString();

                            this.txtFloor7_16.Text = plfloor.shekel_floor[16].floor.ToString();
                            this.txtRefundFloor7_16.Text = plfloor.shekel_floor[16].refund_floor.ToString();

                            this.txtFloor7_17.Text = plfloor.shekel_floor[17].floor.ToString();
                            this.txtRefundFloor7_17.Text = plfloor.shekel_floor[17].refund_floor.ToString();

                            this.txtFloor7_18.Text = plfloor.shekel_floor[18].floor.ToString();
                            this.txtRefundFloor7_18.Text = plfloor.shekel_floor[18].refund_floor.ToString();

                            this.txtFloor7_19.Text = plfloor.shekel_floor[19].floor.ToString();
                            this.txtRefundFloor7_19.Text = plfloor.shekel_floor[19].refund_floor.ToString();

                            this.txtFloor7_20.Text = plfloor.shekel_floor[20].floor.ToString();
                            this.txtRefundFloor7_20.Text = plfloor.shekel_floor[20].refund_floor.ToString();

                            this.txtFloor7_21.Text = plfloor.shekel_floor[21].floor.ToString();
                            this.txtRefundFloor7_21.Text = plfloor.shekel_floor[21].refund_floor.ToString();

                            this.txtFloor7_22.Text = plfloor.shekel_floor[22].floor.ToString();
                            this.txtRefundFloor7_22.Text = plfloor.shekel_floor[22].refund_floor.ToString();

                            this.txtFloor7_23.Text = plfloor.shekel_floor[23].floor.ToString();
                            this.txtRefundFloor7_23.Text = plfloor.shekel_floor[23].refund_floor.ToString();

                            this.txtFloor7_24.Text = plfloor.shekel_floor[24].floor.ToString();
                            this.txtRefundFloor7_24.Text = plfloor.shekel_floor[24].refund_floor.ToString();

                            this.txtFloor7_25.Text = plfloor.shekel_floor[25].floor.ToString();
                            this.txtRefundFloor7_25.Text = plfloor.shekel_floor[25].refund_floor.ToString();

                            this.txtFloor7_26.Text = plfloor.shekel_floor[26].floor.ToString();
                            this.txtRefundFloor7_26.Text = plfloor.shekel_floor[26].refund_floor.ToString();

                            this.txtFloor7_27.Text = plfloor.shekel_floor[27].floor.ToString();
                            this.txtRefundFloor7_27.Text = plfloor.shekel_floor[27].refund_floor.ToString();

                            this.txtFloor7_28.Text = plfloor.shekel_floor[28].floor.ToString();
                            this.txtRefundFloor7_28.Text = plfloor.shekel_floor[28].refund_floor.ToString();

                            this.txtFloor7_29.Text = plfloor.shekel_floor[29].floor.ToString();
                            this.txtRefundFloor7_29.Text = plfloor.shekel_floor[29].refund_floor.ToString();

                            this.txtFloor7_30.Text = plfloor.shekel_floor[30].floor.ToString();
                            this.txtRefundFloor7_30.Text = plfloor.shekel_floor[30].refund_floor.ToString();

                            this.txtFloor7_31.Text = plfloor.shekel_floor[31].floor.ToString();
                            this.txtRefundFloor7_31.Text = plfloor.shekel_floor[31].refund_floor.ToString();

                            this.txtFloor7_32.Text = plfloor.shekel_floor[32].floor.ToString();
                            this.txtRefundFloor7_32.Text = plfloor.shekel_floor[32].refund_floor.ToString();

                            this.txtFloor7_33.Text = plfloor.shekel_floor[33].floor.ToString();
                            this.txtRefundFloor7_33.Text = plfloor.shekel_floor[33].refund_floor.ToString();

                            this.txtFloor7_34.Text = plfloor.shekel_floor[34].floor.ToString();
                            this.txtRefundFloor7_34.Text = plfloor.shekel_floor[34].refund_floor.ToString();

                            this.txtFloor7_35.Text = plfloor.shekel_floor[35].floor.ToString();
                            this.txtRefundFloor7_35.Text = plfloor.shekel_floor[35].refund_floor.ToString();

                            this.txtFloor7_36.Text = plfloor.shekel_floor[36].floor.ToString();
                            this.txtRefundFloor7_36.Text = plfloor.shekel_floor[36].refund_floor.ToString();

                            this.txtFloor7_37.Text = plfloor.shekel_floor[37].floor.ToString();
                            this.txtRefundFloor7_37.Text = plfloor.shekel_floor[37].refund_floor.ToString();

                            this.txtFloor7_38.Text = plfloor.shekel_floor[38].floor.ToString();
                            this.txtRefundFloor7_38.Text = plfloor.shekel_floor[38].refund_floor.ToString();

                            this.txtFloor7_39.Text = plfloor.shekel_floor[39].floor.ToString();
                            this.txtRefundFloor7_39.Text = plfloor.shekel_floor[39].refund_floor.ToString();
                        }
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

        private void SetShekelFloorData(int fd_index, int index)
        {
        }

        /// <summary>
        /// Same display and Prev/Forward enabling as the other tabs, for the floor definition
        /// combo.
        /// </summary>
        private void comboBoxTecrotCartPL7_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                SetTecrotCartPLData(this.comboBoxTecrotCartPL7.SelectedIndex);
                if (this.comboBoxTecrotCartPL7.SelectedIndex <= 0)
                    this.btnPrev7.Enabled = false;
                else
                    this.btnPrev7.Enabled = true;

                if (this.comboBoxTecrotCartPL7.SelectedIndex == this.comboBoxTecrotCartPL7.Items.Count - 1)
                    this.btnForv7.Enabled = false;
                else
                    this.btnForv7.Enabled = true;
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Steps one floor definition forward; Prev below steps back. In both cases the change
        /// event redisplays.
        /// </summary>
        private void btnForv7_Click(object sender, EventArgs e)
        {
            this.comboBoxTecrotCartPL7.SelectedIndex = this.comboBoxTecrotCartPL7.SelectedIndex + 1;
        }

        private void btnPrev7_Click(object sender, EventArgs e)
        {
            this.comboBoxTecrotCartPL7.SelectedIndex = this.comboBoxTecrotCartPL7.SelectedIndex - 1;
        }

        private void comboBoxShekelFloor7_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void btnShekelForv7_Click(object sender, EventArgs e)
        {
        }

        private void btnShekelPrev7_Click(object sender, EventArgs e)
        {
        }

        #endregion
    }
}
