/*
 * Checks the About box and the support window, both opened from Form1's tray menu, and that
 * closing the support window hides the same instance so it can be shown again.
 */
using System.Windows.Forms;
using Xunit;

namespace TelmeRix.Tests
{
    public class AboutTests : Tutor
    {
        [Fact]
        public void AboutShowsTheProductNameAndVersionAndOkHidesIt()
        {
            Form1 f = Start();
            Menu(f, "оПрограммеToolStripMenuItem");
            AboutBox1 abt = Get<AboutBox1>(f, "abt");
            Assert.True(abt.Visible);
            Assert.Equal("Teltetia's Tutor", Get<Label>(abt, "labelProductName").Text);
            // The label must show the assembly version of Form1 in Version.ToString form.
            Assert.Equal(typeof(Form1).Assembly.GetName().Version.ToString(), Get<Label>(abt, "labelVersion").Text);
            Get<Button>(abt, "okButton").PerformClick();
            Assert.False(abt.Visible);
        }

        [Fact]
        public void SupportWindowHidesOnCloseAndOpensAgain()
        {
            Form1 f = Start();
            Menu(f, "поддержатьАвтораToolStripMenuItem");
            Form3 frm3 = Get<Form3>(f, "frm3");
            // Close must only hide the window, because the second menu click shows the same frm3
            // again.
            frm3.Close();
            Assert.False(frm3.Visible);
            Menu(f, "поддержатьАвтораToolStripMenuItem");
            Assert.True(frm3.Visible);
        }
    }
}
