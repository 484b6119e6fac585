/*
 * Drives Form1's settings view and then restarts Form1 to check what OK saved to db.mdb and to the
 * settings. In that view the dg1 grid shows the word pairs through a DataView, and combos set the
 * range of pairs in use. Edits go in through the grid's own editing control or straight into the
 * DataView, and rows are deleted through the grid's Delete key handling or DataRowView.Delete.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using IsolatedStorage;
using Xunit;

namespace TelmeRix.Tests
{
    public class EditorTests : Tutor
    {
        /// <summary>
        /// The settings item shows Form1 itself, which otherwise stays hidden in the tray, and the
        /// grid's DataSource is taken to be a DataView over tVoc.
        /// </summary>
        DataView Open(Form1 f)
        {
            Menu(f, "настройкиToolStripMenuItem");
            Assert.True(f.Visible);
            return (DataView)Get<DataGridView>(f, "dg1").DataSource;
        }

        static string Pairs(DataView words)
        {
            return string.Join(",", words.Cast<DataRowView>().Select(r => r["Word1"] + "=" + r["Word2"]));
        }

        /// <summary>
        /// Goes through BeginEdit, the editing control's Text and EndEdit, as typing does, so the
        /// grid commits the value and, on its new row, adds another row.
        /// </summary>
        static void Type(DataGridView grid, int column, int row, string text)
        {
            grid.CurrentCell = grid[column, row];
            grid.BeginEdit(true);
            grid.EditingControl.Text = text;
            grid.EndEdit();
        }

        [Fact]
        public void AddedChangedAndDeletedPairsAreInTheDatabaseAfterOkAndNoBlankRow()
        {
            Form1 f = Start();
            DataView words = Open(f);
            DataGridView grid = Get<DataGridView>(f, "dg1");
            Assert.Equal("Слово", grid.Columns[1].HeaderText);
            // Start's five pairs plus the grid's blank new row give 6, and typing into row 5, the
            // new row, makes 7.
            Assert.Equal(6, grid.Rows.Count);
            Type(grid, 1, 5, "moon");
            Type(grid, 2, 5, "луна");
            Assert.Equal(7, grid.Rows.Count);
            words[0]["Word2"] = "яблочко";
            words[0].EndEdit();
            // A click on a cell selects its row, and Delete removes it.
            grid.CurrentCell = grid[1, 4];
            // Called by reflection, as pressing Delete on the grid would be. Row 4 is sun, so sun
            // must be missing from the saved list.
            Call(grid, "ProcessDeleteKey", Keys.Delete);
            Get<Button>(f, "button1").PerformClick();
            Assert.False(f.Visible);
            f = Restart();
            // One blank entry row ends the list: the one the grid left blank was not saved.
            Assert.Equal("apple=яблочко,house=дом,water=вода,book=книга,moon=луна,=", Pairs(Open(f)));
            Get<Button>(f, "button3").PerformClick();
            Assert.False(f.Visible);
        }

        [Fact]
        public void AfterADeletionAndAClickWhileEditingOkSavesAndClicksShowEveryStoredPair()
        {
            Form1 f = Start();
            // Balloon mode, so the clicks below show no Form5 window.
            Menu(f, "вТрееToolStripMenuItem");
            DataView words = Open(f);
            words[0]["Word2"] = "яблочко";
            words[0].EndEdit();
            // Row 2 is water, and deleting it must remove it from tVoc, which Other confirms below
            // by returning null.
            words[2].Delete();
            // A tray click while the view holds pending edits, after which OK must raise no
            // message box.
            LeftClick(f);
            Assert.Equal(0, Messages(() => Get<Button>(f, "button1").PerformClick()));
            Assert.Equal("яблочко", Other("apple"));
            Assert.Null(Other("water"));
            HashSet<string> shown = new HashSet<string>();
            // With four stored pairs left, four clicks must give four different first words, each
            // with the translation db.mdb holds for it.
            for (int i = 0; i < 4; i++)
            {
                LeftClick(f);
                Assert.Equal(Other(f.w1), f.w2);
                shown.Add(f.w1);
            }
            Assert.Equal(4, shown.Count);
        }

        [Fact]
        public void AnEndCanBePickedWhileTheStartIsBeyondTheList()
        {
            Start();
            ConfigurationManager config = Settings();
            // A start of 9 points past the five pairs, yet opening the editor must raise no
            // message and the end combo must still accept 3.
            config.Write("Word_from", "9");
            config.Persist();
            Form1 f = Restart();
            Assert.Equal(0, Messages(() => Open(f)));
            Get<ComboBox>(f, "cmpo").Text = "3";
            // wo_to is read from Form1's field by reflection.
            Assert.Equal(3, Get<int>(f, "wo_to"));
        }

        [Fact]
        public void RangeTwoToTwoGivesPairTwoAtEveryClickAndIsKeptOverRestarts()
        {
            Form1 f = Start();
            Menu(f, "вТрееToolStripMenuItem");
            Open(f);
            Get<RadioButton>(f, "radioButton2").Checked = true;
            // Start 2 and then end 1: the end is expected to be raised to the start, so the range
            // is pair 2 alone.
            Get<ComboBox>(f, "cms").Text = "2";
            Get<ComboBox>(f, "cmpo").Text = "1";
            Assert.Equal("2", Get<ComboBox>(f, "cmpo").Text);
            Get<Button>(f, "button1").PerformClick();
            // Every click must give house, the second pair that Start inserts.
            for (int i = 0; i < 7; i++)
            {
                LeftClick(f);
                Assert.Equal("house", f.w1);
            }
            // Two exits and restarts check that the range is read back and also written again
            // unchanged.
            Menu(f, "выходToolStripMenuItem");
            f = Restart();
            Menu(f, "выходToolStripMenuItem");
            f = Restart();
            LeftClick(f);
            Assert.Equal("house", f.w1);
        }
    }
}
