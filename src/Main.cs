using System.Windows.Forms;

namespace Pan
{
    /// <summary>
    /// Form1 을 띄우는 부모창. Form1.SetParent 로 넘겨받는다.
    /// </summary>
    public class Main : Form
    {
    }
}
