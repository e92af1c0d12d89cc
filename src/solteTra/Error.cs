namespace solteTra
{
    /// <summary>
    /// Shows errors to the user.
    /// </summary>
    static class Error
    {
        public static void MessageBox(string Message)
        {
            System.Windows.Forms.MessageBox.Show(Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
        }
    }
}
