/*
 * Checks what Form1 does at start and through its tray menu: hiding in the tray with Russian
 * texts, the first-run chooser Form6, the word direction that GetData reads, English titles on
 * every window, the autostart value under the current user's Run key, and settings that are
 * written on exit and read back at the next start.
 */
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace TelmeRix.Tests
{
    public class StartTests : Tutor
    {
        /// <summary>
        /// Registry key of programs run at logon, opened here under HKEY_CURRENT_USER.
        /// </summary>
        const string Run = "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run";

        [Fact]
        public void StartHidesInTheTrayWithTheDatabaseOpenAndRussianTexts()
        {
            Form1 f = Start();
            Assert.False(f.Visible);
            Assert.True(f.notifyIcon1.Visible);
            Assert.Equal("Лицензия", Get<AboutBox1>(f, "abt").linkLabel2.Text);
            // GetData leaves an open reader in f.dr, with the shown word in column 0 and its pair
            // in column 1, and the test closes it itself.
            f.GetData();
            Assert.Equal(Other(f.dr.GetValue(0).ToString()), f.dr.GetValue(1).ToString());
            f.dr.Close();
        }

        [Fact]
        public void FirstRunChoiceLoadsTheLanguageStoresItAndShowsTheIcon()
        {
            // Start(false) stores LangChoosed as False, so Form1 opens Form6 and keeps the tray
            // icon hidden until a language is chosen.
            Form1 f = Start(false);
            Form6 frm6 = Get<Form6>(f, "frm6");
            Assert.True(frm6.Visible);
            Assert.False(f.notifyIcon1.Visible);
            Get<RadioButton>(frm6, "radioButton2").Checked = true;
            Get<Button>(frm6, "button1").PerformClick();
            // English is radio button 2 and so language 2, and the Exit caption shows that the
            // language was loaded.
            Assert.Equal(2, f.planguage);
            Assert.Equal("Exit", Item(f, "выходToolStripMenuItem").Text);
            Assert.True(f.notifyIcon1.Visible);
            // Settings reads the file afresh, so the flag must have been persisted and not only
            // written.
            Assert.True(Settings().ReadBoolean("LangChoosed", false));
        }

        [Fact]
        public void DirectionGivesWordThenTranslationOrTheReverse()
        {
            Form1 f = Start();
            f.GetData();
            // By default column 0 holds a Word1 value, and after the direction is switched it
            // holds a Word2 value.
            Assert.NotNull(Sql("SELECT ID FROM tVoc WHERE Word1 = @word", f.dr.GetValue(0).ToString()));
            f.dr.Close();
            Menu(f, "переводСловоToolStripMenuItem");
            f.GetData();
            Assert.NotNull(Sql("SELECT ID FROM tVoc WHERE Word2 = @word", f.dr.GetValue(0).ToString()));
            f.dr.Close();
        }

        [Fact]
        public void EnglishRetitlesTheMenuAndEveryWindow()
        {
            Form1 f = Start();
            Menu(f, "englishToolStripMenuItem");
            Assert.Equal("Mode", Item(f, "режимПрограммыToolStripMenuItem").Text);
            Assert.False(Item(f, "russianToolStripMenuItem").Checked);
            Assert.Equal("About Teltetia's Tutor", Get<AboutBox1>(f, "abt").Text);
            Assert.Equal("Support the author - Teltetia's Tutor", Get<Form3>(f, "frm3").Text);
            Assert.Equal("Seconds", Get<Form4>(f, "frm4").rse.Text);
            Assert.Equal("Points:", Get<Form2>(f, "frm2").tlblBalli.Text);
            Assert.Equal("Close automatically", Get<Form5>(f, "frm5").btnautoc.ToolTipText);
        }

        [Fact]
        public void AutostartWritesTheRunValueAndRemovesIt()
        {
            Form1 f = Start();
            Menu(f, "автозагрузкаПрограммыToolStripMenuItem");
            // The BralaTec value must hold a path ending in TelmeRix.exe, and a second click must
            // remove it again.
            Assert.EndsWith("TelmeRix.exe", (string)Registry.CurrentUser.OpenSubKey(Run).GetValue("BralaTec"));
            Menu(f, "автозагрузкаПрограммыToolStripMenuItem");
            Assert.Null(Registry.CurrentUser.OpenSubKey(Run).GetValue("BralaTec"));
        }

        [Fact]
        public void ExitWritesTheSettingsAndTheNextStartReadsThemBack()
        {
            Form1 f = Start();
            Menu(f, "englishToolStripMenuItem");
            Menu(f, "переводСловоToolStripMenuItem");
            Menu(f, "всплывающееОкноВТрееToolStripMenuItem");
            Menu(f, "автозагрузкаПрограммыToolStripMenuItem");
            // morh 0 is the timer mode, as TimerTests sets it, so with a period of 7 timer1 must
            // be running after the restart.
            f.morh = 0;
            f.timerper = 7;
            Menu(f, "выходToolStripMenuItem");
            f = Restart();
            Assert.Equal(2, f.planguage);
            Assert.Equal("Exit", Item(f, "выходToolStripMenuItem").Text);
            Assert.True(f.переводСловоToolStripMenuItem.Checked);
            Assert.True(Item(f, "всплывающееОкноВТрееToolStripMenuItem").Checked);
            Assert.True(Item(f, "автозагрузкаПрограммыToolStripMenuItem").Checked);
            Assert.Equal(7, f.timerper);
            Assert.True(f.timer1.Enabled);
            // Turns autostart off again so that the Run value added above does not stay behind.
            Menu(f, "автозагрузкаПрограммыToolStripMenuItem");
        }
    }
}
