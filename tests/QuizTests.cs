/*
 * Runs the quiz window Form2 from the tray in quiz mode. The word it shows is looked up in db.mdb
 * to build right and wrong answers, and the result label, the points and the po counter are
 * checked after each answer.
 */
using System.Windows.Forms;
using Xunit;

namespace TelmeRix.Tests
{
    public class QuizTests : Tutor
    {
        Form2 Ask(Form1 f)
        {
            Menu(f, "проверкаToolStripMenuItem");
            LeftClick(f);
            Form2 frm2 = Get<Form2>(f, "frm2");
            Assert.True(frm2.Visible);
            return frm2;
        }

        static string Answer(Form2 frm2, string text)
        {
            Get<TextBox>(frm2, "txtAnswer").Text = text;
            frm2.btnCheck.PerformClick();
            return Get<Label>(frm2, "lblResult").Text;
        }

        [Fact]
        public void RightAnswerInAnotherCaseAddsAPointAndTheNextWordComesFromTheDatabase()
        {
            Form1 f = Start();
            Form2 frm2 = Ask(f);
            string word = Get<Label>(frm2, "lblWord").Text;
            // Spaces around the answer and a different letter case must still count as right.
            Assert.Equal(frm2.right_, Answer(frm2, "  " + Other(word).ToUpper() + " "));
            Assert.Equal("1", Get<ToolStripLabel>(frm2, "tlblPoints").Text);
            frm2.btnagain.PerformClick();
            Assert.NotNull(Other(Get<Label>(frm2, "lblWord").Text));
            // po must be 2 after a right answer and a new word, but 0 after two wrong answers.
            Assert.Equal(2, frm2.po);
            frm2.btnexit.PerformClick();
            Assert.False(frm2.Visible);
        }

        [Fact]
        public void TwoWrongAnswersUseUpTheTriesAndShowTheAnswer()
        {
            Form1 f = Start();
            Form2 frm2 = Ask(f);
            string answer = Other(Get<Label>(frm2, "lblWord").Text);
            Assert.Equal(frm2.wrong_, Answer(frm2, "nothing"));
            // The second wrong answer uses up the tries for this word, so the label must contain
            // the right translation.
            Assert.Contains(answer, Answer(frm2, "nothing"));
            Assert.Equal(0, frm2.po);
            Assert.Equal("0", Get<ToolStripLabel>(frm2, "tlblPoints").Text);
        }
    }
}
