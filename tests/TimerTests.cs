/*
 * Sets timer mode through Form4 and fires Form1's timers by reflection. timer1 counts as many
 * ticks as the period has seconds and shows Form5 on the last one. It stops while the window is
 * open and starts again when the window closes.
 */
using System.Windows.Forms;
using Xunit;

namespace TelmeRix.Tests
{
    public class TimerTests : Tutor
    {
        void Apply(Form1 f, int seconds)
        {
            Menu(f, "поТаймеруToolStripMenuItem");
            Form4 frm4 = Get<Form4>(f, "frm4");
            // rse selects a period in seconds, and button2 applies it and hides Form4.
            frm4.rse.Checked = true;
            Get<NumericUpDown>(frm4, "nudSec").Value = seconds;
            frm4.button2.PerformClick();
            Assert.False(frm4.Visible);
        }

        [Fact]
        public void FiveSecondsShowAPairOnTheFifthTickAndAgainAfterTheWindowCloses()
        {
            Form1 f = Start();
            Apply(f, 5);
            Assert.Equal(0, f.morh);
            Assert.Equal(5, f.timerper);
            Assert.True(f.timer1.Enabled && !f.timer2.Enabled && !f.timer3.Enabled);
            Form5 frm5 = Get<Form5>(f, "frm5");
            for (int i = 0; i < 4; i++)
                Tick(f.timer1);
            Assert.False(frm5.Visible);
            Tick(f.timer1);
            Assert.True(frm5.Visible);
            Assert.False(f.timer1.Enabled);
            frm5.Close();
            Assert.True(f.timer1.Enabled);
        }

        [Fact]
        public void APeriodLoweredBelowTheTicksCountedFiresAtTheNextTick()
        {
            Form1 f = Start();
            Apply(f, 10);
            // Seven ticks are counted toward 10, then the period is lowered to 5, below the count,
            // so the very next tick must show the window.
            for (int i = 0; i < 7; i++)
                Tick(f.timer1);
            Apply(f, 5);
            Tick(f.timer1);
            Assert.True(Get<Form5>(f, "frm5").Visible);
        }

        [Fact]
        public void ClickModeStopsTheTimers()
        {
            Form1 f = Start();
            Apply(f, 5);
            Menu(f, "приКликеВИконкуToolStripMenuItem");
            // 99 is the mode for clicks on the icon, and in it all three timers stay stopped.
            Assert.Equal(99, f.morh);
            Assert.False(f.timer1.Enabled || f.timer2.Enabled || f.timer3.Enabled);
        }
    }
}
