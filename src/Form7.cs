using System;
using System.Drawing;
using System.Windows.Forms;

namespace TelmeRix
{
    /// <summary>
    /// Form1 keeps this window and titles it from the Lang file; nothing shows it.
    /// </summary>
    public class Form7 : Form
    {
        public Form7()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // Form7
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(284, 161);
            this.Name = "Form7";
            this.Text = "Teltetia's Tutor";
            this.ResumeLayout(false);
        }
    }
}
