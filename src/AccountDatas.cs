namespace password_generator_win
{
    /// <summary>
    /// One entry of an account's list. Nothing reads its members yet, so it has none.
    /// </summary>
    public class AccountDatas
    {
    }
}
