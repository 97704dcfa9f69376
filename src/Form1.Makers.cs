using System;
using System.Windows.Forms;

namespace WindowsFormsApplication1
{
    public partial class Form1 : Form
    {
        private void strINC_Chenge() { throw new NotImplementedException(); }
        private void strINC_Chenge_G90Z() { throw new NotImplementedException(); }
        private void DxfDataChenge_Drill() { throw new NotImplementedException(); }
        private void F18button_poket_Click(object sender, EventArgs e) { throw new NotImplementedException(); }
    }
}
