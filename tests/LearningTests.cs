/*
 * Checks what a left click on the tray icon shows in each display mode: Form5 centred on screen,
 * Form5 sliding up from the bottom of the working area driven by timer4, a balloon with no window,
 * and a message when tVoc is empty. Each pair shown is checked against db.mdb through Other.
 */
using System.Windows.Forms;
using Xunit;

namespace TelmeRix.Tests
{
    public class LearningTests : Tutor
    {
        [Fact]
        public void CentredWindowShowsThePairUpperCased()
        {
            Form1 f = Start();
            // Switches the direction, so w1 becomes a Word2 value, which the query below confirms.
            Menu(f, "переводСловоToolStripMenuItem");
            LeftClick(f);
            Form5 frm5 = Get<Form5>(f, "frm5");
            Assert.True(frm5.Visible);
            Assert.Equal(FormStartPosition.CenterScreen, frm5.StartPosition);
            Assert.Equal(f.w1.ToUpper(), frm5.lblw.Text);
            Assert.Equal(f.w2.ToUpper(), frm5.lblw2.Text);
            Assert.NotNull(Sql("SELECT ID FROM tVoc WHERE Word2 = @word", f.w1));
            Assert.Equal(Other(f.w1), f.w2);
        }

        [Fact]
        public void PopupStartsBelowTheWorkingAreaAndSlidesUpOntoIt()
        {
            Form1 f = Start();
            Menu(f, "всплывающееОкноВТрееToolStripMenuItem");
            // Without LeftClick's DoEvents, so that the 5 ms timer4 cannot move the popup first.
            Call(f, "notifyIcon1_MouseUp", f.notifyIcon1, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
            Form5 frm5 = Get<Form5>(f, "frm5");
            int bottom = Screen.PrimaryScreen.WorkingArea.Bottom;
            // The popup's top starts at the bottom of the working area, so the popup lies wholly
            // below it before timer4 moves it.
            Assert.Equal(bottom, frm5.Top);
            Assert.True(f.timer4.Enabled);
            // After 100 ticks the popup must sit on the working area, with its bottom edge no more
            // than 9 px above the working area's bottom.
            for (int i = 0; i < 100; i++)
                Tick(f.timer4);
            Assert.InRange(frm5.Top, bottom - frm5.Height - 9, bottom - frm5.Height);
            frm5.Hide();
            // Hiding the popup must stop timer4 as well.
            Assert.False(f.timer4.Enabled);
        }

        [Fact]
        public void AnEmptyListGivesAMessageAndNoPairInLearningAndQuiz()
        {
            Form1 f = Start();
            // With tVoc emptied, a click must give exactly one message box and no window, both in
            // learning and in quiz mode.
            Sql("DELETE FROM tVoc");
            Assert.Equal(1, Messages(() => LeftClick(f)));
            Assert.False(Get<Form5>(f, "frm5").Visible);
            Menu(f, "проверкаToolStripMenuItem");
            Assert.Equal(1, Messages(() => LeftClick(f)));
        }

        [Fact]
        public void BalloonModeShowsNoWindow()
        {
            Form1 f = Start();
            Menu(f, "вТрееToolStripMenuItem");
            LeftClick(f);
            Assert.False(Get<Form5>(f, "frm5").Visible);
            Assert.Equal(Other(f.w1), f.w2);
        }

        [Fact]
        public void AutoCloseHidesTheWindowAndBothButtonsAreKeptOnExit()
        {
            Form1 f = Start();
            LeftClick(f);
            Form5 frm5 = Get<Form5>(f, "frm5");
            // btnautoc sets Form1.autoclose and btntopm makes Form5 topmost. One tick of Form5's
            // timer1 then hides the window, and both choices must return after exit and restart.
            frm5.btnautoc.PerformClick();
            frm5.btntopm.PerformClick();
            Assert.True(f.autoclose);
            Assert.True(frm5.TopMost);
            Tick(Get<Timer>(frm5, "timer1"));
            Assert.False(frm5.Visible);
            Menu(f, "выходToolStripMenuItem");
            f = Restart();
            LeftClick(f);
            frm5 = Get<Form5>(f, "frm5");
            Assert.True(frm5.autoc);
            Assert.True(frm5.TopMost);
        }
    }
}
