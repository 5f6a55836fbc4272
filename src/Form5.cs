/*
 * Registration window: collects an account name, a key and the key typed again, checks them, and
 * on confirmation hands a new Username and an empty AccountDatas list to Form2. Every caption
 * comes from the resource object filled by InitFormtext according to the saved language setting.
 * The Leave handlers mark a field red with a message in the small label under it, and clear that
 * mark once the input is acceptable. button1_Click runs the full check. After Form2 closes, its
 * DialogResult decides whether Form1 opens, this form reappears, or this form closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace password_generator_win
{
    public class Form5 : Form
    {
        private IContainer components = null;

        private Label label1;

        private DSTextbox dsTextbox1;

        private Button button1;

        private Label label2;

        private DSTextbox dsTextbox2;

        private Label label3;

        private DSTextbox dsTextbox3;

        private Label label4;

        private Label label5;

        private Label label6;

        private Label label7;

        /// <summary>
        /// Holds the caption and message strings once InitFormtext calls a resource_ch_* method.
        /// The Leave handlers compare label text against these same strings, so the strings must be
        /// loaded before any field can lose focus.
        /// </summary>
        private resource Resource = new resource();

        public Form5()
        {
            InitializeComponent();
            InitFormtext();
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

            Text = Resource.form5_title;
            label1.Text = Resource.userAccount_str;
            label2.Text = Resource.key_str;
            label3.Text = Resource.check_key_str;
            button1.Text = Resource.register_str;
            label7.Text = Resource.regist_remind_str;
        }

        private void dsTextbox2_Leave(object sender, EventArgs e)
        {
            // A key equal to the account name is refused. The message stays in label5 and focus
            // goes back to the key box.
            if (dsTextbox1.Texts == dsTextbox2.Texts && dsTextbox2.Texts != "" && dsTextbox2.Texts != null)
            {
                label5.Text = Resource.same_account;
                dsTextbox2.UnderlinedStyle = false;
                dsTextbox2.BorderColor = Color.DarkRed;
                dsTextbox2.Focus();
                return;
            }
            // The next two checks clear an earlier same_account or null_password message, but only
            // once the key box holds text.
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

        /// <summary>
        /// Clears the empty-account error set by button1_Click once the box has text. An empty box
        /// leaves any error already shown in place.
        /// </summary>
        private void dsTextbox1_Leave(object sender, EventArgs e)
        {
            if (dsTextbox1.Texts != "" && dsTextbox1.Texts != null)
            {
                dsTextbox1.BorderColor = Color.DarkBlue;
                dsTextbox1.UnderlinedStyle = true;
                label6.Text = "";
            }
        }

        /// <summary>
        /// Each empty field gets its own red border and message, so several errors can show at
        /// once. The account and key checks do not stop the method.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (dsTextbox1.Texts == "" || dsTextbox1.Texts == null)
            {
                label6.Text = Resource.null_account;
                dsTextbox1.UnderlinedStyle = false;
                dsTextbox1.BorderColor = Color.DarkRed;
                dsTextbox1.Focus();
            }
            if (dsTextbox2.Texts == "" || dsTextbox2.Texts == null)
            {
                label5.Text = Resource.null_password;
                dsTextbox2.UnderlinedStyle = false;
                dsTextbox2.BorderColor = Color.DarkRed;
            }
            if (dsTextbox3.Texts == "" || dsTextbox3.Texts == null)
            {
                label4.Text = Resource.null_checkpassword;
                dsTextbox3.UnderlinedStyle = false;
                dsTextbox3.BorderColor = Color.DarkRed;
            }
            else
            {
                // A mismatch stops here. The account and key messages set above stay visible.
                if (dsTextbox3.Texts != dsTextbox2.Texts)
                {
                    label4.Text = Resource.diff_password;
                    dsTextbox3.UnderlinedStyle = false;
                    dsTextbox3.BorderColor = Color.DarkRed;
                    return;
                }
                label4.Text = "";
                dsTextbox3.BorderColor = Color.DarkBlue;
                dsTextbox3.UnderlinedStyle = true;
                // Saving goes ahead only with a non-empty account and an OK press. An empty key
                // cannot reach this point, because the confirmation was required to be non-empty
                // and equal to it.
                if (dsTextbox1.Texts != "" && dsTextbox1.Texts != null && MessageBox.Show(Resource.about_str, Resource.about, MessageBoxButtons.OKCancel) == DialogResult.OK)
                {
                    // The folder sits under the user's Documents. Directory.CreateDirectory does
                    // nothing if it already exists.
                    string path = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments) + "/Password Generator";
                    Directory.CreateDirectory(path);
                    Username username = new Username
                    {
                        Name = dsTextbox1.Texts,
                        Password = dsTextbox2.Texts
                    };
                    List<AccountDatas> accountdata = new List<AccountDatas>();
                    // An existing Userdata file is truncated to empty rather than deleted, which
                    // matches the empty list passed to Form2.
                    if (File.Exists(path + "/Userdata"))
                    {
                        File.WriteAllText(path + "/Userdata", "");
                    }
                    // The fields are cleared before hiding, so if Form2 returns No this form
                    // reappears blank.
                    dsTextbox1.Texts = "";
                    dsTextbox2.Texts = "";
                    dsTextbox3.Texts = "";
                    Form2 form2 = new Form2(accountdata, username);
                    // Hiding first leaves only Form2 visible. ShowDialog blocks until Form2
                    // closes.
                    Hide();
                    DialogResult dialogResult = form2.ShowDialog();
                    form2.Dispose();
                    // Yes opens Form1 modally and closes this form after Form1 returns. No reloads
                    // the captions, which picks up any change to the saved language, and shows
                    // this form again. Any other result closes it.
                    if (dialogResult == DialogResult.Yes)
                    {
                        using (Form1 form1 = new Form1())
                        {
                            form1.ShowDialog();
                        }
                        Close();
                    }
                    else if (dialogResult == DialogResult.No)
                    {
                        InitFormtext();
                        Show();
                    }
                    else
                    {
                        Close();
                    }
                }
            }
        }

        /// <summary>
        /// Enter moves to the next field. Handled keeps the key out of the box itself.
        /// </summary>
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
                // Enter in the last box submits by running the same handler as a mouse click.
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
        /// Builds the controls at fixed positions with default captions, which InitFormtext
        /// overwrites right after. Error labels 4 to 6 start empty with zero size and grow through
        /// AutoSize when text is set.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(password_generator_win.Form5));
            label1 = new Label();
            dsTextbox1 = new DSTextbox();
            button1 = new Button();
            label2 = new Label();
            dsTextbox2 = new DSTextbox();
            label3 = new Label();
            dsTextbox3 = new DSTextbox();
            label4 = new Label();
            label5 = new Label();
            label6 = new Label();
            label7 = new Label();
            SuspendLayout();
            label1.AutoSize = true;
            label1.Font = new Font("標楷體", 18f, FontStyle.Italic, GraphicsUnit.Point);
            label1.Location = new Point(54, 56);
            label1.Name = "label1";
            label1.Size = new Size(70, 24);
            label1.TabIndex = 8;
            label1.Text = "帳號:";
            dsTextbox1.BackColor = SystemColors.Window;
            dsTextbox1.BorderColor = Color.RoyalBlue;
            dsTextbox1.BorderFocusColor = Color.HotPink;
            dsTextbox1.BorderSize = 2;
            dsTextbox1.Font = new Font("Sylfaen", 14.25f, FontStyle.Italic, GraphicsUnit.Point);
            dsTextbox1.ForeColor = Color.Navy;
            dsTextbox1.Location = new Point(124, 49);
            dsTextbox1.Margin = new Padding(4);
            dsTextbox1.Multiline = false;
            dsTextbox1.Name = "dsTextbox1";
            dsTextbox1.Padding = new Padding(7);
            dsTextbox1.PasswordChar = false;
            dsTextbox1.Size = new Size(198, 40);
            dsTextbox1.TabIndex = 1;
            dsTextbox1.Texts = "";
            dsTextbox1.UnderlinedStyle = false;
            dsTextbox1.KeyPress += new KeyPressEventHandler(dsTextbox1_KeyPress);
            dsTextbox1.Leave += new EventHandler(dsTextbox1_Leave);
            button1.BackColor = SystemColors.ScrollBar;
            button1.Font = new Font("標楷體", 18f, FontStyle.Bold | FontStyle.Italic, GraphicsUnit.Point);
            button1.Location = new Point(106, 296);
            button1.Name = "button1";
            button1.Size = new Size(126, 51);
            button1.TabIndex = 4;
            button1.Text = "註冊";
            button1.UseVisualStyleBackColor = false;
            button1.Click += new EventHandler(button1_Click);
            label2.AutoSize = true;
            label2.Font = new Font("標楷體", 18f, FontStyle.Italic, GraphicsUnit.Point);
            label2.Location = new Point(54, 120);
            label2.Name = "label2";
            label2.Size = new Size(70, 24);
            label2.TabIndex = 10;
            label2.Text = "金鑰:";
            dsTextbox2.BackColor = SystemColors.Window;
            dsTextbox2.BorderColor = Color.RoyalBlue;
            dsTextbox2.BorderFocusColor = Color.HotPink;
            dsTextbox2.BorderSize = 2;
            dsTextbox2.Font = new Font("Sylfaen", 14.25f, FontStyle.Italic, GraphicsUnit.Point);
            dsTextbox2.ForeColor = Color.Navy;
            dsTextbox2.Location = new Point(124, 113);
            dsTextbox2.Margin = new Padding(4);
            dsTextbox2.Multiline = false;
            dsTextbox2.Name = "dsTextbox2";
            dsTextbox2.Padding = new Padding(7);
            dsTextbox2.PasswordChar = true;
            dsTextbox2.Size = new Size(198, 40);
            dsTextbox2.TabIndex = 2;
            dsTextbox2.Texts = "";
            dsTextbox2.UnderlinedStyle = false;
            dsTextbox2.KeyPress += new KeyPressEventHandler(dsTextbox2_KeyPress);
            dsTextbox2.Leave += new EventHandler(dsTextbox2_Leave);
            label3.AutoSize = true;
            label3.Font = new Font("標楷體", 18f, FontStyle.Italic, GraphicsUnit.Point);
            label3.Location = new Point(7, 182);
            label3.Name = "label3";
            label3.Size = new Size(118, 24);
            label3.TabIndex = 12;
            label3.Text = "確認金鑰:";
            dsTextbox3.BackColor = SystemColors.Window;
            dsTextbox3.BorderColor = Color.RoyalBlue;
            dsTextbox3.BorderFocusColor = Color.HotPink;
            dsTextbox3.BorderSize = 2;
            dsTextbox3.Font = new Font("Sylfaen", 14.25f, FontStyle.Italic, GraphicsUnit.Point);
            dsTextbox3.ForeColor = Color.Navy;
            dsTextbox3.Location = new Point(124, 176);
            dsTextbox3.Margin = new Padding(4);
            dsTextbox3.Multiline = false;
            dsTextbox3.Name = "dsTextbox3";
            dsTextbox3.Padding = new Padding(7);
            dsTextbox3.PasswordChar = true;
            dsTextbox3.Size = new Size(198, 40);
            dsTextbox3.TabIndex = 3;
            dsTextbox3.Texts = "";
            dsTextbox3.UnderlinedStyle = false;
            dsTextbox3.KeyPress += new KeyPressEventHandler(dsTextbox3_KeyPress);
            label4.AutoSize = true;
            label4.Font = new Font("標楷體", 8.25f, FontStyle.Regular, GraphicsUnit.Point);
            label4.ForeColor = Color.DarkRed;
            label4.Location = new Point(124, 220);
            label4.Name = "label4";
            label4.Size = new Size(0, 11);
            label4.TabIndex = 19;
            label5.AutoSize = true;
            label5.Font = new Font("標楷體", 8.25f, FontStyle.Regular, GraphicsUnit.Point);
            label5.ForeColor = Color.DarkRed;
            label5.Location = new Point(124, 157);
            label5.Name = "label5";
            label5.Size = new Size(0, 11);
            label5.TabIndex = 20;
            label6.AutoSize = true;
            label6.Font = new Font("標楷體", 8.25f, FontStyle.Regular, GraphicsUnit.Point);
            label6.ForeColor = Color.DarkRed;
            label6.Location = new Point(124, 93);
            label6.Name = "label6";
            label6.Size = new Size(0, 11);
            label6.TabIndex = 21;
            label7.AutoSize = true;
            label7.Font = new Font("微軟正黑體", 14.25f, FontStyle.Bold, GraphicsUnit.Point);
            label7.ForeColor = Color.DarkRed;
            label7.Location = new Point(44, 458);
            label7.Name = "label7";
            label7.Size = new Size(262, 24);
            label7.TabIndex = 22;
            label7.Text = "提醒:請輸入未曾使用過的密碼";
            AutoScaleDimensions = new SizeF(7f, 15f);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.SlateGray;
            base.ClientSize = new Size(350, 491);
            base.Controls.Add(label7);
            base.Controls.Add(label6);
            base.Controls.Add(label5);
            base.Controls.Add(label4);
            base.Controls.Add(label3);
            base.Controls.Add(dsTextbox3);
            base.Controls.Add(label2);
            base.Controls.Add(dsTextbox2);
            base.Controls.Add(label1);
            base.Controls.Add(dsTextbox1);
            base.Controls.Add(button1);
            base.Icon = (Icon)resources.GetObject("$this.Icon");
            base.Name = "Form5";
            Text = "註冊";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
