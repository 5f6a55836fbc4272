/*
 * Shows an otherwise empty slate-grey window of fixed client size. Its title is the form1_title
 * text of the language chosen in the settings, filled in after the window is built.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace password_generator_win
{
    /// <summary>
    /// The screen that Form5 opens after Form2 ends with Yes.
    /// </summary>
    public class Form1 : Form
    {
        private IContainer components = null;

        /// <summary>
        /// Each form gets its own resource, and its texts stay null until InitFormtext calls one of
        /// its language methods.
        /// </summary>
        private resource Resource = new resource();

        public Form1()
        {
            InitializeComponent();
            InitFormtext();
        }

        private void InitFormtext()
        {
            // Language 0 and any unknown value load the ch_TW texts. Only 1 loads ch_CN.
            switch (Properties.Settings.Default.default_language)
            {
                case 0:
                    Resource.resource_ch_TW();
                    break;

                case 1:
                    Resource.resource_ch_CN();
                    break;

                default:
                    Resource.resource_ch_TW();
                    break;
            }

            Text = Resource.form1_title;
        }

        protected override void Dispose(bool disposing)
        {
            // components is never assigned in this form, so it stays null and only the base
            // dispose runs.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            AutoScaleDimensions = new SizeF(7f, 15f);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.SlateGray;
            base.ClientSize = new Size(350, 491);
            base.Name = "Form1";
            ResumeLayout(false);
        }
    }
}
