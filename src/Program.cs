using System;
using System.Configuration;
using System.Windows.Forms;

namespace Pan
{
    static class Program
    {
        /// <summary>
        /// 해당 응용 프로그램의 주 진입점입니다.
        /// configUrl 이 있으면 그 주소의 config 를 내려받아 clsDef.configXml 에 넣고, 없으면 app.config 를 읽는다.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            clsCommon cComm = new clsCommon();
            clsDef.configXml = cComm.fileDownLoadToString(ConfigurationManager.AppSettings["configUrl"]);

            Application.Run(new Form1(args));
        }
    }
}
