namespace WaveDiagnosticTool.Data
{
    /// <summary>
    /// Who is logged in on this circuit; registered scoped, so each browser connection has its own.
    /// </summary>
    public class LoginState
    {
        public bool IsLoggedIn { get; private set; }
        public string username { get; private set; }
        public string password { get; private set; }

        public void SetLogin(bool isLoggedIn, string username, string password)
        {
            IsLoggedIn = isLoggedIn;
            this.username = username;
            this.password = password;
        }
    }
}
