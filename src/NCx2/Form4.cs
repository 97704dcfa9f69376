using System.Windows.Forms;

namespace NCx2
{
    public partial class Form4 : Form
    {
        public static Form4 Form4Instance;

        public string F4richTextBox1 { get; set; }

        public Form4()
        {
            Form4Instance = this;
        }
    }
}
