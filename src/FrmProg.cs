using System.Windows.Forms;

namespace Pan
{
    /// <summary>
    /// 검색중 진행상황을 label1 에 보여주는 창
    /// </summary>
    public partial class FrmProg : Form
    {
        public FrmProg()
        {
            InitializeComponent();
        }
    }
}
