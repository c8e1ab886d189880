namespace BraleTia
{
    /// <summary>
    /// The main window: it owns the one ApexClass and the board view, and opens every screen.
    /// </summary>
    public partial class Form1 : Form
    {
        public Form1()
        {
            InitializeComponent();
        }
    }
}
