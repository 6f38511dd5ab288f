namespace TELVILIO.My
{
    /// <summary>
    /// The Visual Basic default form instances that the forms reach through My.MyProject.Forms.
    /// </summary>
    internal static class MyProject
    {
        internal static class Forms
        {
            private static TELVILIO.Login m_Login;

            /// <summary>
            /// One Login for the program, made anew when the old one has been disposed.
            /// </summary>
            public static TELVILIO.Login Login
            {
                get
                {
                    if (m_Login == null || m_Login.IsDisposed)
                    {
                        m_Login = new TELVILIO.Login();
                    }
                    return m_Login;
                }
            }
        }
    }
}
