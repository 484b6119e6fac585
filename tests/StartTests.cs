using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace TelmeRix.Tests
{
    public class StartTests
    {
        const string Run = "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run";

        [Fact]
        public void StartHidesInTheTrayWithTheDatabaseOpenAndRussianTexts()
        {
            using (Form1 f = Tutor.Start())
            {
                Assert.False(f.Visible);
                Assert.True(f.notifyIcon1.Visible);
                Assert.Equal("Лицензия", Tutor.Get<AboutBox1>(f, "abt").linkLabel2.Text);
                f.GetData();
                Assert.Equal(Tutor.Other(f.dr.GetValue(0).ToString()), f.dr.GetValue(1).ToString());
                f.dr.Close();
            }
        }

        [Fact]
        public void FirstRunChoiceLoadsTheLanguageStoresItAndShowsTheIcon()
        {
            using (Form1 f = Tutor.Start(false))
            {
                Form6 frm6 = Tutor.Get<Form6>(f, "frm6");
                Assert.True(frm6.Visible);
                Assert.False(f.notifyIcon1.Visible);
                Tutor.Get<RadioButton>(frm6, "radioButton2").Checked = true;
                Tutor.Get<Button>(frm6, "button1").PerformClick();
                Assert.Equal(2, f.planguage);
                Assert.Equal("Exit", Tutor.Item(f, "выходToolStripMenuItem").Text);
                Assert.True(f.notifyIcon1.Visible);
                Assert.True(Tutor.Settings().ReadBoolean("LangChoosed", false));
            }
        }

        [Fact]
        public void DirectionGivesWordThenTranslationOrTheReverse()
        {
            using (Form1 f = Tutor.Start())
            {
                f.GetData();
                Assert.NotNull(Tutor.Sql("SELECT ID FROM tVoc WHERE Word1 = @word", f.dr.GetValue(0).ToString()));
                f.dr.Close();
                Tutor.Menu(f, "переводСловоToolStripMenuItem");
                f.GetData();
                Assert.NotNull(Tutor.Sql("SELECT ID FROM tVoc WHERE Word2 = @word", f.dr.GetValue(0).ToString()));
                f.dr.Close();
            }
        }

        [Fact]
        public void EnglishRetitlesTheMenuAndEveryWindow()
        {
            using (Form1 f = Tutor.Start())
            {
                Tutor.Menu(f, "englishToolStripMenuItem");
                Assert.Equal("Mode", Tutor.Item(f, "режимПрограммыToolStripMenuItem").Text);
                Assert.False(Tutor.Item(f, "russianToolStripMenuItem").Checked);
                Assert.Equal("About Teltetia's Tutor", Tutor.Get<AboutBox1>(f, "abt").Text);
                Assert.Equal("Support the author - Teltetia's Tutor", Tutor.Get<Form3>(f, "frm3").Text);
                Assert.Equal("Seconds", Tutor.Get<Form4>(f, "frm4").rse.Text);
                Assert.Equal("Points:", Tutor.Get<Form2>(f, "frm2").tlblBalli.Text);
                Assert.Equal("Close automatically", Tutor.Get<Form5>(f, "frm5").btnautoc.ToolTipText);
            }
        }

        [Fact]
        public void AutostartWritesTheRunValueAndRemovesIt()
        {
            using (Form1 f = Tutor.Start())
            {
                Tutor.Menu(f, "автозагрузкаПрограммыToolStripMenuItem");
                Assert.EndsWith("TelmeRix.exe", (string)Registry.CurrentUser.OpenSubKey(Run).GetValue("BralaTec"));
                Tutor.Menu(f, "автозагрузкаПрограммыToolStripMenuItem");
                Assert.Null(Registry.CurrentUser.OpenSubKey(Run).GetValue("BralaTec"));
            }
        }

        [Fact]
        public void ExitWritesTheSettingsAndTheNextStartReadsThemBack()
        {
            using (Form1 f = Tutor.Start())
            {
                Tutor.Menu(f, "englishToolStripMenuItem");
                Tutor.Menu(f, "переводСловоToolStripMenuItem");
                Tutor.Menu(f, "всплывающееОкноВТрееToolStripMenuItem");
                Tutor.Menu(f, "автозагрузкаПрограммыToolStripMenuItem");
                f.morh = 0;
                f.timerper = 7;
                Tutor.Menu(f, "выходToolStripMenuItem");
            }
            using (Form1 f = Tutor.Restart())
            {
                Assert.Equal(2, f.planguage);
                Assert.Equal("Exit", Tutor.Item(f, "выходToolStripMenuItem").Text);
                Assert.True(f.переводСловоToolStripMenuItem.Checked);
                Assert.True(Tutor.Item(f, "всплывающееОкноВТрееToolStripMenuItem").Checked);
                Assert.True(Tutor.Item(f, "автозагрузкаПрограммыToolStripMenuItem").Checked);
                Assert.Equal(7, f.timerper);
                Assert.True(f.timer1.Enabled);
                Tutor.Menu(f, "автозагрузкаПрограммыToolStripMenuItem");
            }
        }
    }
}
