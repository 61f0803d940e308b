/*
 * Pairs a TextBox with a changeable flag; the box is fixed when the value is built, and only the
 * flag can change afterwards.
 */
using System.Windows.Forms;

namespace NALYSIS.GUI
{
    struct STRUCT_NCORDER_IO
    {
        private TextBox txtBox;
        private bool bUsed;

        public STRUCT_NCORDER_IO(TextBox txtBox_, bool bUsed_)
        {
            txtBox = txtBox_;
            bUsed = bUsed_;
        }

        public TextBox textBox
        {
            get { return txtBox; }
        }

        public bool used
        {
            get { return bUsed; }
            // As a struct, setting this on a copy leaves other copies unchanged, though every copy
            // refers to the same TextBox.
            set { bUsed = value; }
        }
    }
}
