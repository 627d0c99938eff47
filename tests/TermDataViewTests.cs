/*
 * Drives the two WinForms editors of terminal tables, Form1 and VectorsForm, without a user.
 * RunForm creates each form on its own STA thread inside a scratch folder, answers every message
 * box from a timer and collects the box texts. Small reflection helpers set control text and call
 * private click handlers. Each test saves, adds, pages, cancels, deletes or searches entries, then
 * opens a new form on the same folder to check what reached the table files. The forms use the
 * process-wide current directory, so the collection runs without parallelism.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using TermDataView;
using Xunit;

namespace Tests
{
    // The forms read their tables from the current folder, so these tests run alone.
    [CollectionDefinition("TermDataView", DisableParallelization = true)]
    public class TermDataViewCollection { }

    /// <summary>
    /// Joining the non-parallel collection keeps two tests from changing
    /// Environment.CurrentDirectory at the same time.
    /// </summary>
    [Collection("TermDataView")]
    public class TermDataViewTests
    {
        /// <summary>
        /// Opens the form in folder dir on an STA thread, runs the job on it, and answers every
        /// message box with the given answer; returns the texts of the message boxes shown.
        /// </summary>
        static List<string> RunForm(string dir, Func<Form> create, Action<Form> job, DialogResult answer = DialogResult.Yes)
        {
            // The list is filled by the timer on the form thread and read only after Join, which
            // orders those writes before the read.
            var shown = new List<string>();
            // An exception on the worker thread would not fail the test by itself, so it is kept
            // here and rethrown on the caller after Join.
            Exception error = null;
            var t = new Thread(() =>
            {
                string old = Environment.CurrentDirectory;
                // The forms find their table files through the current directory; finally restores
                // the old value even when the job fails.
                Environment.CurrentDirectory = dir;
                // A WinForms timer ticks on this thread's message loop, so it also fires every 20
                // ms while a modal message box is pumping messages.
                var timer = new System.Windows.Forms.Timer { Interval = 20 };
                timer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms)
                        if (f.GetType().Name == "MessageBoxForm")
                        {
                            // Only one box is handled per tick. Its private msgbox_text is
                            // recorded, and setting DialogResult closes the modal box with the
                            // given answer, which hands control back to the form code that showed
                            // it.
                            shown.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f));
                            f.DialogResult = answer;
                            break;
                        }
                };
                timer.Start();
                try
                {
                    // As at a program start: BLL's shared data-access objects keep the paths other
                    // tests passed them, so each gets a fresh one.
                    foreach (var bll in typeof(BLL.DynamicMishudarMasof).Assembly.GetTypes())
                        foreach (var dal in bll.GetFields(BindingFlags.Static | BindingFlags.NonPublic))
                            if (!bll.ContainsGenericParameters && dal.IsInitOnly && dal.FieldType.IsInterface && dal.GetValue(null) != null)
                                dal.SetValue(null, Activator.CreateInstance(dal.GetValue(null).GetType()));
                    // Show raises Load, which reads the tables, and DoEvents handles pending
                    // messages before the job touches any control; the form is disposed after the
                    // job.
                    using (var form = create())
                    {
                        form.Show();
                        Application.DoEvents();
                        job(form);
                    }
                }
                catch (Exception ex) { error = ex; }
                finally { timer.Stop(); Environment.CurrentDirectory = old; }
            });
            // Forms and modal dialogs need a single-threaded apartment, which the test runner's
            // thread does not provide for certain.
            t.SetApartmentState(ApartmentState.STA);
            t.Start();
            t.Join();
            // The first exception becomes InnerException, so its assertion message stays visible.
            if (error != null) throw new Exception("form job failed", error);
            return shown;
        }

        /// <summary>
        /// Find also searches nested controls; [0] throws IndexOutOfRangeException when no control
        /// has the name, so the test fails at the wrong name.
        /// </summary>
        static Control C(Form f, string name) => f.Controls.Find(name, true)[0];
        static void Set(Form f, string name, string text) => C(f, name).Text = text;
        static string Get(Form f, string name) => C(f, name).Text;
        /// <summary>
        /// Calls the private handler directly, with a null sender and EventArgs.Empty, as a button
        /// click would.
        /// </summary>
        static void Click(Form f, string handler) =>
            f.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { null, EventArgs.Empty });

        static string NewDir()
        {
            // A unique empty folder, so every form starts on missing tables.
            var dir = Path.Combine(Path.GetTempPath(), "termdata" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        [Fact]
        public void Form1SavesPagesAddsAndRefusesNonNumbers()
        {
            string dir = NewDir(), date = new DateTime(2026, 2, 1).ToShortDateString();
            var shown = RunForm(dir, () => new Form1(), f =>
            {
                // the club tab starts with one blank range on a missing table
                Assert.Equal("1", Get(f, "lblNoEntries4"));
                Set(f, "txtMoadonIsraDate4", date);
                Set(f, "txtClubGroupStart4", "100");
                Set(f, "txtClubGroupEnd4", "199");
                // Save fills the first entry, then Add opens a second blank entry that the next
                // Save fills, which gives the count of 2 checked below.
                Click(f, "btnSaveMuadonIsracart4_Click");
                Click(f, "btnAdd4_Click");
                Set(f, "txtClubGroupStart4", "200");
                Set(f, "txtClubGroupEnd4", "299");
                Click(f, "btnSaveMuadonIsracart4_Click");
                Assert.Equal("2", Get(f, "lblNoEntries4"));
                // Prev and Forv move between the saved entries, and the start box shows which
                // entry is current.
                Click(f, "btnPrev4_Click");
                Assert.Equal("100", Get(f, "txtClubGroupStart4"));
                Click(f, "btnForv4_Click");
                Assert.Equal("200", Get(f, "txtClubGroupStart4"));
                // an added entry that is cancelled is dropped
                Click(f, "btnAdd4_Click");
                Assert.Equal("3", Get(f, "lblNoEntries4"));
                Click(f, "btnCancelAdd4_Click");
                Assert.Equal("2", Get(f, "lblNoEntries4"));
                // a non-numeric value is refused and the stored one stays
                Set(f, "txtClubGroupStart4", "2x0");
                // Both refused saves show a box whose text mentions format. They leave entry 2 at
                // 200 and 299, which the second form confirms.
                Click(f, "btnSaveMuadonIsracart4_Click");
                // nor is the start of a range whose end is not a number
                Set(f, "txtClubGroupStart4", "250");
                Set(f, "txtClubGroupEnd4", "2x9");
                Click(f, "btnSaveMuadonIsracart4_Click");
                // tab 7 holds at most 10 floor tables; an add past that leaves the first as it was
                Set(f, "txtFloorPlDate7", date);
                Set(f, "txtManpik7", "11");
                Click(f, "btnSave7_Click");
                // One Save and nine Add and Save pairs fill all 10 tables; the next Add is
                // refused, so the count stays at 10.
                for (int i = 1; i < 10; i++)
                {
                    Click(f, "btnAdd7_Click");
                    Click(f, "btnSave7_Click");
                }
                Click(f, "btnAdd7_Click");
                Assert.Equal("10", Get(f, "lblNoEntries7"));
                ((ComboBox)C(f, "comboBoxTecrotCartPL7")).SelectedIndex = 0;
                // Selecting the first table shows 11, the value saved before the adds.
                Assert.Equal("11", Get(f, "txtManpik7"));
                // the dynamic parameters of tab 0
                Set(f, "txtDate", date);
                Set(f, "txtTime", "1230");
                Set(f, "txtBlackList", "7");
                Set(f, "txtUsdRate", "365");
                Set(f, "txtStartWork", "1");
                Click(f, "btnSave_Click");
            });
            Assert.Contains(shown, m => m.Contains("format"));
            // Tab 0's save writes its values to 1002.txt in the folder, where 365 appears.
            Assert.Contains("365", File.ReadAllText(Path.Combine(dir, "1002.txt")));
            // A new form reads the same files. A count of 2 with 100, 200 and 299 shows that the
            // cancelled entry and the refused edits were never written.
            RunForm(dir, () => new Form1(), f =>
            {
                // a new form shows every tab's table: tab 0 and the club tab
                Assert.Equal("365", Get(f, "txtUsdRate"));
                Assert.Equal("2", Get(f, "lblNoEntries4"));
                Assert.Equal("100", Get(f, "txtClubGroupStart4"));
                Click(f, "btnForv4_Click");
                Assert.Equal("200", Get(f, "txtClubGroupStart4"));
                Assert.Equal("299", Get(f, "txtClubGroupEnd4"));
            });
            Directory.Delete(dir, true);
        }

        [Fact]
        public void VectorsFormSavesAddsDeletesAndSearches()
        {
            string dir = NewDir();
            // Three names are saved one after another. The search then jumps back to the first,
            // the second is renamed and saved, and the third is deleted.
            RunForm(dir, () => new VectorsForm(), f =>
            {
                // vector 4 (card names): a missing table starts in add mode
                Set(f, "txtCardName2", "VISA GOLD");
                Click(f, "btnSave2_Click");
                Click(f, "btnAddVec2_Click");
                Set(f, "txtCardName2", "ISRACARD");
                Click(f, "btnSave2_Click");
                Click(f, "btnAddVec2_Click");
                Set(f, "txtCardName2", "DINERS");
                Click(f, "btnSave2_Click");
                Set(f, "txtSearch2", "visa gold");
                // The search ignores case, so lower-case text finds the first name as it was typed
                // in capitals.
                Click(f, "btnSearch2_Click");
                Assert.Equal("VISA GOLD", Get(f, "txtCardName2"));
                Click(f, "btnForv2_Click");
                Assert.Equal("ISRACARD", Get(f, "txtCardName2"));
                Set(f, "txtCardName2", "ISRACARD GOLD");
                Click(f, "btnSave2_Click");
                Click(f, "btnForv2_Click");
                Click(f, "btnDelete2_Click");
                // vector 90 (card prefix ranges): two entries, one per method, found by a prefix
                ((ComboBox)C(f, "cmdCardTypeMethod19")).SelectedIndex = 1;
                Set(f, "txtCardPrefixFrom19", "458000");
                Set(f, "txtCardPrefixTo19", "458999");
                Set(f, "txtCardType19", "3");
                // button3_Click saves the vector 90 entry; the second entry uses method 2 with a
                // from position instead of a card type.
                Click(f, "button3_Click");
                Click(f, "btnAddVec19_Click");
                ((ComboBox)C(f, "cmdCardTypeMethod19")).SelectedIndex = 2;
                Set(f, "txtCardPrefixFrom19", "532000");
                Set(f, "txtCardPrefixTo19", "532999");
                Set(f, "txtFromPos19", "7");
                Click(f, "button3_Click");
                Assert.Equal("2", Get(f, "lblNoEntries19"));
                Set(f, "txtSearch19", "458123");
                // 458123 falls in the 458000 to 458999 range, so the search shows the first entry
                // with card type 3.
                Click(f, "btnSearch19_Click");
                Assert.Equal("458999", Get(f, "txtCardPrefixTo19"));
                Assert.Equal("3", Get(f, "txtCardType19"));
                // after an add refused for a non-number, an entry's next save still writes
                Click(f, "btnAddVec19_Click");
                ((ComboBox)C(f, "cmdCardTypeMethod19")).SelectedIndex = 1;
                Set(f, "txtCardPrefixFrom19", "46x");
                Click(f, "button3_Click");
                ((ComboBox)C(f, "comboBoxPage19")).SelectedIndex = 0;
                Set(f, "txtDigitsNumber19", "16");
                Click(f, "button3_Click");
                Assert.Equal("16", Get(f, "txtDigitsNumber19"));
            });
            // 1304.txt holds the names after the form closes: the renamed name is present and the
            // deleted name is gone.
            string names = File.ReadAllText(Path.Combine(dir, "1304.txt"));
            Assert.Contains("ISRACARD GOLD", names);
            Assert.DoesNotContain("DINERS", names);
            RunForm(dir, () => new VectorsForm(), f =>
            {
                // Text that matches only part of a stored name still finds it, here in a new form
                // that reads 1304.txt.
                Set(f, "txtSearch2", "card gold");
                Click(f, "btnSearch2_Click");
                Assert.Equal("ISRACARD GOLD", Get(f, "txtCardName2"));
            });
            Directory.Delete(dir, true);
        }

        [Fact]
        public void MissingTablesOpenBlankAndABadTableShowsTheError()
        {
            string dir = NewDir();
            // In an empty folder both forms open and show no message box at all.
            var shown = RunForm(dir, () => new Form1(), f => Assert.True(f.Visible));
            shown.AddRange(RunForm(dir, () => new VectorsForm(), f => Assert.True(f.Visible)));
            Assert.Empty(shown);
            // Text in 1101.txt that is not a table makes Form1 show an error box while loading,
            // but the form still opens.
            File.WriteAllText(Path.Combine(dir, "1101.txt"), "not a table");
            shown = RunForm(dir, () => new Form1(), f => Assert.True(f.Visible));
            Assert.Contains(shown, m => m.StartsWith("ERROR receive data from file!"));
            Directory.Delete(dir, true);
        }
    }
}
