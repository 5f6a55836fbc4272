/*
 * Change-key window: takes a new key twice and, when both agree, writes it into the Username
 * passed in and closes. Captions come from the resource strings that InitFormtext loads for the
 * saved language setting. Leaving the first key box rejects a key equal to the account name.
 * button1_Click then checks for empty fields and a mismatch before storing the key.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace password_generator_win
{
    public class Form6 : Form
    {
        private IContainer components = null;

        private Label label5;

        private Label label4;

        private Label label3;

        private DSTextbox dsTextbox3;

        private Label label2;

        private DSTextbox dsTextbox2;

        private Button button1;

        /// <summary>
        /// The instance created here is replaced in the constructor by the caller's Username, whose
        /// Password button1_Click sets.
        /// </summary>
        private Username AppUsername = new Username();

        private resource Resource = new resource();

        public Form6(Username appUsername)
        {
            InitializeComponent();
            InitFormtext();
            // Assigned after InitFormtext. The Leave check reads Name from it, which can only
            // happen after the form is shown.
            AppUsername = appUsername;
        }

        private void InitFormtext()
        {
            // Setting 0 and any unknown value both load the ch_TW strings; only 1 loads ch_CN.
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

            Text = Resource.form6_title;
            label2.Text = Resource.key_str;
            label3.Text = Resource.check_key_str;
            button1.Text = Resource.change_keybutton_str;
        }

        private void dsTextbox2_Leave(object sender, EventArgs e)
        {
            // A key matching the account name is refused and focus is kept in the box. Otherwise
            // an earlier same_account or null_password message is cleared once the box has text.
            if (AppUsername.Name == dsTextbox2.Texts && dsTextbox2.Texts != "" && dsTextbox2.Texts != null)
            {
                label5.Text = Resource.same_account;
                dsTextbox2.UnderlinedStyle = false;
                dsTextbox2.BorderColor = Color.DarkRed;
                dsTextbox2.Focus();
                return;
            }
            if (label5.Text == Resource.same_account && dsTextbox2.Texts != "" && dsTextbox2.Texts != null)
            {
                dsTextbox2.BorderColor = Color.DarkBlue;
                dsTextbox2.UnderlinedStyle = true;
                label5.Text = "";
            }
            if (label5.Text == Resource.null_password && dsTextbox2.Texts != "" && dsTextbox2.Texts != null)
            {
                dsTextbox2.BorderColor = Color.DarkBlue;
                dsTextbox2.UnderlinedStyle = true;
                label5.Text = "";
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            if (dsTextbox2.Texts == "" || dsTextbox2.Texts == null)
            {
                label5.Text = Resource.null_password;
                dsTextbox2.UnderlinedStyle = false;
                dsTextbox2.BorderColor = Color.DarkRed;
            }
            // An empty key alone does not stop the method. Either this empty-confirmation return
            // or the mismatch check below does, since a non-empty confirmation cannot equal an
            // empty key.
            if (dsTextbox3.Texts == "" || dsTextbox3.Texts == null)
            {
                label4.Text = Resource.null_checkpassword;
                dsTextbox3.UnderlinedStyle = false;
                dsTextbox3.BorderColor = Color.DarkRed;
                return;
            }
            if (dsTextbox3.Texts != dsTextbox2.Texts)
            {
                label4.Text = Resource.diff_password;
                dsTextbox3.UnderlinedStyle = false;
                dsTextbox3.BorderColor = Color.DarkRed;
                return;
            }
            // Only Password changes. The boxes are cleared before Close, and no DialogResult is
            // set.
            AppUsername.Password = dsTextbox2.Texts;
            dsTextbox2.Texts = "";
            dsTextbox3.Texts = "";
            Close();
        }

        private void dsTextbox1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                e.Handled = true;
                dsTextbox2.Focus();
            }
        }

        private void dsTextbox2_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                e.Handled = true;
                dsTextbox3.Focus();
            }
        }

        private void dsTextbox3_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                e.Handled = true;
                // Enter in the confirmation box submits as a click would.
                button1.PerformClick();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the two key boxes, their error labels and the button at fixed positions. Only
        /// dsTextbox2 gets a Leave handler.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(password_generator_win.Form6));
            label5 = new Label();
            label4 = new Label();
            label3 = new Label();
            dsTextbox3 = new DSTextbox();
            label2 = new Label();
            dsTextbox2 = new DSTextbox();
            button1 = new Button();
            SuspendLayout();
            label5.AutoSize = true;
            label5.Font = new Font("標楷體", 8.25f, FontStyle.Regular, GraphicsUnit.Point);
            label5.ForeColor = Color.DarkRed;
            label5.Location = new Point(133, 102);
            label5.Name = "label5";
            label5.Size = new Size(0, 11);
            label5.TabIndex = 30;
            label4.AutoSize = true;
            label4.Font = new Font("標楷體", 8.25f, FontStyle.Regular, GraphicsUnit.Point);
            label4.ForeColor = Color.DarkRed;
            label4.Location = new Point(133, 165);
            label4.Name = "label4";
            label4.Size = new Size(0, 11);
            label4.TabIndex = 29;
            label3.AutoSize = true;
            label3.Font = new Font("標楷體", 18f, FontStyle.Italic, GraphicsUnit.Point);
            label3.Location = new Point(16, 127);
            label3.Name = "label3";
            label3.Size = new Size(118, 24);
            label3.TabIndex = 28;
            label3.Text = "確認金鑰:";
            dsTextbox3.BackColor = SystemColors.Window;
            dsTextbox3.BorderColor = Color.RoyalBlue;
            dsTextbox3.BorderFocusColor = Color.HotPink;
            dsTextbox3.BorderSize = 2;
            dsTextbox3.Font = new Font("Sylfaen", 14.25f, FontStyle.Italic, GraphicsUnit.Point);
            dsTextbox3.ForeColor = Color.Navy;
            dsTextbox3.Location = new Point(133, 121);
            dsTextbox3.Margin = new Padding(4);
            dsTextbox3.Multiline = false;
            dsTextbox3.Name = "dsTextbox3";
            dsTextbox3.Padding = new Padding(7);
            dsTextbox3.PasswordChar = true;
            dsTextbox3.Size = new Size(198, 40);
            dsTextbox3.TabIndex = 24;
            dsTextbox3.Texts = "";
            dsTextbox3.UnderlinedStyle = false;
            dsTextbox3.KeyPress += new KeyPressEventHandler(dsTextbox3_KeyPress);
            label2.AutoSize = true;
            label2.Font = new Font("標楷體", 18f, FontStyle.Italic, GraphicsUnit.Point);
            label2.Location = new Point(63, 65);
            label2.Name = "label2";
            label2.Size = new Size(70, 24);
            label2.TabIndex = 27;
            label2.Text = "金鑰:";
            dsTextbox2.BackColor = SystemColors.Window;
            dsTextbox2.BorderColor = Color.RoyalBlue;
            dsTextbox2.BorderFocusColor = Color.HotPink;
            dsTextbox2.BorderSize = 2;
            dsTextbox2.Font = new Font("Sylfaen", 14.25f, FontStyle.Italic, GraphicsUnit.Point);
            dsTextbox2.ForeColor = Color.Navy;
            dsTextbox2.Location = new Point(133, 58);
            dsTextbox2.Margin = new Padding(4);
            dsTextbox2.Multiline = false;
            dsTextbox2.Name = "dsTextbox2";
            dsTextbox2.Padding = new Padding(7);
            dsTextbox2.PasswordChar = true;
            dsTextbox2.Size = new Size(198, 40);
            dsTextbox2.TabIndex = 23;
            dsTextbox2.Texts = "";
            dsTextbox2.UnderlinedStyle = false;
            dsTextbox2.KeyPress += new KeyPressEventHandler(dsTextbox2_KeyPress);
            dsTextbox2.Leave += new EventHandler(dsTextbox2_Leave);
            button1.BackColor = SystemColors.ScrollBar;
            button1.Font = new Font("標楷體", 18f, FontStyle.Bold | FontStyle.Italic, GraphicsUnit.Point);
            button1.Location = new Point(108, 298);
            button1.Name = "button1";
            button1.Size = new Size(126, 51);
            button1.TabIndex = 25;
            button1.Text = "確認修改";
            button1.UseVisualStyleBackColor = false;
            button1.Click += new EventHandler(button1_Click);
            AutoScaleDimensions = new SizeF(7f, 15f);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.SlateGray;
            base.ClientSize = new Size(355, 450);
            base.Controls.Add(label5);
            base.Controls.Add(label4);
            base.Controls.Add(label3);
            base.Controls.Add(dsTextbox3);
            base.Controls.Add(label2);
            base.Controls.Add(dsTextbox2);
            base.Controls.Add(button1);
            base.Icon = (Icon)resources.GetObject("$this.Icon");
            base.Name = "Form6";
            Text = "修改密碼";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
