namespace password_generator_win
{
    /// <summary>
    /// The account name and its key.
    /// </summary>
    public class Username
    {
        public string Name { get; set; }

        public string Password { get; set; }
    }
}
