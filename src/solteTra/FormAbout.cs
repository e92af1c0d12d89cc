using System.Windows.Forms;

namespace solteTra
{
    /// <summary>
    /// Shows the program's name and version.
    /// </summary>
    public partial class FormAbout : Form
    {
        public FormAbout()
        {
            InitializeComponent();
            labelNameVersion.Text = Application.ProductName + " " + Application.ProductVersion;
        }
    }
}
