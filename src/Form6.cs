/*
 * Asks which of three languages the program should speak. OK writes the choice into Form1 as a
 * number, has Form1 load that language, saves a flag in Form1's settings and shows the tray icon
 * again.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TelmeRix
{
    /// <summary>
    /// The first run's language chooser. Form1 hides itself and the tray icon while it is open.
    /// </summary>
    public class Form6 : Form
    {
        /// <summary>
        /// Must be set by the owner before OK is pressed, because the click handler reads and
        /// writes through it.
        /// </summary>
        public Form1 frm1;

        private Label label1;
        private RadioButton radioButton1;
        private RadioButton radioButton2;
        private RadioButton radioButton3;
        private Button button1;

        public Form6()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.radioButton1 = new RadioButton();
            this.radioButton2 = new RadioButton();
            this.radioButton3 = new RadioButton();
            this.button1 = new Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new Size(236, 17);
            this.label1.TabIndex = 0;
            this.label1.Text = "Язык / Language / Til";
            // 
            // radioButton1
            // 
            this.radioButton1.Checked = true;
            this.radioButton1.Location = new Point(24, 32);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new Size(120, 20);
            this.radioButton1.TabIndex = 1;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "Русский";
            // 
            // radioButton2
            // 
            this.radioButton2.Location = new Point(24, 55);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new Size(120, 20);
            this.radioButton2.TabIndex = 2;
            this.radioButton2.Text = "English";
            // 
            // radioButton3
            // 
            this.radioButton3.Location = new Point(24, 78);
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.Size = new Size(120, 20);
            this.radioButton3.TabIndex = 3;
            this.radioButton3.Text = "O'zbek";
            // 
            // button1
            // 
            this.button1.Location = new Point(173, 104);
            this.button1.Name = "button1";
            this.button1.Size = new Size(75, 23);
            this.button1.TabIndex = 4;
            this.button1.Text = "OK";
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // Form6
            // 
            this.AcceptButton = this.button1;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            // Mono leaves a form without a control box about 20 px short at the bottom.
            this.ClientSize = new Size(260, 156);
            this.ControlBox = false;
            this.Controls.Add(this.button1);
            this.Controls.Add(this.radioButton3);
            this.Controls.Add(this.radioButton2);
            this.Controls.Add(this.radioButton1);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "Form6";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Teltetia's Tutor";
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Loads the chosen language, stores that the choice was made and brings the tray icon
        /// back.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            // The three radio buttons are mutually exclusive in the form, so exactly one test
            // matches: Русский gives 1, English 2 and O'zbek 3.
            if (radioButton1.Checked)
                frm1.planguage = 1;
            if (radioButton2.Checked)
                frm1.planguage = 2;
            if (radioButton3.Checked)
                frm1.planguage = 3;
            frm1.LoadLang(frm1.planguage);
            // Persist writes out the whole settings file, so the flag is kept only because it is
            // written first.
            frm1.config.Write("LangChoosed", "True");
            frm1.config.Persist();
            frm1.notifyIcon1.Visible = true;
            this.Hide();
        }
    }
}
