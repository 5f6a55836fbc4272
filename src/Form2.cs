/*
 * Shows the given Username's name beside a label, with three buttons whose captions come from the
 * chosen language's texts. The first button opens Form6 modally on the same Username. The second
 * flips the saved language and, through its DialogResult, ends a modal run with No. The third ends
 * the run with Yes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace password_generator_win
{
    /// <summary>
    /// Account screen. It shows the account name, opens Form6 to change the key, and ends with
    /// Yes (OK) or No (language switched).
    /// </summary>
    public class Form2 : Form
    {
        private IContainer components = null;

        private Label label1;

        private Label label2;

        private Button button1;

        private Button button2;

        private Button button3;

        private List<AccountDatas> Accountdata;

        private Username AppUsername;

        private resource Resource = new resource();

        public Form2(List<AccountDatas> accountdata, Username username)
        {
            // InitializeComponent must run first, because InitFormtext writes to the labels and
            // buttons it creates.
            InitializeComponent();
            InitFormtext();
            Accountdata = accountdata;
            AppUsername = username;
            // Name is read straight away, so a null username throws here.
            label2.Text = AppUsername.Name;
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

            Text = Resource.form2_title;
            label1.Text = Resource.userAccount_str;
            // The change-key button reuses Form6's title as its caption.
            button1.Text = Resource.form6_title;
            button2.Text = Resource.language_str;
            button3.Text = Resource.ok_str;
        }

        /// <summary>
        /// Form6 writes the new key into the Username that this form holds.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            using (Form6 form6 = new Form6(AppUsername))
            {
                // ShowDialog blocks until Form6 closes. A modal form is hidden rather than
                // disposed on close, so the using block disposes it.
                form6.ShowDialog();
            }
        }

        /// <summary>
        /// Switches between 0 and 1. The button's DialogResult No then makes Form5 re-read it.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            // Any value other than 1, including an unknown one, becomes 1. Save writes the value
            // so later runs and other forms read it.
            Properties.Settings.Default.default_language = Properties.Settings.Default.default_language == 1 ? 0 : 1;
            Properties.Settings.Default.Save();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            label1 = new Label();
            label2 = new Label();
            button1 = new Button();
            button2 = new Button();
            button3 = new Button();
            SuspendLayout();
            label1.AutoSize = true;
            label1.Font = new Font("標楷體", 18f, FontStyle.Italic, GraphicsUnit.Point);
            label1.Location = new Point(54, 56);
            label1.Name = "label1";
            label1.TabIndex = 4;
            label2.AutoSize = true;
            label2.Font = new Font("Sylfaen", 14.25f, FontStyle.Italic, GraphicsUnit.Point);
            label2.ForeColor = Color.Navy;
            label2.Location = new Point(124, 58);
            label2.Name = "label2";
            label2.TabIndex = 5;
            button1.BackColor = SystemColors.ScrollBar;
            button1.Font = new Font("標楷體", 18f, FontStyle.Bold | FontStyle.Italic, GraphicsUnit.Point);
            button1.Location = new Point(106, 140);
            button1.Name = "button1";
            button1.Size = new Size(140, 51);
            button1.TabIndex = 1;
            button1.UseVisualStyleBackColor = false;
            button1.Click += new EventHandler(button1_Click);
            button2.BackColor = SystemColors.ScrollBar;
            button2.DialogResult = DialogResult.No;
            button2.Font = new Font("標楷體", 18f, FontStyle.Bold | FontStyle.Italic, GraphicsUnit.Point);
            button2.Location = new Point(106, 218);
            button2.Name = "button2";
            button2.Size = new Size(140, 51);
            button2.TabIndex = 2;
            button2.UseVisualStyleBackColor = false;
            button2.Click += new EventHandler(button2_Click);
            button3.BackColor = SystemColors.ScrollBar;
            button3.DialogResult = DialogResult.Yes;
            button3.Font = new Font("標楷體", 18f, FontStyle.Bold | FontStyle.Italic, GraphicsUnit.Point);
            button3.Location = new Point(106, 296);
            button3.Name = "button3";
            button3.Size = new Size(140, 51);
            button3.TabIndex = 3;
            button3.UseVisualStyleBackColor = false;
            AutoScaleDimensions = new SizeF(7f, 15f);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.SlateGray;
            base.ClientSize = new Size(350, 491);
            base.Controls.Add(label1);
            base.Controls.Add(label2);
            base.Controls.Add(button1);
            base.Controls.Add(button2);
            base.Controls.Add(button3);
            base.Name = "Form2";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
