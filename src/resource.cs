/*
 * Holds every screen string as a public field, and each field is null until one of the two fill
 * methods runs. Each method sets all nineteen fields, so calling the other one later switches
 * every text with nothing left over. Forms make their own instance and pick the method from the
 * saved language setting.
 */
namespace password_generator_win
{
    /// <summary>
    /// The texts of the screens. resource_ch_TW() or resource_ch_CN() fills them in one language.
    /// </summary>
    public class resource
    {
        public string form1_title;
        public string form2_title;
        public string form5_title;
        public string form6_title;
        public string userAccount_str;
        public string key_str;
        public string check_key_str;
        public string register_str;
        public string regist_remind_str;
        public string same_account;
        public string null_account;
        public string null_password;
        public string null_checkpassword;
        public string diff_password;
        public string about;
        public string about_str;
        public string change_keybutton_str;
        /// <summary>
        /// Each language stores the other language's name here, because Form2 shows it on the
        /// button that switches to that language.
        /// </summary>
        public string language_str;
        public string ok_str;

        public void resource_ch_TW()
        {
            form1_title = "密碼產生器";
            form2_title = "帳號";
            form5_title = "註冊";
            // This title is also the caption of Form2's change-key button.
            form6_title = "修改密碼";
            userAccount_str = "帳號:";
            key_str = "金鑰:";
            check_key_str = "確認金鑰:";
            register_str = "註冊";
            regist_remind_str = "提醒:請輸入未曾使用過的密碼";
            same_account = "金鑰不可與帳號相同";
            null_account = "請輸入帳號";
            null_password = "請輸入金鑰";
            null_checkpassword = "請再次輸入金鑰";
            diff_password = "兩次輸入的金鑰不一致";
            about = "注意";
            // The \n splits the notice into two lines wherever it is shown.
            about_str = "註冊將建立新帳號,帳號清單為空,並清空原有的儲存資料。\n按確定繼續,按取消返回。";
            change_keybutton_str = "確認修改";
            language_str = "简体中文";
            ok_str = "確定";
        }

        public void resource_ch_CN()
        {
            // The tests rely on this title differing from the ch_TW one.
            form1_title = "密码生成器";
            form2_title = "账号";
            form5_title = "注册";
            form6_title = "修改密码";
            userAccount_str = "账号:";
            key_str = "密钥:";
            check_key_str = "确认密钥:";
            register_str = "注册";
            regist_remind_str = "提醒:请输入未曾使用过的密码";
            same_account = "密钥不可与账号相同";
            null_account = "请输入账号";
            null_password = "请输入密钥";
            null_checkpassword = "请再次输入密钥";
            diff_password = "两次输入的密钥不一致";
            about = "注意";
            about_str = "注册将建立新账号,账号列表为空,并清空原有的保存数据。\n按确定继续,按取消返回。";
            change_keybutton_str = "确认修改";
            language_str = "繁體中文";
            ok_str = "确定";
        }
    }
}
