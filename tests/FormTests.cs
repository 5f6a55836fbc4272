/*
 * xUnit tests that build the forms, call their private click and leave handlers through
 * reflection, and read private fields by name. They then check labels, borders, focus, the
 * Username and the language setting. Parallel runs are turned off because the tests share
 * Settings.Default and the WinForms focus state. The tests that change the language reset it to 0
 * in finally.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using password_generator_win;
using password_generator_win.Properties;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class FormTests
{
    private static T Field<T>(object form, string name)
    {
        // A wrong or renamed field name makes GetField return null, so the test fails with a
        // NullReferenceException rather than a clear message.
        return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
    }

    private static void Call(object form, string handler)
    {
        // Handlers get a null sender and EventArgs.Empty, so a handler that reads its sender would
        // fail here.
        form.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
    }

    private static resource Texts(Action<resource> language)
    {
        resource texts = new resource();
        language(texts);
        return texts;
    }

    [Fact]
    public void SignUpFlagsEachMissingOrWrongField()
    {
        // This test expects the ch_TW texts, so it relies on default_language being 0 or unknown
        // when it starts.
        resource tw = Texts(r => r.resource_ch_TW());
        Form5 form = new Form5();
        Call(form, "button1_Click");
        Assert.Equal(tw.null_account, Field<Label>(form, "label6").Text);
        Assert.Equal(tw.null_password, Field<Label>(form, "label5").Text);
        Assert.Equal(tw.null_checkpassword, Field<Label>(form, "label4").Text);
        Assert.Equal(Color.DarkRed, Field<DSTextbox>(form, "dsTextbox1").BorderColor);

        Field<DSTextbox>(form, "dsTextbox1").Texts = "alice";
        Field<DSTextbox>(form, "dsTextbox2").Texts = "alice";
        Call(form, "dsTextbox1_Leave");
        Call(form, "dsTextbox2_Leave");
        Assert.Equal("", Field<Label>(form, "label6").Text);
        Assert.Equal(tw.same_account, Field<Label>(form, "label5").Text);

        Field<DSTextbox>(form, "dsTextbox2").Texts = "k1";
        Call(form, "dsTextbox2_Leave");
        Assert.Equal("", Field<Label>(form, "label5").Text);
        Assert.True(Field<DSTextbox>(form, "dsTextbox2").UnderlinedStyle);

        Field<DSTextbox>(form, "dsTextbox3").Texts = "k2";
        Call(form, "button1_Click");
        Assert.Equal(tw.diff_password, Field<Label>(form, "label4").Text);
    }

    [Fact]
    public void EnterInAKeyBoxIsKeptOutAndMovesOn()
    {
        Form5 form = new Form5();
        // Show creates the handles, so focus can move and DSTextbox.Focus takes its posted path.
        form.Show();
        KeyPressEventArgs enter = new KeyPressEventArgs('\r');
        TextBox inner = Field<TextBox>(Field<DSTextbox>(form, "dsTextbox2"), "textBox1");
        // OnKeyPress is protected, so reflection raises the inner box's KeyPress directly.
        // DSTextbox passes it on with the same args, and DoEvents then runs any posted focus move
        // before the assertions.
        typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(inner, new object[] { enter });
        Application.DoEvents();
        Assert.True(enter.Handled);
        Assert.True(Field<DSTextbox>(form, "dsTextbox3").ContainsFocus);
        form.Close();
    }

    [Fact]
    public void ChangeKeyWritesEqualKeysOnly()
    {
        Username user = new Username { Name = "alice", Password = "old" };
        Form6 form = new Form6(user);
        // The form is shown so that closing it disposes it, which the final assertion checks.
        form.Show();
        Field<DSTextbox>(form, "dsTextbox2").Texts = "new";
        Field<DSTextbox>(form, "dsTextbox3").Texts = "other";
        Call(form, "button1_Click");
        Assert.Equal("old", user.Password);
        Assert.True(form.Visible);

        Field<DSTextbox>(form, "dsTextbox3").Texts = "new";
        Call(form, "button1_Click");
        Assert.Equal("new", user.Password);
        Assert.True(form.IsDisposed);
    }

    [Fact]
    public void LanguageSettingChoosesTexts()
    {
        resource cn = Texts(r => r.resource_ch_CN());
        Settings.Default.default_language = 1;
        try
        {
            Form5 form = new Form5();
            Assert.Equal(cn.form5_title, form.Text);
            Assert.Equal(cn.userAccount_str, Field<Label>(form, "label1").Text);
            Assert.NotEqual(Texts(r => r.resource_ch_TW()).form5_title, cn.form5_title);
        }
        finally
        {
            // Only the in-memory value is reset, because nothing was saved in this test.
            Settings.Default.default_language = 0;
        }
    }

    [Fact]
    public void Form2LanguageButtonSwitchesSettingAndEndsWithNo()
    {
        Form2 form = new Form2(new List<AccountDatas>(), new Username { Name = "alice" });
        form.Show();
        try
        {
            Field<Button>(form, "button2").PerformClick();
            Assert.Equal(1, Settings.Default.default_language);
            Assert.Equal(DialogResult.No, form.DialogResult);
        }
        finally
        {
            Settings.Default.default_language = 0;
            // button2_Click saved 1, so the reset is saved as well.
            Settings.Default.Save();
        }
    }
}
