/*
 * Lets the user browse, edit, add and save the records of four data sets held in the form's TSZ,
 * TSO, TCT and TII fields, each read through Data and, for TSO, TCT and TII, written back through
 * Data. For sections 9 to 11, a Set method loads the set and fills the header labels and a page
 * combo box. It starts a one-record set when the read reports nothing or a missing file. Changing
 * the combo's selection shows that record in text boxes and enables or disables the previous and
 * next buttons. Add grows the record array by one blank record, up to the type's MaxOccurs, and
 * selects it. Save asks for confirmation, copies the boxes into the selected record (a parse
 * failure is passed back through changedDataInvalid), writes the whole set, then re-reads it and
 * restores the page.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using Model;
using BLL;
using PRUtility;

namespace TermDataView
{
    public partial class Form1 : Form
    {
                
        /// <summary>
        /// Adds a blank record to TSZ and selects it. It shows the cancel button, hides navigation,
        /// loads TSZ only if none is held, and refuses the add when the count would pass MaxOccurs.
        /// Unlike the add handlers of sections 9 to 11, it does not make a save button visible.
        /// </summary>
        private void btnAdd8_Click(object sender, EventArgs e)
        {
            btnCancelAdd8.Visible = true;
            SetNewDateView8(false);

            string errorDesc = "";
            int no_entries;
            if (TSZ == null)
            {
                // errorDesc is not checked here, so a failed read leaves TSZ null and falls to the
                // branch that builds a new one-record set.
                TSZ = Data.GetTecrotShitaZero(out errorDesc);
            }

            if (TSZ != null)
            {
                // This is the count the set would have after the add. For example, 4 entries gives
                // 5, which is refused only when MaxOccurs is below 5.
                no_entries = TSZ.no_entries + 1;
                if (no_entries > TecrotShitaZeroInfo_4_2.MaxOccurs)
                {
                    MessageBox.Show("הוספה אסורה");
                    // After refusing, control goes to SetTecrotShitaZero and the handler returns
                    // before any array or combo change.
                    SetTecrotShitaZero();
                    return;
                }
                else
                {
                    // The new slot's index comes from the array length, not from no_entries. For
                    // example, an array of 3 gives newTotal 4, and no_entries is reused to hold 3,
                    // the index of the added slot.
                    int newTotal = TSZ.local_floors.Length + 1;                   

                    TSZ.local_floors = (LocalFloors[])PRUtility.Helper.Redim(TSZ.local_floors, newTotal);

                    no_entries = TSZ.local_floors.Length - 1;
                   

                    // The counter is raised separately so that the label and the next MaxOccurs
                    // check see the added record.
                    TSZ.no_entries++;
                    
                }

            }
            else // אין ריקים
            {
                // A fresh set starts with count 1 and a one-element array, and the new record goes
                // into index 0.
                TSZ = new TecrotShitaZeroInfo_4_2();
                TSZ.no_entries = 1;
                no_entries = 0;
                
                Helper.Resize<LocalFloors>(ref TSZ.local_floors, 1);
                
            }

            // The new slot gets an empty record, because the display methods skip a null record
            // and would leave the boxes showing the previous page.
            TSZ.local_floors[no_entries] = new LocalFloors();

            // The combo is rebuilt from the array length so it has a page for the new slot.
            // Selecting the last index then raises SelectedIndexChanged, which displays the new
            // record.
            FillcomboBox(TSZ.local_floors.Length,comboBoxTecrotShitaZero8);

            comboBoxTecrotShitaZero8.SelectedIndex = TSZ.local_floors.Length - 1;
            
            lblNoEntries8.Text = TSZ.no_entries.ToString().Trim();
        }

        private void btnCancelAdd8_Click(object sender, EventArgs e)
        {
            // Navigation is restored and the cancel button hidden before SetTecrotShitaZero
            // refreshes the section.
            SetNewDateView8(true);
          
            SetTecrotShitaZero();
        }

        /// <summary>
        /// Resets section 9 from Data. It hides Save and, only when IsPrint is below 1, reads TSO
        /// fresh on every call, replacing whatever TSO held, including unsaved edits and added
        /// records. The cancel, failed-write and after-save paths rely on this.
        /// </summary>
        private void SetTecrotShitaOne()
        {
            string errorDesc;
            btnSave9.Visible = false;

            // When IsPrint is 1 or more, nothing is loaded, and only the save button is hidden.
            if (IsPrint < 1)
            {
                btnCancelAdd9.Visible = false;

                try
                {
                    TSO = Data.GetTecrotShitaOne(out errorDesc);

                    if (TSO != null)
                    {
                        btnAdd9.Visible = false;
                        SetNewDateView9(true);
                    }
                    else
                    {
                        // A non-blank errorDesc that is not a missing-file report counts as a real
                        // read error. A message is shown, TSO stays null, and the label block
                        // below is skipped.
                        if (!string.IsNullOrWhiteSpace(errorDesc) && !Helper.IsFileNotExist(errorDesc))
                        {
                            MessageBox.Show("ERROR receive data from file! " + errorDesc);
                        }
                        else
                        {
                            // An empty error or a missing file starts a one-record set with one
                            // blank record and hidden navigation, so the user can fill it in and
                            // save.
                            SetNewDateView9(false);
                            TSO = new TecrotShitaOneInfo_4_3();
                            TSO.no_entries = 1;
                            int no_entries = 0;
                            Helper.Resize<LocalFloorsTSO>(ref TSO.local_floorsTSO, 1);
                            TSO.local_floorsTSO[no_entries] = new LocalFloorsTSO();

                        }
                        // The add button ends up hidden on both branches where the read returned
                        // null.
                        btnAdd9.Visible = false;
                    }

                    

                    if (TSO != null)
                    {
                        lblReason9.Text = TSO.header.reason.ToString().Trim();
                        lblMoreData9.Text = TSO.header.MoreData.ToString().Trim();

                       
                       
                        // ToShortDateString formats with the current culture, the same culture
                        // Convert.ToDateTime uses when GetChangedTecrotShitaOneData parses this
                        // box back.
                        txtFloorNonPL1Date9.Text = TSO.floor_nonPL1_date.ToShortDateString();
                        lblNoEntries9.Text = TSO.no_entries.ToString().Trim();

                        // One combo item is made per array element, so page numbers follow array
                        // indexes rather than no_entries.
                        FillcomboBox(TSO.local_floorsTSO.Length,comboBoxTecrotShitaOne9);

                    }
                

                }catch(Exception e)
                {
                    // Any failure, including one from Data, is only reported, and the labels
                    // already set stay as they are.
                    MessageBox.Show(e.Message);
                }
            }
        }
        
        /// <summary>
        /// When d is true, this shows the navigation controls and hides cancel. When false, it
        /// hides navigation only and leaves cancel as the caller set it; btnAdd9 makes cancel
        /// visible first.
        /// </summary>
        private void SetNewDateView9(bool d)
        {
            btnForv9.Visible = d;
            btnPrev9.Visible = d;
            comboBoxTecrotShitaOne9.Visible = d;

            if (d)
            btnCancelAdd9.Visible = false;

            
        }
        
        /// <summary>
        /// Shows record index of TSO in the text boxes, loading TSO only if none is held. A null
        /// TSO or an index at or past the array end gives the generic error message, and a null
        /// record leaves the boxes unchanged. An index of -1 (no selection) passes the bound check,
        /// throws on the array access and is reported by the catch below.
        /// </summary>
        private void SetTecrotShitaOneData(int index)
        {
            string errorDesc;
            
                try
                {
                    if (TSO == null)
                    {
                        TSO = Data.GetTecrotShitaOne(out errorDesc);
                    }



                    if (TSO != null && index < TSO.local_floorsTSO.Length)
                    {
                        LocalFloorsTSO lf = TSO.local_floorsTSO[index];

                        if (lf != null)


                        {
                            txtManpik9.Text = (lf.manpik.ToString().Trim());
                            txtBrand9.Text = (lf.brand.ToString().Trim());
                            txtCnpPercent9.Text = (lf.cnp_percent.ToString().Trim());
                            txtUflFloor9.Text = (lf.ufl_floor).ToString();
                            txtRefundUflFloor9.Text = (lf.refund_ufl_floor).ToString();
                            txtClOfflineFloor9.Text = (lf.cl_offline_floor).ToString();
                            txtStndOrdrFloor9.Text = (lf.stnd_ordr_floor).ToString();
                            txtDebitImmOfflineFloor9.Text = (lf.debit_imm_offline_floor).ToString();

                            // The ten shekel_floorTSO slots 0 to 9 map to ten pairs of boxes. A
                            // shorter or null array throws partway, after the earlier boxes have
                            // already been filled, and the catch reports it.
                            txtFloor9_0.Text = lf.shekel_floorTSO[0].floor.ToString();
                            txtRefundFloor9_0.Text = lf.shekel_floorTSO[0].refund_floor.ToString();
                            txtFloor9_1.Text = lf.shekel_floorTSO[1].floor.ToString();
                            txtRefundFloor9_1.Text = lf.shekel_floorTSO[1].refund_floor.ToString();
                            txtFloor9_2.Text = lf.shekel_floorTSO[2].floor.ToString();
                            txtRefundFloor9_2.Text = lf.shekel_floorTSO[2].refund_floor.ToString();
                            txtFloor9_3.Text = lf.shekel_floorTSO[3].floor.ToString();
                            txtRefundFloor9_3.Text = lf.shekel_floorTSO[3].refund_floor.ToString();
                            txtFloor9_4.Text = lf.shekel_floorTSO[4].floor.ToString();
                            txtRefundFloor9_4.Text = lf.shekel_floorTSO[4].refund_floor.ToString();
                            txtFloor9_5.Text = lf.shekel_floorTSO[5].floor.ToString();
                            txtRefundFloor9_5.Text = lf.shekel_floorTSO[5].refund_floor.ToString();
                            txtFloor9_6.Text = lf.shekel_floorTSO[6].floor.ToString();
                            txtRefundFloor9_6.Text = lf.shekel_floorTSO[6].refund_floor.ToString();
                            txtFloor9_7.Text = lf.shekel_floorTSO[7].floor.ToString();
                            txtRefundFloor9_7.Text = lf.shekel_floorTSO[7].refund_floor.ToString();
                            txtFloor9_8.Text = lf.shekel_floorTSO[8].floor.ToString();
                            txtRefundFloor9_8.Text = lf.shekel_floorTSO[8].refund_floor.ToString();
                            txtFloor9_9.Text = lf.shekel_floorTSO[9].floor.ToString();
                            txtRefundFloor9_9.Text = lf.shekel_floorTSO[9].refund_floor.ToString();
                           
                        }
                    }
                    else
                    {
                        MessageBox.Show("ERROR receive data from file!");

                    }


                }
                catch (Exception e)
                {
                    MessageBox.Show(e.Message);
                }
        }

        private void SetShekelFloorData9(int fd_index,int index)
        {

           
        }


        /// <summary>
        /// Shows the selected record, then sets the navigation buttons. Each step has its own try,
        /// so a failure in one does not stop the other.
        /// </summary>
        private void comboBoxTecrotShitaOne9_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                SetTecrotShitaOneData(comboBoxTecrotShitaOne9.SelectedIndex);
            }
            catch
            {

            }

            try
            {
                // Prev is disabled on the first page, or when the index is -1. Forward is disabled
                // on the last page. For example, with 3 items, index 2 disables Forward and
                // enables Prev, and a single item disables both.
                if (comboBoxTecrotShitaOne9.SelectedIndex <= 0)
                {
                    btnPrev9.Enabled = false;
                }
                else
                {
                    btnPrev9.Enabled = true;
                }

                if (comboBoxTecrotShitaOne9.SelectedIndex == (comboBoxTecrotShitaOne9.Items.Count - 1))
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

        private void btnForv9_Click(object sender, EventArgs e)
        {
            // The change raises SelectedIndexChanged, which shows the record and updates the
            // buttons. Forward is disabled on the last page, so the increment stays within the
            // items.
            comboBoxTecrotShitaOne9.SelectedIndex += 1;
        }

        private void btnPrev9_Click(object sender, EventArgs e)
        {
            comboBoxTecrotShitaOne9.SelectedIndex -= 1;
        }

        private void comboBoxShekelFloor9_SelectedIndexChanged(object sender, EventArgs e)
        {
            
        }

        private void btnShekelForv9_Click(object sender, EventArgs e)
        {
            
        }

        private void btnShekelPrev9_Click(object sender, EventArgs e)
        {
           
        }

       
        /// <summary>
        /// Saves section 9 after a yes/no confirmation. It copies the boxes into TSO, writes the
        /// whole set through Data, then reloads the section and returns to the page the user was
        /// on. Answering no redisplays the selected record from memory, discarding text typed into
        /// the boxes.
        /// </summary>
        private void Save9()
        {
            try
            {
                if (MessageBox.Show("?האם ברצונך לשמור את השינויים", " תשומת-לב", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                {

                    string errorDesc;

                    // The index is kept because SetTecrotShitaOne rebuilds the combo, which can
                    // change its selection.
                    int temp = comboBoxTecrotShitaOne9.SelectedIndex;//שמירת אנדקס נוכחי

                    GetChangedTecrotShitaOneData();
                    // On a conversion failure, nothing is written. Fields converted before the
                    // failing box remain changed in TSO until the next reload.
                    if (changedDataInvalid) return;

                    if (TSO == null)
                    {
                        TSO = Data.GetTecrotShitaOne(out errorDesc);
                    }

                    if (TSO != null)
                    {
                        // A failed write reloads from Data before showing the message, so the form
                        // drops the edits that were not saved.
                        if (!Data.WriteToTecrotShitaOne(TSO))
                        {
                            SetTecrotShitaOne();
                            MessageBox.Show("Error write new data to file !");
                        }
                        else
                        {
                            // After a successful write, TSO is read back and the section
                            // refreshed, so the screen shows what Data returns rather than the
                            // in-memory copy.
                            TSO = Data.GetTecrotShitaOne(out errorDesc);
                            SetTecrotShitaOne();

                            // Restoring the saved index raises SelectedIndexChanged, which
                            // redisplays that record and resets the navigation buttons.
                            comboBoxTecrotShitaOne9.SelectedIndex = temp;//החזרת אנדקס

                        }
                    }



                }
                else
                {
                    SetTecrotShitaOneData(comboBoxTecrotShitaOne9.SelectedIndex);
                }
            }catch(Exception e)
            {
                MessageBox.Show(e.Message);
                // Any exception reports and then reloads the section, discarding in-memory edits.
                SetTecrotShitaOne();
            }
            
          
        }

        /// <summary>
        /// Writes the text boxes into the TSO record at the combo's selected index. The flag is
        /// cleared first so an earlier failure cannot block this save. Convert.ToInt32 throws
        /// FormatException on empty or non-numeric text and OverflowException outside the int
        /// range. Convert.ToDateTime parses with the current culture. Any exception sets
        /// changedDataInvalid for Save9 to check.
        /// </summary>
        private void GetChangedTecrotShitaOneData()
        {
            string errorDesc;
            changedDataInvalid = false;
            try
            {
                if (TSO == null)
                {
                    TSO = Data.GetTecrotShitaOne(out errorDesc);
                }

                if (TSO != null)
                {
                    // The date is assigned before the record fields, so it is already changed in
                    // memory even if a later box fails.
                    TSO.floor_nonPL1_date = Convert.ToDateTime(txtFloorNonPL1Date9.Text.Trim());

                    // With no selection this is -1, so the next assignment throws and the data is
                    // flagged invalid.
                    int index = comboBoxTecrotShitaOne9.SelectedIndex;

                    TSO.local_floorsTSO[index].manpik = Convert.ToInt32(txtManpik9.Text.Trim());
                    TSO.local_floorsTSO[index].brand = Convert.ToInt32(txtBrand9.Text.Trim());
                    TSO.local_floorsTSO[index].cnp_percent = Convert.ToInt32(txtCnpPercent9.Text.Trim());
                    TSO.local_floorsTSO[index].ufl_floor = Convert.ToInt32(txtUflFloor9.Text.Trim());
                    TSO.local_floorsTSO[index].refund_ufl_floor = Convert.ToInt32(txtRefundUflFloor9.Text.Trim());
                    TSO.local_floorsTSO[index].cl_offline_floor = Convert.ToInt32(txtClOfflineFloor9.Text.Trim());
                    TSO.local_floorsTSO[index].stnd_ordr_floor = Convert.ToInt32(txtStndOrdrFloor9.Text.Trim());
                    TSO.local_floorsTSO[index].debit_imm_offline_floor = Convert.ToInt32(txtDebitImmOfflineFloor9.Text.Trim());

                    // Slots 0 to 9 are written in the same order they are shown. A shorter
                    // shekel_floorTSO array throws after the earlier slots have been updated.
                    TSO.local_floorsTSO[index].shekel_floorTSO[0].floor = Convert.ToInt32(txtFloor9_0.Text.Trim());
                    TSO.local_floorsTSO[index].shekel_floorTSO[0].refund_floor = Convert.ToInt32(txtRefundFloor9_0.Text.Trim());
                    TSO.local_floorsTSO[index].shekel_floorTSO[1].floor = Convert.ToInt32(txtFloor9_1.Text.Trim());
                    TSO.local_floorsTSO[index].shekel_floorTSO[1].refund_floor = Convert.ToInt32(txtRefundFloor9_1.Text.Trim());
                    TSO.local_floorsTSO[index].shekel_floorTSO[2].floor = Convert.ToInt32(txtFloor9_2.Text.Trim());
                    TSO.local_floorsTSO[index].shekel_floorTSO[2].refund_floor = Convert.ToInt32(txtRefundFloor9_2.Text.Trim());
                    TSO.local_floorsTSO[index].shekel_floorTSO[3].floor = Convert.ToInt32(txtFloor9_3.Text.Trim());
                    TSO.local_floorsTSO[index].shekel_floorTSO[3].refund_floor = Convert.ToInt32(txtRefundFloor9_3.Text.Trim());
                    TSO.local_floorsTSO[index].shekel_floorTSO[4].floor = Convert.ToInt32(txtFloor9_4.Text.Trim());
                    TSO.local_floorsTSO[index].shekel_floorTSO[4].refund_floor = Convert.ToInt32(txtRefundFloor9_4.Text.Trim());
                    TSO.local_floorsTSO[index].shekel_floorTSO[5].floor = Convert.ToInt32(txtFloor9_5.Text.Trim());
                    TSO.local_floorsTSO[index].shekel_floorTSO[5].refund_floor = Convert.ToInt32(txtRefundFloor9_5.Text.Trim());
                    TSO.local_floorsTSO[index].shekel_floorTSO[6].floor = Convert.ToInt32(txtFloor9_6.Text.Trim());
                    TSO.local_floorsTSO[index].shekel_floorTSO[6].refund_floor = Convert.ToInt32(txtRefundFloor9_6.Text.Trim());
                    TSO.local_floorsTSO[index].shekel_floorTSO[7].floor = Convert.ToInt32(txtFloor9_7.Text.Trim());
                    TSO.local_floorsTSO[index].shekel_floorTSO[7].refund_floor = Convert.ToInt32(txtRefundFloor9_7.Text.Trim());
                    TSO.local_floorsTSO[index].shekel_floorTSO[8].floor = Convert.ToInt32(txtFloor9_8.Text.Trim());
                    TSO.local_floorsTSO[index].shekel_floorTSO[8].refund_floor = Convert.ToInt32(txtRefundFloor9_8.Text.Trim());
                    TSO.local_floorsTSO[index].shekel_floorTSO[9].floor = Convert.ToInt32(txtFloor9_9.Text.Trim());
                    TSO.local_floorsTSO[index].shekel_floorTSO[9].refund_floor = Convert.ToInt32(txtRefundFloor9_9.Text.Trim());

                }

            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                changedDataInvalid = true;
            }
        }

        private void btnSave9_Click(object sender, EventArgs e)
        {
            Save9();
        }

        /// <summary>
        /// Adds a blank record to TSO and selects it, following the same steps as btnAdd8. It also
        /// shows Save9, because cancel re-reads TSO from Data and so drops an added record that has
        /// not been saved.
        /// </summary>
        private void btnAdd9_Click(object sender, EventArgs e)
        {
            btnCancelAdd9.Visible = true;
            SetNewDateView9(false);

            btnSave9.Visible = true;

            string errorDesc;
            int no_entries;
            if (TSO == null)
            {
                TSO = Data.GetTecrotShitaOne(out errorDesc);
            }

            if (TSO != null)
            {
                // The check uses the no_entries counter. For example, if MaxOccurs is 10 and 10
                // entries exist, the result is 11 and the add is refused.
                no_entries = TSO.no_entries + 1;
                if (no_entries > TecrotShitaOneInfo_4_3.MaxOccurs)
                {
                    MessageBox.Show("הוספה אסורה");
                    // After a refused add, the section is reloaded from Data, which also drops any
                    // earlier unsaved additions.
                    SetTecrotShitaOne();
                    return;
                }
                else
                {
                    int newTotal = TSO.local_floorsTSO.Length + 1;

                    // The added slot is always the last index. For example, an array of 2 grows to
                    // 3, and the new record goes into index 2.
                    TSO.local_floorsTSO = (LocalFloorsTSO[])Helper.Redim(TSO.local_floorsTSO, newTotal);

                    no_entries = TSO.local_floorsTSO.Length - 1;

                    TSO.no_entries++;

                }

            }
            else // אין ריקים
            {
                // This branch is reached only when the read returned null. The new set holds one
                // blank record, at index 0.
                TSO = new TecrotShitaOneInfo_4_3();
                TSO.no_entries = 1;
                no_entries = 0;
                Helper.Resize<LocalFloorsTSO>(ref TSO.local_floorsTSO, 1);

            }

            // A non-null record is needed so SetTecrotShitaOneData fills the boxes when the new
            // page is selected.
            TSO.local_floorsTSO[no_entries] = new LocalFloorsTSO();
          

            FillcomboBox(TSO.local_floorsTSO.Length,comboBoxTecrotShitaOne9);

            // Selecting the last page raises SelectedIndexChanged, so the blank record is
            // displayed and Forward is disabled.
            comboBoxTecrotShitaOne9.SelectedIndex = TSO.local_floorsTSO.Length - 1;

            lblNoEntries9.Text = TSO.no_entries.ToString().Trim();

        }

        /// <summary>
        /// Cancelling relies on SetTecrotShitaOne re-reading TSO, which replaces the set holding
        /// the unsaved record.
        /// </summary>
        private void btnCancelAdd9_Click(object sender, EventArgs e)
        {
            SetNewDateView9(true);
            SetTecrotShitaOne();
        }

        /// <summary>
        /// Resets section 10 the same way SetTecrotShitaOne resets section 9. It reads TCT fresh
        /// when IsPrint is below 1, reports real read errors, and starts a one-record set when the
        /// read reports nothing or a missing file.
        /// </summary>
        private void SetTekrotCartTayar()
        {
            string errorDesc;
            btnSave10.Visible = false;

            if (IsPrint < 1)
            {
                btnCancelAdd10.Visible = false;

                try
                {
                    TCT = Data.GetTekrotCartTayar(out errorDesc);

                    if (TCT != null)
                    {
                        btnAdd10.Visible = false;
                        SetNewDateView10(true);
                    }
                    else
                    {
                        // Only a non-blank error that is not a missing-file report stops the
                        // section from loading. In that case TCT stays null and the labels are not
                        // filled.
                        if (!string.IsNullOrWhiteSpace(errorDesc) && !Helper.IsFileNotExist(errorDesc))
                        {
                            MessageBox.Show("ERROR receive data from file! " + errorDesc);
                        }
                        else
                        {
                            // Navigation is hidden because the new set has just one page to show.
                            SetNewDateView10(false);
                            TCT = new TekrotCartTayarInfo_4_4();
                            TCT.no_entries = 1;
                            int no_entries = 0;
                            Helper.Resize<TouristFloors>(ref TCT.tourist_floors, 1);
                            TCT.tourist_floors[no_entries] = new TouristFloors();

                        }
                        btnAdd10.Visible = false;
                    }

                    if (TCT != null)
                    {
                        lblReason10.Text = TCT.header.reason.ToString().Trim();
                        lblMoreData10.Text = TCT.header.MoreData.ToString().Trim();
                        txtFloorTouristDate10.Text = TCT.floor_tourist_date.ToShortDateString();
                        lblNoEntries10.Text = TCT.no_entries.ToString().Trim();
                        
                        // One page is made per tourist_floors element.
                        FillcomboBox(TCT.tourist_floors.Length,comboBoxPage10);

                    }


                }
                catch (Exception e)
                {
                    // Errors from the read or from filling the labels are shown and otherwise
                    // ignored.
                    MessageBox.Show(e.Message);
                }
            }
        }

        /// <summary>
        /// When d is true, this shows the paging controls of section 10 and hides cancel. When
        /// false, it hides the paging controls and leaves cancel alone.
        /// </summary>
        private void SetNewDateView10(bool d)
        {
            btnForv10.Visible = d;
            btnPrev10.Visible = d;
            comboBoxPage10.Visible = d;

            if (d)
                btnCancelAdd10.Visible = false;


        }

        /// <summary>
        /// Shows tourist_floors[index] of TCT, loading TCT only if none is held. Unlike section 9,
        /// the record has only scalar fields. A too-large index or a null TCT gives the generic
        /// error message, and -1 throws on the array access and is caught below.
        /// </summary>
        private void SetTekrotCartTayarData(int index)
        {
            string errorDesc;

            try
            {
                if (TCT == null)
                {
                    TCT = Data.GetTekrotCartTayar(out errorDesc);
                }



                if (TCT != null && index < TCT.tourist_floors.Length)
                {
                    TouristFloors tf = TCT.tourist_floors[index];

                    if (tf != null)


                    {
                        txtBrand10.Text = (tf.brand.ToString().Trim());
                        txtShekelFloor10.Text = (tf.shekel_floor).ToString();
                        txtCnpFloor10.Text = (tf.cnp_floor).ToString();
                        txtUflFloor10.Text = (tf.ufl_floor).ToString();
                        txtRefundFloor10.Text = (tf.refund_floor).ToString();
                        txtRefundCnpFloor10.Text = (tf.refund_cnp_floor).ToString();
                        txtRefundUflFloor10.Text = (tf.refund_ufl_floor).ToString();
                        txtStndOrdrFloor10.Text = (tf.stnd_ordr_floor).ToString();
                        txtDelekFloor10.Text = (tf.delek_floor).ToString();
                        txtDebitImmOfflineFloor10.Text = (tf.debit_imm_offline_floor).ToString();

           
                    }
                }
                else
                {
                    MessageBox.Show("ERROR receive data from file!");

                }


            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }

        private void btnPrev10_Click(object sender, EventArgs e)
        {
            // The button is disabled on the first page, so the decrement does not go below 0. The
            // combo's change event redisplays the record.
            comboBoxPage10.SelectedIndex -= 1;
        }

        private void btnForv10_Click(object sender, EventArgs e)
        {
            comboBoxPage10.SelectedIndex += 1;
        }

        /// <summary>
        /// Redisplays the chosen record, then sets the button states. The two steps are guarded
        /// separately so one failing does not skip the other.
        /// </summary>
        private void comboBoxPage10_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                SetTekrotCartTayarData(comboBoxPage10.SelectedIndex);
            }
            catch
            {

            }

            try
            {
                // For example, with 4 pages, index 0 disables Prev and index 3 disables Forward.
                if (comboBoxPage10.SelectedIndex <= 0)
                {
                    btnPrev10.Enabled = false;
                }
                else
                {
                    btnPrev10.Enabled = true;
                }

                if (comboBoxPage10.SelectedIndex == (comboBoxPage10.Items.Count - 1))
                {
                    btnForv10.Enabled = false;
                }
                else
                {
                    btnForv10.Enabled = true;
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Copies the ten boxes and the date into the selected tourist_floors record. The flag is
        /// cleared at the start and set on any conversion or index failure, and fields assigned
        /// before the failure stay changed.
        /// </summary>
        private void GetChangedTekrotCartTayarData()
        {
            string errorDesc;
            changedDataInvalid = false;
            try
            {
                if (TCT == null)
                {
                    TCT = Data.GetTekrotCartTayar(out errorDesc);
                }

                if (TCT != null)
                {
                    TCT.floor_tourist_date = Convert.ToDateTime(txtFloorTouristDate10.Text.Trim());

                    int index = comboBoxPage10.SelectedIndex;

                    TCT.tourist_floors[index].brand = Convert.ToInt32(txtBrand10.Text.Trim());
                    TCT.tourist_floors[index].shekel_floor = Convert.ToInt32(txtShekelFloor10.Text.Trim());
                    TCT.tourist_floors[index].cnp_floor = Convert.ToInt32(txtCnpFloor10.Text.Trim());
                    TCT.tourist_floors[index].ufl_floor = Convert.ToInt32(txtUflFloor10.Text.Trim());
                    TCT.tourist_floors[index].refund_floor = Convert.ToInt32(txtRefundFloor10.Text.Trim());
                    TCT.tourist_floors[index].refund_cnp_floor = Convert.ToInt32(txtRefundCnpFloor10.Text.Trim());
                    TCT.tourist_floors[index].refund_ufl_floor = Convert.ToInt32(txtRefundUflFloor10.Text.Trim());
                    TCT.tourist_floors[index].stnd_ordr_floor = Convert.ToInt32(txtStndOrdrFloor10.Text.Trim());
                    TCT.tourist_floors[index].delek_floor = Convert.ToInt32(txtDelekFloor10.Text.Trim());
                    TCT.tourist_floors[index].debit_imm_offline_floor = Convert.ToInt32(txtDebitImmOfflineFloor10.Text.Trim());
                }

            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                changedDataInvalid = true;
            }
        }

        /// <summary>
        /// Saves section 10 with the same steps as Save9. It confirms, converts, returns early on
        /// invalid data, writes TCT, then re-reads and refreshes, keeping the selected page.
        /// </summary>
        private void Save10()
        {
            try
            {
                if (MessageBox.Show("?האם ברצונך לשמור את השינויים", " תשומת-לב", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                {

                    string errorDesc = "";

                    int temp = comboBoxPage10.SelectedIndex;//שמירת אנדקס נוכחי

                    GetChangedTekrotCartTayarData();
                    // An invalid box stops the save before Data is touched.
                    if (changedDataInvalid) return;

                    if (TCT == null)
                    {
                        TCT = Data.GetTekrotCartTayar(out errorDesc);
                    }

                    if (TCT != null)
                    {
                        // When the write fails, SetTekrotCartTayar reloads from Data, so the
                        // screen drops the unsaved values.
                        if (!Data.WriteToTekrotCartTayar(TCT))
                        {
                            SetTekrotCartTayar();
                            MessageBox.Show("Error write new data to file !");
                        }
                        else
                        {
                            TCT = Data.GetTekrotCartTayar(out errorDesc);
                            SetTekrotCartTayar();

                            // Setting the index raises SelectedIndexChanged, which redisplays the
                            // record just saved.
                            comboBoxPage10.SelectedIndex = temp;//החזרת אנדקס

                        }
                    }



                }
                else
                {
                    // Answering no overwrites the boxes with the record still held in TCT.
                    SetTekrotCartTayarData(comboBoxPage10.SelectedIndex);
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                SetTekrotCartTayar();
            }


        }

        private void btnSave10_Click(object sender, EventArgs e)
        {
            Save10();
        }

        /// <summary>
        /// Adds a blank tourist_floors record within MaxOccurs and selects it. It shows Save10 so
        /// the addition can be written, since cancel re-reads TCT and drops it.
        /// </summary>
        private void btnAdd10_Click(object sender, EventArgs e)
        {
            btnCancelAdd10.Visible = true;
            SetNewDateView10(false);

            btnSave10.Visible = true;

            string errorDesc;
            int no_entries;
            if (TCT == null)
            {
                TCT = Data.GetTekrotCartTayar(out errorDesc);
            }

            if (TCT != null)
            {
                no_entries = TCT.no_entries + 1;
                // A refused add reloads the section from Data, as with the other add handlers.
                if (no_entries > TekrotCartTayarInfo_4_4.MaxOccurs)
                {
                    MessageBox.Show("הוספה אסורה");
                    SetTekrotCartTayar();
                    return;
                }
                else
                {
                    int newTotal = TCT.tourist_floors.Length + 1;

                    // The new slot index is the old array length. For example, 5 elements grow to
                    // 6, and the new record is put at index 5.
                    TCT.tourist_floors = (TouristFloors[])Helper.Redim(TCT.tourist_floors, newTotal);

                    no_entries = TCT.tourist_floors.Length - 1;

                    TCT.no_entries++;

                }

            }
            else // אין ריקים
            {
                TCT = new TekrotCartTayarInfo_4_4();
                TCT.no_entries = 1;
                no_entries = 0;
                Helper.Resize<TouristFloors>(ref TCT.tourist_floors, 1);

            }

            // The new slot gets a non-null record so SetTekrotCartTayarData fills the boxes for
            // it.
            TCT.tourist_floors[no_entries] = new TouristFloors();


            FillcomboBox(TCT.tourist_floors.Length,comboBoxPage10);

            comboBoxPage10.SelectedIndex = TCT.tourist_floors.Length - 1;

            lblNoEntries10.Text = TCT.no_entries.ToString().Trim();
        }

        /// <summary>
        /// SetTekrotCartTayar re-reads TCT, which removes an added record that was not saved.
        /// </summary>
        private void btnCancelAdd10_Click(object sender, EventArgs e)
        {
            SetNewDateView10(true);
            SetTekrotCartTayar();
        }
        /// <summary>
        /// Resets section 11 from Data with the same three outcomes as section 9: a loaded set, a
        /// reported read error with TII left null, or a new one-record set when the error is blank
        /// or reports a missing file.
        /// </summary>
        private void SetTkefimIsra()
        {
            string errorDesc;
            btnSave11.Visible = false;

            if (IsPrint < 1)
            {
                btnCancelAdd11.Visible = false;

                try
                {
                    TII = Data.GetTkefimIsra(out errorDesc);

                    if (TII != null)
                    {
                        btnAdd11.Visible = false;
                        SetNewDateView11(true);
                    }
                    else
                    {
                        // The missing-file test is left to Helper.IsFileNotExist, so only other
                        // non-blank errors are shown as read failures.
                        if (!string.IsNullOrWhiteSpace(errorDesc) && !Helper.IsFileNotExist(errorDesc))
                        {
                            MessageBox.Show("ERROR receive data from file! " + errorDesc);
                        }
                        else
                        {
                            SetNewDateView11(false);
                            TII = new TkefimIsraInfo_6_1();
                            TII.no_entries = 1;
                            int no_entries = 0;
                            Helper.Resize<RepetitionIsra>(ref TII.repetition, 1);
                            TII.repetition[no_entries] = new RepetitionIsra();

                        }
                        btnAdd11.Visible = false;
                    }

                    if (TII != null)
                    {
                        lblReason11.Text = TII.header.reason.ToString().Trim();
                        lblMoreData11.Text = TII.header.MoreData.ToString().Trim();
                        txtTkefimIsra11.Text = TII.tkefim_isra_date.ToShortDateString();
                        lblNoEntries11.Text = TII.no_entries.ToString().Trim();

                        // The combo gets one page per repetition element.
                        FillcomboBox(TII.repetition.Length,comboBoxPage11);

                    }


                }
                catch (Exception e)
                {
                    MessageBox.Show(e.Message);
                }
            }
        }
        /// <summary>
        /// Shows repetition[index] of TII in four boxes, loading TII only if none is held. A null
        /// set or an index at or past the end gives the generic message, and -1 throws on the array
        /// access and is caught below.
        /// </summary>
        private void SetTkefimIsraData(int index)
        {
            string errorDesc;

            try
            {
                if (TII == null)
                {
                    TII = Data.GetTkefimIsra(out errorDesc);
                }



                if (TII != null && index < TII.repetition.Length)
                {
                    RepetitionIsra re = TII.repetition[index];

                    if (re != null)
                    {
                        txtCardType11.Text = (re.card_type.ToString().Trim());
                        txtopenForTrans11.Text = (re.not_open_for_trans.ToString().Trim());
                        txtNumPaymentAuth11.Text = (re.m_payment_auth.ToString().Trim());
                        txtMragilAuth11.Text = (re.mragil_auth.ToString().Trim());
                    }
                }
                else
                {
                    MessageBox.Show("ERROR receive data from file!");

                }


            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }

        /// <summary>
        /// Displays the selected repetition record, then enables Prev except on the first page and
        /// Forward except on the last.
        /// </summary>
        private void comboBoxPage11_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                SetTkefimIsraData(comboBoxPage11.SelectedIndex);
            }
            catch
            {

            }

            try
            {
                if (comboBoxPage11.SelectedIndex <= 0)
                {
                    btnPrev11.Enabled = false;
                }
                else
                {
                    btnPrev11.Enabled = true;
                }

                if (comboBoxPage11.SelectedIndex == (comboBoxPage11.Items.Count - 1))
                {
                    btnForv11.Enabled = false;
                }
                else
                {
                    btnForv11.Enabled = true;
                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// When d is true, this shows the paging controls of section 11 and hides cancel. When
        /// false, it hides paging and leaves cancel as the caller set it.
        /// </summary>
        private void SetNewDateView11(bool d)
        {
            btnForv11.Visible = d;
            btnPrev11.Visible = d;
            comboBoxPage11.Visible = d;

            if (d)
                btnCancelAdd11.Visible = false;


        }

        private void btnForv11_Click(object sender, EventArgs e)
        {
            // Forward is disabled on the last page, so this stays within the items. The change
            // event shows the record.
            comboBoxPage11.SelectedIndex += 1;
        }

        private void btnPrev11_Click(object sender, EventArgs e)
        {
            comboBoxPage11.SelectedIndex -= 1;
        }

        /// <summary>
        /// Parses the date and four integer boxes into the selected repetition record. Any
        /// exception, such as empty text, a non-number, an out-of-range value or a -1 index, is
        /// shown and sets changedDataInvalid. Earlier assignments remain.
        /// </summary>
        private void GetChangedTkefimIsrarData()
        {
            string errorDesc;
            changedDataInvalid = false;
            try
            {
                if (TII == null)
                {
                    TII = Data.GetTkefimIsra(out errorDesc);
                }

                if (TII != null)
                {
                    TII.tkefim_isra_date = Convert.ToDateTime(txtTkefimIsra11.Text.Trim());

                    int index = comboBoxPage11.SelectedIndex;

                    TII.repetition[index].card_type = Convert.ToInt32(txtCardType11.Text.Trim());
                    TII.repetition[index].not_open_for_trans = Convert.ToInt32(txtopenForTrans11.Text.Trim());
                    TII.repetition[index].m_payment_auth = Convert.ToInt32(txtNumPaymentAuth11.Text.Trim());
                    TII.repetition[index].mragil_auth = Convert.ToInt32(txtMragilAuth11.Text.Trim());
                }

            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                changedDataInvalid = true;
            }
        }

        /// <summary>
        /// Saves section 11 after confirmation. It converts the boxes, stops on invalid data,
        /// writes TII through Data.WriteTkefimIsra, then re-reads, refreshes and reselects the
        /// page. On a failed write, it reloads and reports.
        /// </summary>
        private void Save11()
        {
            try
            {
                if (MessageBox.Show("?האם ברצונך לשמור את השינויים", " תשומת-לב", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                {

                    string errorDesc = "";

                    // The page is remembered because SetTkefimIsra refills the combo.
                    int temp = comboBoxPage11.SelectedIndex;//שמירת אנדקס נוכחי

                    GetChangedTkefimIsrarData();
                    if (changedDataInvalid) return;

                    if (TII == null)
                    {
                        TII = Data.GetTkefimIsra(out errorDesc);
                    }

                    if (TII != null)
                    {
                        if (!Data.WriteTkefimIsra(TII))
                        {
                            SetTkefimIsra();
                            MessageBox.Show("Error write new data to file !");
                        }
                        else
                        {
                            TII = Data.GetTkefimIsra(out errorDesc);
                            SetTkefimIsra();

                            // Reselecting raises SelectedIndexChanged, so the saved record and the
                            // button states are shown again.
                            comboBoxPage11.SelectedIndex = temp;//החזרת אנדקס

                        }
                    }



                }
                else
                {
                    // Answering no puts the in-memory record back into the boxes, discarding typed
                    // changes.
                    SetTkefimIsraData(comboBoxPage11.SelectedIndex);
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                SetTkefimIsra();
            }


        }

        private void btnSave11_Click(object sender, EventArgs e)
        {
            Save11();
        }

        /// <summary>
        /// Appends a blank repetition record when the count stays within MaxOccurs and selects it.
        /// Save11 is shown so the new record can be written, because cancel re-reads TII and drops
        /// it.
        /// </summary>
        private void btnAdd11_Click(object sender, EventArgs e)
        {
            btnCancelAdd11.Visible = true;
            SetNewDateView11(false);

            btnSave11.Visible = true;

            string errorDesc;
            int no_entries;
            if (TII == null)
            {
                TII = Data.GetTkefimIsra(out errorDesc);
            }

            if (TII != null)
            {
                no_entries = TII.no_entries + 1;
                if (no_entries > TkefimIsraInfo_6_1.MaxOccurs)
                {
                    MessageBox.Show("הוספה אסורה");
                    SetTkefimIsra();
                    return;
                }
                else
                {
                    // For example, 1 element grows to 2, and index 1 receives the new record while
                    // the counter goes up by one.
                    int newTotal = TII.repetition.Length + 1;

                    TII.repetition = (RepetitionIsra[])Helper.Redim(TII.repetition, newTotal);

                    no_entries = TII.repetition.Length - 1;

                    TII.no_entries++;

                }

            }
            else // אין ריקים
            {
                // This branch is reached only when no set could be read. It starts a set of one
                // blank record at index 0.
                TII = new TkefimIsraInfo_6_1();
                TII.no_entries = 1;
                no_entries = 0;
                Helper.Resize<RepetitionIsra>(ref TII.repetition, 1);

            }

            TII.repetition[no_entries] = new RepetitionIsra();


            FillcomboBox(TII.repetition.Length,comboBoxPage11);

            // Selecting the last page shows the blank record through the combo's change event.
            comboBoxPage11.SelectedIndex = TII.repetition.Length - 1;

            lblNoEntries11.Text = TII.no_entries.ToString().Trim();
        }

        /// <summary>
        /// Restores paging, then SetTkefimIsra reloads TII from Data, discarding an unsaved added
        /// record.
        /// </summary>
        private void btnCancelAdd11_Click(object sender, EventArgs e)
        {
            SetNewDateView11(true);
            SetTkefimIsra();
        }
    }
}
