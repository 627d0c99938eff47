/*
 * Runs a full-window Windows Forms editor for several vector records that are loaded and saved
 * through the Data layer. Each section follows the same cycle: a SetVectorN method loads the
 * record into a cached field and fills a page combo box with one entry per item. Changing the
 * combo box selection calls SetVectorDataN, which copies the chosen item into the text boxes. On
 * save, the text boxes are written back into the cached record, the whole record is written, and
 * it is read again. An IsNewDataVectorN flag, set by the Add button or by finding no data,
 * switches Save between editing the current item and appending a new one.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using Model;
using BLL;
using PRUtility;

namespace TermDataView
{
    public partial class VectorsForm : Form
    {
        /// <summary>
        /// Cached record for the card-type section (repeat array of VectDetails). It is set to null
        /// and reloaded by SetVector1; SetVectorData1, GetChangedVectorData1 and Save0 reload it
        /// themselves when they find it null.
        /// </summary>
        private VectorInfo1 V1;
        /// <summary>
        /// Cached record for the card-name section (card_name string array). SetVector4 replaces it
        /// on every reload, including with a one-blank-name placeholder when no data exists.
        /// </summary>
        private VectorInfo_5_4 V4;
        private VectorInfo_5_15 V15;
        private VectorInfo_5_18 V18;
        private VectorInfo_5_44 V44;
        private VectorInfo_5_64 V64;
        private VectorInfo_5_80 V80;
        private VectorInfo_5_81 V81;
        private VectorInfo_5_82 V82;
        private VectorInfo_5_83 V83;
        private VectorInfo_5_90 V90;
        private VectorInfo_5_91 V91;
        private VectorInfo_5_92 V92;
        private VectorInfo_5_93 V93;
        /// <summary>
        /// When true, Save0 appends a new VectDetails instead of overwriting the selected one. Set
        /// by btnAdd0_Click or when SetVector1 finds no file; cleared by SetVector1, SetVectorData1
        /// and the add branch of Save0.
        /// </summary>
        private bool IsNewDataVector1 = false;
        private bool IsNewDataVector4 = false;
        /// <summary>
        /// Same role as IsNewDataVector1, for the section handled by SetVector90.
        /// </summary>
        private bool IsNewDataVector90 = false;

        public VectorsForm()
        {
            InitializeComponent();

        }

        /// <summary>
        /// Maximizes the window, then loads every section in turn. Each SetVectorN shows its own
        /// message box on failure, so one section failing does not stop the others from loading.
        /// </summary>
        private void VectorsForm_Load(object sender, EventArgs e)
        {

            GoFullscreen(false);

            SetVector1();
            SetVector4();
            SetVector6();
            SetVector11();
            SetVector12();
            SetVector15();
            SetVector18();
            SetVector31();
            SetVector34();
            SetVector41();
            SetVector44();
            SetVector64();
            SetVector80();
            SetVector81();
            SetVector82();
            SetVector90();
            SetVector91();
            SetVector92();
            SetVector93();
            SetVector83();
        }

        /// <summary>
        /// Fills the combo box with the 1-based labels "1".."count" and selects index 0, which
        /// raises SelectedIndexChanged and so displays the first item. Example: count 3 gives items
        /// "1","2","3" with index 0 selected. With count 0 or less the box is only cleared.
        /// </summary>
        private void FillcomboBox(int count, ComboBox cb)
        {
            cb.Items.Clear();
            if (count > 0)
            {
                for (int i = 0; i < count; i++)
                {
                    cb.Items.Add((i + 1).ToString());
                }
                // After at least one Add this is always true; selecting index 0 is what triggers
                // the first record display.
                if (cb.Items.Count > 0)
                    cb.SelectedIndex = 0;
            }
        }


        /// <summary>
        /// Only GoFullscreen(false) is called here, which gives a maximized, resizable window.
        /// </summary>
        private void GoFullscreen(bool fullscreen)
        {
            if (fullscreen)
            {
                // WindowState goes back to Normal before Bounds is set, because a maximized form
                // would not take the explicit bounds.
                this.WindowState = FormWindowState.Normal;
                this.FormBorderStyle = FormBorderStyle.None;
                // Covers the whole primary screen, including the taskbar area, since the border is
                // already removed.
                this.Bounds = Screen.PrimaryScreen.Bounds;
            }
            else
            {
                this.WindowState = FormWindowState.Maximized;
                this.FormBorderStyle = FormBorderStyle.Sizable;
            }
        }

        #region DbControl tar_catalog_data1 - 1

        /// <summary>
        /// Reloads the card-type section from the data layer and resets its buttons; it is called
        /// after every save, cancel, delete and error. Only vector 1 is loaded; any other argument
        /// leaves V1 null and falls into the no-data branch.
        /// </summary>
        private void SetVector1(int vector = 1)
        {
            // Save and cancel-add are hidden on every reload.
            btnSave0.Visible = false;
            btnCancelAdd0.Visible = false;

            // Any pending add is dropped; the no-data branch may set it again.
            IsNewDataVector1 = false;
            string fileName = "";

            try
            {
                // Cleared first so a failed read cannot leave the old record on screen as if it
                // were current.
                V1 = null;
                if (vector == 1)
                {
                    V1 = Data.GetVector1(vector, out fileName);
                }
                // Record loaded: show paging, allow search only when there is more than one item
                // to search, and fill the combo box, which displays item 0 through its change
                // event.
                if (V1 != null && vector == 1)// set data 
                {
                    btnAdd0.Visible = false;
                    SetNewDateView1(true);

                    // With a single item there is nothing to search, so the search controls stay
                    // as they were.
                    if (V1.repeat.Length > 1)
                    {
                        EditeView0(true);
                    }

                    txtIsraVecGen0.Text = V1.isra_vec1_gen.ToString();
                    lblNoEntries0.Text = V1.no_entries.ToString();
                    // The page count comes from the repeat array length, not from no_entries; the
                    // two are kept in step by Save0 and btnDelete0_Click.
                    FillcomboBox(V1.repeat.Length, comboBoxPage0);
                }
                else// empty file or new file - show form to new data
                {
                    if (!string.IsNullOrWhiteSpace(fileName) && !Helper.IsFileNotExist(fileName))
                    {
                        MessageBox.Show("ERROR receive data from file! " + fileName);
                    }
                    else
                    {
                        IsNewDataVector1 = true;
                        SetNewDateView1(false);
                    }
                    btnAdd0.Visible = false;
                    EditeView0(false);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// The delete button ends up hidden for either argument. The search button and box follow
        /// v, and the search text is always cleared.
        /// </summary>
        private void EditeView0(bool v)
        {
            if (v)
            {
                btnDelete0.Visible = false;
            }
            else
            {
                btnDelete0.Visible = v;
            }
            btnSearch0.Visible = v;
            txtSearch0.Visible = v;
            txtSearch0.Text = "";
        }

        /// <summary>
        /// Shows or hides the paging controls (forward, back and page combo box) together.
        /// </summary>
        private void SetNewDateView1(bool d)
        {
            btnForv0.Visible = d;
            btnPrev0.Visible = d;
            comboBoxPage0.Visible = d;
        }

        /// <summary>
        /// Copies item index of V1.repeat into the text boxes, reloading V1 first if it is null. An
        /// index at or past the end shows an error and hides search. A null item leaves the boxes
        /// unchanged.
        /// </summary>
        private void SetVectorData1(int index)
        {
            IsNewDataVector1 = false;
            string fileName = "";
            try
            {
                // V1 is null after a failed load or after SetVector1 with another vector number,
                // so the read is retried here.
                if (V1 == null)
                {
                    V1 = Data.GetVector1(1, out fileName);
                }
                if (V1 != null && index < V1.repeat.Length)
                {
                    VectDetails v = V1.repeat[index];
                    if (v != null)
                    {
                        txtCardType0.Text = v.card_type.ToString();
                        txtFloorNo0.Text = v.floor_no.ToString();
                        txtDcode0.Text = v.dcode.ToString();
                        txtSpType0.Text = v.sp_type.ToString();
                        txtNameEntry0.Text = v.name_entry.ToString();
                        txtMspecialCurr0.Text = v.m_foreign_curr.ToString();
                        txtMNumPaymentAuth0.Text = v.m_num_payment_auth.ToString();
                        txtMphoneAuth0.Text = v.m_phone_auth.ToString();
                        txtMcreditAuth0.Text = v.m_credit_auth.ToString();
                        txtMimmAuth0.Text = v.m_imm_auth.ToString();
                        txtMsug2Auth0.Text = v.m_sug2_auth.ToString();
                        txtMdeferredAuth0.Text = v.m_deferred_auth.ToString();
                        txtMtopUpAuth0.Text = v.m_top_up_auth.ToString();
                        txtMrecurrent0.Text = v.m_stnd_ordr_auth.ToString();
                        txtNoPauseOverFloor0.Text = v.m_no_pause_over_floor.ToString();
                        txtMipayAuth0.Text = v.m_ipay_auth.ToString();
                        txtCheckScode0.Text = v.check_scode.ToString();
                        txtMTopUpUnits0.Text = v.m_top_up_units.ToString();
                    }
                    // Search is turned on again here because SetVector1 may have left it off.
                    if (V1.repeat.Length > 1)
                    {
                        EditeView0(true);
                    }

                }
                else
                {
                    EditeView0(false);
                    // fileName is only filled when the reload above ran, so the message names the
                    // file only in that case.
                    if (!string.IsNullOrWhiteSpace(fileName))
                    {
                        btnAdd0.Visible = false;
                        MessageBox.Show("ERROR receive data from file! " + fileName);
                    }
                    else
                    {
                        MessageBox.Show("ERROR receive data from file! ");
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Shows the selected item and enables back/forward by position. Example: with 3 items,
        /// index 0 disables back, index 2 disables forward, and index 1 enables both. Exceptions
        /// are swallowed so that a bad page change never surfaces from the event.
        /// </summary>
        private void comboBoxPage0_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                SetVectorData1(comboBoxPage0.SelectedIndex);

                // The <= also covers -1, when nothing is selected.
                if (comboBoxPage0.SelectedIndex <= 0)
                {
                    btnPrev0.Enabled = false;
                }
                else
                {
                    btnPrev0.Enabled = true;
                }

                if (comboBoxPage0.SelectedIndex == comboBoxPage0.Items.Count - 1)
                {
                    btnForv0.Enabled = false;
                }
                else
                {
                    btnForv0.Enabled = true;
                }
            }
            catch { }
        }

        /// <summary>
        /// Raises SelectedIndexChanged, which loads the next item. The forward button is disabled
        /// on the last item, which keeps the index in range.
        /// </summary>
        private void btnForv0_Click(object sender, EventArgs e)
        {
            comboBoxPage0.SelectedIndex++;
        }

        /// <summary>
        /// Mirror of btnForv0_Click; back is disabled at index 0.
        /// </summary>
        private void btnPrev0_Click(object sender, EventArgs e)
        {
            comboBoxPage0.SelectedIndex--;
        }

        /// <summary>
        /// Writes the text boxes into the selected item of V1, in place, before Save0 writes V1
        /// out. A blank or non-numeric box makes Convert.ToInt32 throw partway through. The
        /// exception is rethrown to Save0, whose catch calls SetVector1, and that discards the
        /// partly changed record by reloading it.
        /// </summary>
        private void GetChangedVectorData1()
        {
            string fileName = "";
            try
            {
                if (V1 == null)
                {
                    V1 = Data.GetVector1(1, out fileName);
                }
                if (V1 != null)
                {
                    // Assumes a valid selection; in edit mode the combo box always has one after
                    // SetVector1 has run.
                    int i = comboBoxPage0.SelectedIndex;
                    V1.repeat[i].card_type = Convert.ToInt32(txtCardType0.Text);
                    V1.repeat[i].floor_no = Convert.ToInt32(txtFloorNo0.Text);
                    V1.repeat[i].dcode = Convert.ToInt32(txtDcode0.Text);
                    V1.repeat[i].sp_type = Convert.ToInt32(txtSpType0.Text);
                    V1.repeat[i].name_entry = Convert.ToInt32(txtNameEntry0.Text);
                    V1.repeat[i].m_foreign_curr = Convert.ToInt32(txtMspecialCurr0.Text);
                    V1.repeat[i].m_num_payment_auth = Convert.ToInt32(txtMNumPaymentAuth0.Text);
                    V1.repeat[i].m_phone_auth = Convert.ToInt32(txtMphoneAuth0.Text);
                    V1.repeat[i].m_credit_auth = Convert.ToInt32(txtMcreditAuth0.Text);
                    V1.repeat[i].m_imm_auth = Convert.ToInt32(txtMimmAuth0.Text);
                    V1.repeat[i].m_sug2_auth = Convert.ToInt32(txtMsug2Auth0.Text);
                    V1.repeat[i].m_deferred_auth = Convert.ToInt32(txtMdeferredAuth0.Text);
                    V1.repeat[i].m_top_up_auth = Convert.ToInt32(txtMtopUpAuth0.Text);
                    V1.repeat[i].m_stnd_ordr_auth = Convert.ToInt32(txtMrecurrent0.Text);
                    V1.repeat[i].m_no_pause_over_floor = Convert.ToInt32(txtNoPauseOverFloor0.Text);
                    V1.repeat[i].m_ipay_auth = Convert.ToInt32(txtMipayAuth0.Text);
                    V1.repeat[i].check_scode = Convert.ToInt32(txtCheckScode0.Text);
                    V1.repeat[i].m_top_up_units = Convert.ToInt32(txtMTopUpUnits0.Text);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Asks for Yes/No confirmation. Yes saves by one of two paths chosen by IsNewDataVector1;
        /// No redisplays the selected item from V1, which throws away unsaved typing. Any exception
        /// shows its message and reloads the section.
        /// </summary>
        private void Save0()
        {
            string fileName = "";
            try
            {
                if (MessageBox.Show("?האם ברצונך לשמור את השינויים", " תשומת-לב", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                {
                    // Edit path: apply the boxes to the selected item, write the whole record,
                    // then re-read it and show the same index again.
                    if (!IsNewDataVector1)
                    {
                        GetChangedVectorData1();
                        if (V1 == null)
                        {
                            V1 = Data.GetVector1(1, out fileName);
                        }
                        if (V1 != null)
                        {
                            bool isWrite = Data.WriteToVector1(V1);
                            // A failed write reloads from storage, so the screen shows what is
                            // actually saved rather than the unsaved edit.
                            if (!isWrite)
                            {
                                SetVector1();
                                MessageBox.Show("Error write new data to file !");
                            }
                            else
                            {
                                V1 = Data.GetVector1(1, out fileName);
                                SetVectorData1(comboBoxPage0.SelectedIndex);
                            }
                        }
                    }
                    else
                    {
                        IsNewDataVector1 = false;

                        comboBoxPage0.Visible = true;
                        btnForv0.Visible = true;
                        btnPrev0.Visible = true;
                        // Remembered so the new item can be found again after sorting and
                        // reloading.
                        int CartType = 0;
                        if (V1 != null)
                        {

                            // Adding is refused once the count would pass VectorInfo1.MaxOccurs.
                            // Example: if no_entries already equals MaxOccurs, no is one more and
                            // the add is rejected with a message and a reload.
                            int no = (V1.no_entries + 1);

                            if (no > VectorInfo1.MaxOccurs)
                            {
                                MessageBox.Show("הוספה אסורה");
                                SetVector1();
                                return;
                            }

                            // Grows the array by one and fills only its last slot; the code relies
                            // on Redim returning an array of length size.
                            int size = V1.repeat.Length + 1;
                            V1.repeat = (VectDetails[])PRUtility.Helper.Redim(V1.repeat, size);
                            int newEmp = V1.repeat.Length - 1;

                            V1.no_entries += 1;
                            V1.repeat[newEmp] = new VectDetails();
                            // Unlike the edit path, a blank box is stored as 0 here. Non-numeric
                            // text still throws and goes to the outer catch.
                            CartType = !string.IsNullOrWhiteSpace(txtCardType0.Text) ? Convert.ToInt32(txtCardType0.Text): 0;
                            V1.repeat[newEmp].card_type = CartType;
                            V1.repeat[newEmp].floor_no = !string.IsNullOrWhiteSpace(txtFloorNo0.Text) ? Convert.ToInt32(txtFloorNo0.Text): 0;
                            V1.repeat[newEmp].dcode = !string.IsNullOrWhiteSpace(txtDcode0.Text) ? Convert.ToInt32(txtDcode0.Text): 0;
                            V1.repeat[newEmp].sp_type = !string.IsNullOrWhiteSpace(txtSpType0.Text) ? Convert.ToInt32(txtSpType0.Text): 0;
                            V1.repeat[newEmp].name_entry = !string.IsNullOrWhiteSpace(txtNameEntry0.Text) ? Convert.ToInt32(txtNameEntry0.Text): 0;
                            V1.repeat[newEmp].m_foreign_curr = !string.IsNullOrWhiteSpace(txtMspecialCurr0.Text) ? Convert.ToInt32(txtMspecialCurr0.Text): 0;
                            V1.repeat[newEmp].m_num_payment_auth = !string.IsNullOrWhiteSpace(txtMNumPaymentAuth0.Text) ? Convert.ToInt32(txtMNumPaymentAuth0.Text): 0;
                            V1.repeat[newEmp].m_phone_auth = !string.IsNullOrWhiteSpace(txtMphoneAuth0.Text) ? Convert.ToInt32(txtMphoneAuth0.Text): 0;
                            V1.repeat[newEmp].m_credit_auth = !string.IsNullOrWhiteSpace(txtMcreditAuth0.Text) ? Convert.ToInt32(txtMcreditAuth0.Text): 0;
                            V1.repeat[newEmp].m_imm_auth = !string.IsNullOrWhiteSpace(txtMimmAuth0.Text) ? Convert.ToInt32(txtMimmAuth0.Text): 0;
                            V1.repeat[newEmp].m_sug2_auth = !string.IsNullOrWhiteSpace(txtMsug2Auth0.Text) ? Convert.ToInt32(txtMsug2Auth0.Text): 0;
                            V1.repeat[newEmp].m_deferred_auth = !string.IsNullOrWhiteSpace(txtMdeferredAuth0.Text) ? Convert.ToInt32(txtMdeferredAuth0.Text): 0;
                            V1.repeat[newEmp].m_top_up_auth = !string.IsNullOrWhiteSpace(txtMtopUpAuth0.Text) ? Convert.ToInt32(txtMtopUpAuth0.Text): 0;
                            V1.repeat[newEmp].m_stnd_ordr_auth = !string.IsNullOrWhiteSpace(txtMrecurrent0.Text) ? Convert.ToInt32(txtMrecurrent0.Text): 0;
                            V1.repeat[newEmp].m_no_pause_over_floor = !string.IsNullOrWhiteSpace(txtNoPauseOverFloor0.Text) ? Convert.ToInt32(txtNoPauseOverFloor0.Text): 0;
                            V1.repeat[newEmp].m_ipay_auth = !string.IsNullOrWhiteSpace(txtMipayAuth0.Text) ? Convert.ToInt32(txtMipayAuth0.Text): 0;
                            V1.repeat[newEmp].check_scode = !string.IsNullOrWhiteSpace(txtCheckScode0.Text) ? Convert.ToInt32(txtCheckScode0.Text): 0;
                            V1.repeat[newEmp].m_top_up_units = !string.IsNullOrWhiteSpace(txtMTopUpUnits0.Text) ? Convert.ToInt32(txtMTopUpUnits0.Text): 0;
                        }
                        else
                        {
                            V1 = new VectorInfo1();
                            V1.isra_vec1_gen = !string.IsNullOrWhiteSpace(txtIsraVecGen0.Text) ? Convert.ToInt32(txtIsraVecGen0.Text): 0;
                            V1.no_entries = 1; // pesudo new data

                            int newEmp = 0;
                            Helper.Resize( ref V1.repeat,1);
                            V1.repeat[newEmp] = new VectDetails();
                            CartType = !string.IsNullOrWhiteSpace(txtCardType0.Text) ? Convert.ToInt32(txtCardType0.Text) : 0;
                            V1.repeat[newEmp].card_type = CartType;
                            V1.repeat[newEmp].floor_no = !string.IsNullOrWhiteSpace(txtFloorNo0.Text) ? Convert.ToInt32(txtFloorNo0.Text): 0;
                            V1.repeat[newEmp].dcode = !string.IsNullOrWhiteSpace(txtDcode0.Text) ? Convert.ToInt32(txtDcode0.Text): 0;
                            V1.repeat[newEmp].sp_type = !string.IsNullOrWhiteSpace(txtSpType0.Text) ? Convert.ToInt32(txtSpType0.Text): 0;
                            V1.repeat[newEmp].name_entry = !string.IsNullOrWhiteSpace(txtNameEntry0.Text) ? Convert.ToInt32(txtNameEntry0.Text): 0;
                            V1.repeat[newEmp].m_foreign_curr = !string.IsNullOrWhiteSpace(txtMspecialCurr0.Text) ? Convert.ToInt32(txtMspecialCurr0.Text): 0;
                            V1.repeat[newEmp].m_num_payment_auth = !string.IsNullOrWhiteSpace(txtMNumPaymentAuth0.Text) ? Convert.ToInt32(txtMNumPaymentAuth0.Text): 0;
                            V1.repeat[newEmp].m_phone_auth = !string.IsNullOrWhiteSpace(txtMphoneAuth0.Text) ? Convert.ToInt32(txtMphoneAuth0.Text): 0;
                            V1.repeat[newEmp].m_credit_auth = !string.IsNullOrWhiteSpace(txtMcreditAuth0.Text) ? Convert.ToInt32(txtMcreditAuth0.Text): 0;
                            V1.repeat[newEmp].m_imm_auth = !string.IsNullOrWhiteSpace(txtMimmAuth0.Text) ? Convert.ToInt32(txtMimmAuth0.Text): 0;
                            V1.repeat[newEmp].m_sug2_auth = !string.IsNullOrWhiteSpace(txtMsug2Auth0.Text) ? Convert.ToInt32(txtMsug2Auth0.Text): 0;
                            V1.repeat[newEmp].m_deferred_auth = !string.IsNullOrWhiteSpace(txtMdeferredAuth0.Text) ? Convert.ToInt32(txtMdeferredAuth0.Text): 0;
                            V1.repeat[newEmp].m_top_up_auth = !string.IsNullOrWhiteSpace(txtMtopUpAuth0.Text) ? Convert.ToInt32(txtMtopUpAuth0.Text): 0;
                            V1.repeat[newEmp].m_stnd_ordr_auth = !string.IsNullOrWhiteSpace(txtMrecurrent0.Text) ? Convert.ToInt32(txtMrecurrent0.Text): 0;
                            V1.repeat[newEmp].m_no_pause_over_floor = !string.IsNullOrWhiteSpace(txtNoPauseOverFloor0.Text) ? Convert.ToInt32(txtNoPauseOverFloor0.Text): 0;
                            V1.repeat[newEmp].m_ipay_auth = !string.IsNullOrWhiteSpace(txtMipayAuth0.Text) ? Convert.ToInt32(txtMipayAuth0.Text): 0;
                            V1.repeat[newEmp].check_scode = !string.IsNullOrWhiteSpace(txtCheckScode0.Text) ? Convert.ToInt32(txtCheckScode0.Text): 0;
                            V1.repeat[newEmp].m_top_up_units = !string.IsNullOrWhiteSpace(txtMTopUpUnits0.Text) ? Convert.ToInt32(txtMTopUpUnits0.Text): 0;                        }
                        // Keeps items ordered by card_type before writing, so an appended item
                        // moves to its sorted place. Example: card types 3, 7 plus a new 5 become
                        // 3, 5, 7.
                        if (V1.repeat != null && V1.repeat.Length > 1)
                        {
                            V1.repeat = V1.repeat.OrderBy(c => c.card_type).ToArray();
                        }

                        bool isWrite = Data.WriteToVector1(V1);
                        if (!isWrite)
                        {
                            SetVector1();
                            MessageBox.Show("Error write new data to file !");
                        }
                        else
                        {
                            V1 = Data.GetVector1(1, out fileName);
                        }
                        // Rebuilds the section from the saved data, which resets the combo box to
                        // item 0 and clears add mode.
                        SetVector1();

                        // Finds the position of every item whose card_type equals the one just
                        // entered. In the 3, 5, 7 example it yields 1, which is then selected.
                        // With duplicate card types the first match wins.
                        var indexs = (from s in V1.repeat
                                      select new { s, index = V1.repeat.ToList().IndexOf(s) }
                                                 into x
                                                 where x.s.card_type == CartType
                                                 select x.index).ToList();
                        if (indexs.Count > 0)
                        {
                            comboBoxPage0.SelectedIndex = indexs[0];
                        }

                    }
                }
                else
                {
                    // Refills the boxes from the cached item so the unsaved text is dropped.
                    SetVectorData1(comboBoxPage0.SelectedIndex);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                SetVector1();
            }
        }

        private void btnSave0_Click(object sender, EventArgs e)
        {
            Save0();
        }

        /// <summary>
        /// Empties the item text boxes, the entry-count label and the search box so an add starts
        /// from blank inputs.
        /// </summary>
        private void reset0()
        {
            txtCardType0.Text = "";
            txtDcode0.Text = "";
            txtFloorNo0.Text = "";
            txtSpType0.Text = "";
            txtNameEntry0.Text = "";
            txtMspecialCurr0.Text = "";
            txtMphoneAuth0.Text = "";
            txtMcreditAuth0.Text = "";
            txtMimmAuth0.Text = "";
            txtMsug2Auth0.Text = "";
            txtMdeferredAuth0.Text = "";
            txtMtopUpAuth0.Text = "";
            txtMrecurrent0.Text = "";
            txtNoPauseOverFloor0.Text = "";
            txtMipayAuth0.Text = "";
            txtCheckScode0.Text = "";
            txtMTopUpUnits0.Text = "";
            lblNoEntries0.Text = "";
            txtSearch0.Text = "";
        }

        /// <summary>
        /// Enters add mode: clears the inputs and hides paging, add and search. This keeps a page
        /// change from loading an item over the new data; Save0 then takes its add branch.
        /// </summary>
        private void btnAdd0_Click(object sender, EventArgs e)
        {
            reset0();
            btnCancelAdd0.Visible = true;
            IsNewDataVector1 = true;
            btnAdd0.Visible = false;
            comboBoxPage0.Visible = false;
            btnForv0.Visible = false;
            btnPrev0.Visible = false;
            EditeView0(false);
        }

        /// <summary>
        /// Leaves add mode. SetVector1 clears IsNewDataVector1 and redisplays item 0; the add
        /// button and search are then shown.
        /// </summary>
        private void btnCancelAdd0_Click(object sender, EventArgs e)
        {
            comboBoxPage0.Visible = true;
            btnForv0.Visible = true;
            btnPrev0.Visible = true;
            SetVector1();
            btnCancelAdd0.Visible = false;
            btnAdd0.Visible = true;
            EditeView0(true);
        }

        /// <summary>
        /// Deletes only after confirmation, with a loaded record that has more than one item, so
        /// the last item can never be removed here. The selected item is removed, the rest are
        /// re-sorted by card_type, the count is lowered by one, and the record is written.
        /// </summary>
        private void btnDelete0_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("?האם ברצונך למחוק את הרשומה", " תשומת-לב", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes && V1 != null && V1.repeat.Length > 1)
            {
                try
                {
                    V1.repeat = Util.RemoveAt(V1.repeat, comboBoxPage0.SelectedIndex);
                    if (V1.repeat != null && V1.repeat.Length > 1)
                    {
                        V1.repeat = V1.repeat.OrderBy(c => c.card_type).ToArray();
                    }
                    V1.no_entries -= 1;
                    bool isWrite = Data.WriteToVector1(V1);
                    if (!isWrite)
                    {
                        MessageBox.Show("Error write new data to file !");
                    }
                    // Reloads whether or not the write succeeded, so the view matches storage.
                    SetVector1();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                    SetVector1();
                }
            }
        }

        /// <summary>
        /// Jumps to the first item whose card_type equals the typed number. Blank or non-digit
        /// input is rejected before any conversion.
        /// </summary>
        private void btnSearch0_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(txtSearch0.Text))
            {
                MessageBox.Show("Card type is empty!!! Enter number and try again...");
                return;
            }
            if (!Helper.IsNumericType(txtSearch0.Text))
            {
                MessageBox.Show("Card type is not correct format!!! Enter only digits number and try again...");
                return;
            }
            try
            {

                // A digit string too large for an int makes Convert.ToInt32 throw; the catch shows
                // the message.
                var C_T = Convert.ToInt32(txtSearch0.Text);
                var indexs = V1.repeat
                    .Select((s, index) => new { s, index })
                    .Where(x => x.s.card_type == C_T)
                    .Select(x => x.index).ToList();

                if (indexs.Count > 0)
                {
                    // Setting the index raises SelectedIndexChanged, which displays the found item
                    // and updates back/forward.
                    comboBoxPage0.SelectedIndex = indexs[0];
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

        #endregion DbControl tar_catalog_data1

        #region DbControl tar_cat5_4 - 4

        /// <summary>
        /// Reloads the card-name section and resets its buttons. Unlike SetVector1, the no-data
        /// case builds a placeholder record with one blank name, so the combo box still gets one
        /// item and shows an empty name.
        /// </summary>
        private void SetVector4()
        {
            btnSave2.Visible = false;
            IsNewDataVector4 = false;
            btnCancelAddVec2.Visible = false;
            try
            {
                string fileName = "";
                V4 = Data.GetVector_5_4(out fileName);

                // Record loaded: show paging, and allow search only with more than one name.
                if (V4 != null)// set data 
                {
                    btnAddVec2.Visible = false;
                    SetNewDateView4(true);
                    if (V4.card_name.Length > 1)
                    {
                        EditeView2(true);
                    }
                }
                else// empty file or new file - show form to new data
                {
                    // A null record with the name of an existing file is a read error and leaves
                    // V4 null. Otherwise add mode starts with the placeholder.
                    if (!string.IsNullOrWhiteSpace(fileName) && !Helper.IsFileNotExist(fileName))
                    {
                        MessageBox.Show("ERROR receive data from file! " + fileName);
                    }
                    else
                    {
                        IsNewDataVector4 = true;
                        SetNewDateView4(false);
                        V4 = new VectorInfo_5_4();
                        V4.no_entries = 1; // pesudo new data
                        V4.card_name = new string[1];
                        for (int i = 0; i < V4.card_name.Length; i++)
                        {
                            V4.card_name[i] = "";
                        }
                    }
                    btnAddVec2.Visible = false;
                    EditeView2(false);
                }

                // Reached for a loaded record and for the placeholder; after a read error V4 is
                // null and the combo box is left untouched.
                if (V4 != null)
                {
                    txtNoEntries2.Text = V4.no_entries.ToString();
                    FillcomboBox(V4.card_name.Length, comboBoxPage2);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Same pattern as EditeView0: delete stays hidden for either argument, search follows v,
        /// and the search text is cleared.
        /// </summary>
        private void EditeView2(bool v)
        {
            if (v)
            {
                btnDelete2.Visible = false;
            }
            else
            {
                btnDelete2.Visible = v;
            }
            btnSearch2.Visible = v;
            txtSearch2.Visible = v;
            txtSearch2.Text = "";
        }

        /// <summary>
        /// Shows or hides this section's paging controls together.
        /// </summary>
        private void SetNewDateView4(bool d)
        {
            btnForv2.Visible = d;
            btnPrev2.Visible = d;
            comboBoxPage2.Visible = d;
        }

        /// <summary>
        /// Shows the trimmed name at index, reloading V4 first if it is null. An index past the end
        /// shows an error; a null name throws on Trim and goes to the catch.
        /// </summary>
        private void SetVectorData4(int index)
        {
            IsNewDataVector4 = false;
            try
            {
                string fileName = "";
                if (V4 == null)
                {
                    V4 = Data.GetVector_5_4(out fileName);
                }
                if (V4 != null && index < V4.card_name.Length)
                {
                    txtCardName2.Text = V4.card_name[index].Trim();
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
        /// Same paging logic as comboBoxPage0_SelectedIndexChanged, for the card-name list.
        /// </summary>
        private void comboBoxPage2_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                SetVectorData4(comboBoxPage2.SelectedIndex);
                if (comboBoxPage2.SelectedIndex <= 0)
                {
                    btnPrev2.Enabled = false;
                }
                else
                {
                    btnPrev2.Enabled = true;
                }

                if (comboBoxPage2.SelectedIndex == comboBoxPage2.Items.Count - 1)
                {
                    btnForv2.Enabled = false;
                }
                else
                {
                    btnForv2.Enabled = true;
                }
            }
            catch { }
        }

        /// <summary>
        /// Raises SelectedIndexChanged for the next name; forward is disabled on the last one.
        /// </summary>
        private void btnForv2_Click(object sender, EventArgs e)
        {
            comboBoxPage2.SelectedIndex++;
        }
        /// <summary>
        /// Raises SelectedIndexChanged for the previous name; back is disabled at index 0.
        /// </summary>
        private void btnPrev2_Click(object sender, EventArgs e)
        {
            comboBoxPage2.SelectedIndex--;
        }

        /// <summary>
        /// Stores the trimmed text box value into the selected name. Errors are shown here and not
        /// rethrown, so Save2 goes on to write whatever V4 then holds.
        /// </summary>
        private void GetChangedVectorData4()
        {
            string fileName = "";
            try
            {
                if (V4 == null)
                {
                    V4 = Data.GetVector_5_4(out fileName);
                }
                if (V4 != null)
                {
                    int i = comboBoxPage2.SelectedIndex;
                    V4.card_name[i] = txtCardName2.Text.Trim();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Confirmed saves either overwrite the selected name or append a new one, depending on
        /// IsNewDataVector4. Declining redisplays the selected name from V4. Exceptions show their
        /// message and reload the section.
        /// </summary>
        private void Save2()
        {
            string fileName = "";
            try
            {
                if (MessageBox.Show("?האם ברצונך לשמור את השינויים", " תשומת-לב", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                {
                    if (!IsNewDataVector4)
                    {
                        GetChangedVectorData4();
                        // Saved before SetVector4 resets the combo box to item 0, so the same name
                        // can be reselected after the reload.
                        int indexSelectedIndex = comboBoxPage2.SelectedIndex;
                        if (V4 == null)
                        {
                            V4 = Data.GetVector_5_4(out fileName);
                        }
                        if (V4 != null)
                        {
                            bool isWrite = Data.WriteToVector_5_4(V4);
                            if (!isWrite)
                            {
                                SetVector4();
                                MessageBox.Show("Error write new data to file !");
                            }
                            else
                            {
                                V4 = Data.GetVector_5_4(out fileName);
                                SetVector4();
                                // Reselecting raises SelectedIndexChanged, which displays the
                                // saved name.
                                comboBoxPage2.SelectedIndex = indexSelectedIndex;
                            }
                        }
                    }
                    else
                    {
                        IsNewDataVector4 = false;
                        comboBoxPage2.Visible = true;
                        btnForv2.Visible = true;
                        btnPrev2.Visible = true;
                        if (V4 != null)
                        {

                            // Same MaxOccurs limit as the card-type add, checked against
                            // VectorInfo_5_4.MaxOccurs.
                            int no = (V4.no_entries + 1);

                            if (no > VectorInfo_5_4.MaxOccurs)
                            {
                                MessageBox.Show("הוספה אסורה");
                                SetVector4();
                                return;
                            }

                            // Appends at the end and does not sort, so the new name becomes the
                            // last item.
                            int size = V4.card_name.Length + 1;
                            V4.card_name = (string[])Helper.Redim(V4.card_name, size);
                            int newEmp = V4.card_name.Length - 1;

                            V4.no_entries += 1;
                            V4.card_name[newEmp] = txtCardName2.Text.Trim();
                        }
                        else
                        {
                            V4 = new VectorInfo_5_4();
                            V4.no_entries = 1; // pesudo new data

                            int newEmp = 0;
                            Helper.Resize(ref V4.card_name, 1);
                            V4.card_name[newEmp] = txtCardName2.Text.Trim();
                        }

                        bool isWrite = Data.WriteToVector_5_4(V4);
                        if (!isWrite)
                        {
                            SetVector4();
                            MessageBox.Show("Error write new data to file !");
                        }
                        else
                        {
                            V4 = Data.GetVector_5_4(out fileName);
                        }
                        SetVector4();

                        // Selects the last name, which is the one just appended. Example: four
                        // names plus one give five, and index 4 is selected.
                        if (V4.card_name != null && V4.card_name.Length > 0)
                        {
                            comboBoxPage2.SelectedIndex = V4.card_name.Length - 1;
                        }
                    }
                }
                else
                {
                    SetVectorData4(comboBoxPage2.SelectedIndex);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                SetVector4();
            }

        }

        private void btnSave2_Click(object sender, EventArgs e)
        {
            Save2();
        }

        /// <summary>
        /// Enters add mode: clears the inputs and hides paging and search so Save2 appends instead
        /// of overwriting.
        /// </summary>
        private void btnAddVec2_Click(object sender, EventArgs e)
        {
            reset2();
            IsNewDataVector4 = true;
            btnCancelAddVec2.Visible = true;
            comboBoxPage2.Visible = false;
            btnForv2.Visible = false;
            btnPrev2.Visible = false;
            EditeView2(false);
        }

        /// <summary>
        /// Leaves add mode by showing paging and search, then reloading. SetVector4 clears the flag
        /// and redisplays the first name.
        /// </summary>
        private void btnCancelAddVec2_Click(object sender, EventArgs e)
        {
            comboBoxPage2.Visible = true;
            btnForv2.Visible = true;
            btnPrev2.Visible = true;
            btnCancelAddVec2.Visible = false;

            EditeView2(true);
            SetVector4();
        }

        /// <summary>
        /// Clears the name, the entry count and the search box before an add.
        /// </summary>
        private void reset2()
        {
            txtCardName2.Text = ""; ;
            txtNoEntries2.Text = "";
            txtSearch2.Text = "";
        }

        /// <summary>
        /// Deletes the selected name after confirmation, and only when more than one name exists.
        /// The count is lowered by one and the record written; no sorting is done. On a successful
        /// write the record is re-read, and in every case the section is reloaded.
        /// </summary>
        private void btnDelete2_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("?האם ברצונך למחוק את הרשומה", " תשומת-לב", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes && V4 != null && V4.card_name.Length > 1)
            {

                try
                {
                    V4.card_name = Util.RemoveAt(V4.card_name, comboBoxPage2.SelectedIndex);
                    V4.no_entries -= 1;
                    bool isWrite = Data.WriteToVector_5_4(V4);
                    if (!isWrite)
                    {
                        MessageBox.Show("Error write new data to file !");
                    }
                    else
                    {
                        string fileName = "";
                        V4 = Data.GetVector_5_4(out fileName);
                    }
                    SetVector4();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                    SetVector4();
                }
            }
        }

        #endregion DbControl tar_cat5_4

    }
}
