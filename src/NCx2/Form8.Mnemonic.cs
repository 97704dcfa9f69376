using System;
using System.Windows.Forms;

namespace NCx2
{
    public partial class Form8 : Form
    {
        private string NcData_mnemonic(string text) { throw new NotImplementedException(); }
    }
}
