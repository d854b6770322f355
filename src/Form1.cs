/*
 * Fills in a court case-search page inside an embedded WebBrowser, then walks that site page by
 * page to collect one case's details and its process lists (기일, 명령, 제출서류, 송달), and turns them into
 * case XML held by _caseInfo. Search parameters come from the static setters, from config test
 * values, or, when launched with arguments, from a meta XML string. The DocumentCompleted handler
 * is a state machine over _nProcGbn: each finished page load is scraped according to the current
 * state, the state is advanced, and the page's goMove script is invoked, which causes the next
 * load. Scraped HTML is cut out between marker comments and cleaned until it parses as XML. At END
 * the XML is shown in the text boxes and in a check-box grid. Saving prunes unchecked sections and
 * rows from the XML, exposes it through Xml and, in command-line mode, posts it to a URL taken
 * from the meta XML.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Text.RegularExpressions;
using System.Net;
using System.Collections.Specialized;

namespace Pan
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Only assigned, through SetParent.
        /// </summary>
        private Main _Main = null;
        /// <summary>
        /// True when the form was built with a non-empty argument array. Form1_Shown then reads its
        /// parameters from _sMeta, and button_save_Click also posts the result to _jspurl.
        /// </summary>
        private bool _bExe = false;
        /// <summary>
        /// Meta XML text. It comes from a fixed file (default constructor or debug argument) or
        /// from the joined command-line arguments, and Form1_Shown reads it with getPanMetaXml only
        /// when _bExe is true.
        /// </summary>
        private string _sMeta = string.Empty;
        /// <summary>
        /// Filled from the meta XML's "suitid" element in command-line mode.
        /// </summary>
        private string _suitId = string.Empty;
        /// <summary>
        /// Target of the POST made by button_save_Click. Filled from the meta XML's "jspurl"
        /// element.
        /// </summary>
        private string _jspurl = string.Empty;
        /// <summary>
        /// Table bound to dataGridView1. initGridAndDT builds its columns, addProcToDataTable fills
        /// it, and deleteCaseXml reads each row's 선택 cell back to decide which Process nodes
        /// survive.
        /// </summary>
        private DataTable _dtProc = new DataTable();

        /// <summary>
        /// Collects case fields and process arrays across several page loads; its CASEXML becomes
        /// the form's result.
        /// </summary>
        private clsCaseInfo _caseInfo = new clsCaseInfo();
        /// <summary>
        /// Static, like the search fields below, so values set on one Form1 are seen by every later
        /// instance until they are overwritten. Passed to makeProcessXml.
        /// </summary>
        private static bool _TOTAL = true;
        /// <summary>
        /// Request values used to fill the site's search form and the initial text boxes.
        /// </summary>
        private static string _strCaseid = string.Empty;
        private static string _strsch_bub_nm = string.Empty;
        private static string _strsa_year = string.Empty;
        private static string _strsch_sa_gbn = string.Empty;
        private static string _strsa_serial = string.Empty;
        private static string _strds_nm = string.Empty;
        /// <summary>
        /// Cut-off for pre-checking grid rows: only processes dated strictly after it start
        /// checked.
        /// </summary>
        private static string _startdt = string.Empty;

        /// <summary>
        /// Passed to makeProcessXml with every process section.
        /// </summary>
        public string _strCom_date = string.Empty;
        /// <summary>
        /// Copied into _caseInfo.str_sabun after the case info is parsed.
        /// </summary>
        public string _strSa_bun = string.Empty;
        /// <summary>
        /// Shown in the case-name box before the scrape, then replaced by the scraped name at END.
        /// </summary>
        public string _strCasename = string.Empty;
        public string _strDangsaja = string.Empty;

        private bool _bFirst = true;
        private int _nCnt = 1;
        /// <summary>
        /// Current step of the scrape as an int value of GBN. It is read and advanced only in
        /// webBrowser1_DocumentCompleted and button_search_Click.
        /// </summary>
        private int _nProcGbn = 0;
        public string _strXml = string.Empty;

        /// <summary>
        /// Result XML. It is set at END and by deleteCaseXml, and cleared by the cancel and close
        /// buttons.
        /// </summary>
        private static string _Xml = "";
        /// <summary>
        /// When true, Form1_Shown moves the form off screen and timer1 submits the search, because
        /// no one can click the search button.
        /// </summary>
        private static bool _fromFrmInput = false;
        /// <summary>
        /// When false (and not _fromFrmInput), the form runs off screen and closes itself with OK
        /// once END is reached, instead of showing the results tab.
        /// </summary>
        private static bool _popup = true;

        // 추가 사건정보
        private string _strDefendant = string.Empty, _strRprice = string.Empty, _strDprice = string.Empty, _strReciveKubun = string.Empty, _strAdd = string.Empty;
        private string _strAppellant_man = string.Empty, _strAppellant_date = string.Empty, _strAppellant_refusedate = string.Empty, _strSaveyn = string.Empty;


        /// <summary>
        /// GIIL=1, COMMAND=2, PAPER=3 and SONGDAL=4 match the option values of the site's section
        /// selector and are passed to goMove as strings. CASEINFO=5, PRESONGDAL=6, END=7, CLOSE=8
        /// and JINHANG=9 are internal states only.
        /// </summary>
        public enum GBN : int { CASESEARCH = 0, GIIL, COMMAND, PAPER, SONGDAL, CASEINFO, PRESONGDAL, END, CLOSE, JINHANG };

        private clsCommon cComm = new clsCommon();
        /// <summary>
        /// Progress window. Its label1 text is changed for each step; it is shown by
        /// button_search_Click and hidden at END and on close.
        /// </summary>
        private FrmProg _fProg = new FrmProg();

        private Boolean _BB = true;

        [System.Runtime.InteropServices.DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern IntPtr GetActiveWindow();

        /// <summary>
        /// Form1_Shown always overwrites _TOTAL: from the "TOTAL" config value in normal mode, or
        /// with true in command-line mode.
        /// </summary>
        public bool TOTAL
        {
            set { _TOTAL = value; }
        }

        /// <summary>
        /// These write-only setters store into static fields that Form1_Shown reads in normal mode.
        /// In command-line mode they are replaced by values from the meta XML.
        /// </summary>
        public string strCaseid
        {
            set { _strCaseid = value; }
        }


        public string strsch_bub_nm
        {
            set { _strsch_bub_nm = value; }
        }


        public string strsa_year
        {
            set { _strsa_year = value; }
        }

        public string strsch_sa_gbn
        {
            set { _strsch_sa_gbn = value; }
        }

        public string strsa_serial
        {
            set { _strsa_serial = value; }
        }

        public string strds_nm
        {
            set { _strds_nm = value; }
        }

        public string startdt
        {
            set { _startdt = value; }
        }

        /// <summary>
        /// Returns the case XML after a finished scrape or a save, and an empty string after cancel
        /// or close.
        /// </summary>
        public string Xml
        {
            get { return _Xml; }
            set { _Xml = value; }
        }

        public bool fromFrmInput
        {
            set { _fromFrmInput = value; }
        }

        /// <summary>
        /// Ignored when the "TEST" config value is "1", which forces the popup mode on.
        /// </summary>
        public bool popup
        {
            set { _popup = value; }
        }

        /// <summary>
        /// Reads the meta text from a fixed file but leaves _bExe false, so Form1_Shown does not
        /// use it.
        /// </summary>
        public Form1()
        {
            InitializeComponent();
            _sMeta = cComm.readFile(@"C:\velvetix\metaXml.xml");

        }

        /// <summary>
        /// With no arguments this behaves like the default constructor, minus the meta file read.
        /// </summary>
        public Form1(string[] args)
        {
            InitializeComponent();
            // commandline arg check
            if (args.Length != 0)
            {
                _bExe = true;
                // This specific first argument turns on clsDef.debug, which enables LogWrite, and
                // takes the meta text from the file instead of the arguments.
                if (args[0] == "test1360")
                {
                    clsDef.debug = true;                    
                    _sMeta = cComm.readFile(@"C:\velvetix\metaXml.xml");                    
                }
                else
                {
                    // Arguments are joined with no separator, '^' becoming a space and '#' a
                    // double quote. For example, the args "<a^x=#1#>" and "</a>" give <a
                    // x="1"></a>.
                    foreach (string s in args)
                    {
                        _sMeta += s.Replace("^", " ").Replace("#", "\"");
                    }
                }
            }

        }

        public void SetParent(Main Main)
        {
            _Main = Main;
        }      

        /// <summary>
        /// Runs once the form is visible: it positions the window, loads the search parameters,
        /// pre-fills the text boxes, starts navigation and prepares the grid. Navigate returns at
        /// once; all further work happens in webBrowser1_DocumentCompleted.
        /// </summary>
        private void Form1_Shown(object sender, EventArgs e)
        {
            try
            {
                button1.Location = new Point(272, 366);
                // Raises the browser above button1; the first search page load brings button1 back
                // on top.
                webBrowser1.BringToFront();
                Application.DoEvents();

                if (!_bExe)
                {
                    if (cComm.getConfig("TOTAL").Equals("1")) { _TOTAL = true; }
                    else { _TOTAL = false; }

                    // A zero size at a far-off manual position keeps the form out of sight while
                    // it still runs its browser.
                    if (_fromFrmInput)
                    {
                        Size = new Size(0, 0);
                        this.StartPosition = FormStartPosition.Manual;
                        Location = new Point(3000, 3000);
                    }
                    else
                    {
                        // The test config forces the visible popup mode before _popup is checked.
                        if (cComm.getConfig("TEST").Equals("1")) _popup = true;

                        if (_popup)
                        {
                            this.StartPosition = FormStartPosition.CenterScreen;
                        }
                        else
                        {
                            Size = new Size(0, 0);
                            this.StartPosition = FormStartPosition.Manual;
                            Location = new Point(3000, 3000);
                        }
                    }

                    // The test config replaces every search parameter with fixed sample values.
                    if (cComm.getConfig("TEST").Equals("1"))
                    {
                        _strCaseid = "1111";
                        _strsa_serial = "63913";
                        _strds_nm = "가나다상사";
                        _strsch_bub_nm = "인천지방법원";
                        _strsch_sa_gbn = "가합";
                        _strsa_year = "2018";
                        _startdt = "2021.04.01";
                    }
                }
                else
                {
                    this.StartPosition = FormStartPosition.CenterScreen;
                    _popup = true;
                    _TOTAL = true;

                    // In command-line mode each search field is the text of the meta XML element
                    // with the given name.
                    _strCaseid = cComm.getPanMetaXml("caseid", _sMeta);
                    _strsa_serial = cComm.getPanMetaXml("serial", _sMeta);
                    _strds_nm = cComm.getPanMetaXml("ds_nm", _sMeta);
                    _strsch_bub_nm = cComm.getPanMetaXml("bub_nm", _sMeta);
                    _strsch_sa_gbn = cComm.getPanMetaXml("sa_gbn", _sMeta);
                    _strsa_year = cComm.getPanMetaXml("sa_year", _sMeta);
                    _startdt = cComm.getPanMetaXml("startdt", _sMeta);
                    _suitId = cComm.getPanMetaXml("suitid", _sMeta);
                    _jspurl = cComm.getPanMetaXml("jspurl", _sMeta);
                }

                // Placeholder values until showCaseInfo replaces them at END. Both party boxes get
                // _strds_nm here.
                textBox_caseId.Text = _strCaseid;
                textBox_caseNo.Text = _strsa_serial;
                textBox_caseName.Text = _strCasename;
                textBox_wongo.Text = _strds_nm;
                textBox_pigo.Text = _strds_nm;
                textBox_jaepanbu.Text = _strsch_bub_nm;

                Application.DoEvents();

                // The query selects court, year and case type. The serial number and party name
                // are typed into the page later by searchCase.
                string _url = "http://safind.scourt.go.kr/sf/mysafind.jsp?sch_bub_nm=" + _strsch_bub_nm + "&sa_year=" + _strsa_year + "&sch_sa_gbn=" + _strsch_sa_gbn;
                webBrowser1.Navigate(_url);

                initGridAndDT();

            }
            catch (Exception ex) { MessageBox.Show(ex.ToString()); }
        }


        /// <summary>
        /// Called after every load the browser makes; only a fully complete document is processed.
        /// Each branch scrapes what the current state expects, moves _nProcGbn on and calls goMove,
        /// which causes the next call. A page outside the site's servlet address ends the form with
        /// Abort.
        /// </summary>
        private void webBrowser1_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            if (webBrowser1.ReadyState == WebBrowserReadyState.Complete)
            {

                // Lower-case tags are turned upper-case so the string searches and XPath paths
                // such as TBODY/TR match. The quoted "head", "col" and "cell01" values are
                // unquoted to match the header markup that getStrValue builds.
                string strHtml = webBrowser1.Document.Body.InnerHtml;
                strHtml = strHtml.Replace("CAPTION>".ToLower(), "CAPTION>").Replace("<TR".ToLower(), "<TR").Replace("/TR>".ToLower(), "/TR>").Replace("<TH".ToLower(), "<TH").Replace("/TH>".ToLower(), "/TH>").Replace("<TD".ToLower(), "<TD").Replace("/TD>".ToLower(), "/TD>").Replace("</TABLE>".ToLower(), "</TABLE>").Replace("<TABLE".ToLower(), "<TABLE").Replace("<TBODY".ToLower(), "<TBODY").Replace("/TBODY>".ToLower(), "/TBODY>").Replace("COLOR".ToLower(), "COLOR")
                    .Replace(@"""head""", "head").Replace(@"""col""", "col").Replace(@"""cell01""", "cell01");
                
                // First load of the search page. When a party name is known, the state moves to
                // CASEINFO before the form is filled, so the next load, the result page, is read
                // as case info.
                if (_nProcGbn == (int)GBN.CASESEARCH)
                {
                    if (_strds_nm.Length > 0)
                    {
                        _nProcGbn = (int)GBN.CASEINFO;
                        
                        // In off-screen mode the timer submits the search through CatchProcess,
                        // because searchCase(false) below only fills the fields.
                        if (_fromFrmInput) timer1.Start();

                        _fProg.label1.Text = "사건 찾는중...";
                        Application.DoEvents();
                        searchCase(false);
                    }

                    // Puts the search button over the browser so the user can submit the filled
                    // form.
                    button1.BringToFront();
                }

                // 대법원 조회결과 클릭했을때
                else if (_nProcGbn == (int)GBN.CASEINFO)//5
                {
                    // The case-info page: its fields are scraped, the state moves to JINHANG and
                    // goMove("0") reloads the page to find the section list.
                    if (webBrowser1.Document.Url.AbsoluteUri.Contains(@"https://safind.scourt.go.kr/sf/servlet/SFSuperSvl"))
                    {
                        _fProg.label1.Text = "사건정보 가져오는중...";
                        Application.DoEvents();
                        getCaseInfo();
                        _nProcGbn = (int)GBN.JINHANG;//9;
                        webBrowser1.Document.InvokeScript("goMove", new string[] { "0" });

                        // 스크립트 가 호출되고 SFSuperSvil 로 이동하면 콜백으로 다음 스크립트 호출하기 위해 타이머 다시 정지
                        if (_fromFrmInput) timer1.Stop();
                    }

                    else
                    {
                        DialogResult = DialogResult.Abort;
                        Close();
                    }
                }

                else if (_nProcGbn == (int)GBN.JINHANG)//9
                {
                    // Jumps to the first section the page offers. For example, a page offering
                    // only options 3 and 4 moves to PAPER and calls goMove("3").
                    if (webBrowser1.Document.Url.AbsoluteUri.Contains(@"https://safind.scourt.go.kr/sf/servlet/SFSuperSvl"))
                    {
                        // 항목명에 대한 옵션에 맞는 항목이 있는지 검색
                        if (strHtml.Contains(@"<option value=""1"">기 일</option>")) _nProcGbn = (int)GBN.GIIL; //1
                        else if (strHtml.Contains(@"<option value=""2"">명 령</option>")) _nProcGbn = (int)GBN.COMMAND;//2
                        else if (strHtml.Contains(@"<option value=""3"">제출서류</option>")) _nProcGbn = (int)GBN.PAPER;//3
                        else if (strHtml.Contains(@"<option value=""4"">송 달</option>")) _nProcGbn = (int)GBN.SONGDAL;//4
                        else _nProcGbn = (int)GBN.END;

                        // END has no page of its own, so "0" is sent instead; otherwise the state
                        // number equals the option value.
                        webBrowser1.Document.InvokeScript("goMove",new string[]{ _nProcGbn == (int)GBN.END ? "0" : _nProcGbn.ToString()} );
                        if (_fromFrmInput) timer1.Stop();
                    }

                    else
                    {
                        DialogResult = DialogResult.Abort;
                        Close();
                    }
                }

                else if (_nProcGbn == (int)GBN.GIIL)//1
                {
                    if (webBrowser1.Document.Url.AbsoluteUri.Contains(@"https://safind.scourt.go.kr/sf/servlet/SFSuperSvl"))
                    {
                        _fProg.label1.Text = "기일정보 가져오는중...";
                        Application.DoEvents();
                        getProcess("기일");
                        // The next section is chosen from options on the page just read, so
                        // sections the court does not offer are skipped. If no later option exists
                        // the state moves to END and goMove("0") makes the final reload.
                        if (strHtml.Contains(@"<option value=""2"">명 령</option>")) _nProcGbn = (int)GBN.COMMAND;
                        else if (strHtml.Contains(@"<option value=""3"">제출서류</option>")) _nProcGbn = (int)GBN.PAPER;
                        else if (strHtml.Contains(@"<option value=""4"">송 달</option>")) _nProcGbn = (int)GBN.SONGDAL;
                        else _nProcGbn = (int)GBN.END;

                        webBrowser1.Document.InvokeScript("goMove", new string[] { _nProcGbn == (int)GBN.END ? "0" : _nProcGbn.ToString() });
                        if (_fromFrmInput) timer1.Stop();
                    }

                    else
                    {
                        this.Close();
                    }
                }

                else if (_nProcGbn == (int)GBN.COMMAND)//2
                {
                    // Same pattern as GIIL. Only sections after 명령 are considered next.
                    if (webBrowser1.Document.Url.AbsoluteUri.Contains(@"https://safind.scourt.go.kr/sf/servlet/SFSuperSvl"))
                    {
                        _fProg.label1.Text = "명령정보 가져오는중...";
                        Application.DoEvents();
                        getProcess("명령");
                        // If neither later option exists the state moves to END.
                        if (strHtml.Contains(@"<option value=""3"">제출서류</option>")) _nProcGbn = (int)GBN.PAPER;
                        else if (strHtml.Contains(@"<option value=""4"">송 달</option>")) _nProcGbn = (int)GBN.SONGDAL;
                        else _nProcGbn = (int)GBN.END;

                        webBrowser1.Document.InvokeScript("goMove", new string[] { _nProcGbn == (int)GBN.END ? "0" : _nProcGbn.ToString() });

                        if (_fromFrmInput) timer1.Stop();
                    }

                    else
                    {
                        DialogResult = DialogResult.Abort;
                        this.Close();
                    }
                }

                else if (_nProcGbn == (int)GBN.PAPER)//3
                {
                    // When 송달 is offered the state goes to PRESONGDAL rather than SONGDAL, so the
                    // first 송달 load is not scraped but prepared. That is why "4" is passed as a
                    // literal here.
                    if (webBrowser1.Document.Url.AbsoluteUri.Contains(@"https://safind.scourt.go.kr/sf/servlet/SFSuperSvl"))
                    {
                        _fProg.label1.Text = "제출서류정보 가져오는중...";
                        Application.DoEvents();
                        getProcess("제출서류");
                        
                        // 성남지원에 송달정보가 안나타남 송달 항목존재여부 체크
                        if (strHtml.Contains(@"<option value=""4"">송 달</option>")) _nProcGbn = (int)GBN.PRESONGDAL;
                        else _nProcGbn = (int)GBN.END;
                        webBrowser1.Document.InvokeScript("goMove", new string[] { _nProcGbn == (int)GBN.END ? "0" : "4" });
                        if (_fromFrmInput) timer1.Stop();
                    }
                    else
                    {
                        DialogResult = DialogResult.Abort;
                        this.Close();
                    }
                }

                else if (_nProcGbn == (int)GBN.PRESONGDAL)//6
                {
                    // After checkProcessGbn ticks the 송달 option on the loaded page, goMove("4")
                    // loads the section again. That second load arrives in the SONGDAL branch and
                    // is the one scraped.
                    if (webBrowser1.Document.Url.AbsoluteUri.Contains(@"https://safind.scourt.go.kr/sf/servlet/SFSuperSvl"))
                    {
                        //송달검색 스크립트 이벤트 셋관련 스크립트는 navigate 이벤트가 씹혀서 여기에서 스크립트 콜
                        _fProg.label1.Text = "송달정보 가져오는중...";
                        Application.DoEvents();
                        _nProcGbn = (int)GBN.SONGDAL;
                        checkProcessGbn();
                        webBrowser1.Document.InvokeScript("goMove", new string[] { "4" });
                    }
                    else
                    {
                        DialogResult = DialogResult.Abort;
                        this.Close();
                    }
                }

                else if (_nProcGbn == (int)GBN.SONGDAL)//4
                {
                    // Last section: after scraping, goMove("0") causes one more load, which
                    // reaches the END branch.
                    if (webBrowser1.Document.Url.AbsoluteUri.Contains(@"https://safind.scourt.go.kr/sf/servlet/SFSuperSvl"))
                    {
                        _fProg.label1.Text = "송달정보 가져오는중...";
                        Application.DoEvents();
                        getProcess("송달");
                        _nProcGbn = (int)GBN.END;
                        
                        webBrowser1.Document.InvokeScript("goMove", new string[] { "0" });
                    }
                    else
                    {
                        DialogResult = DialogResult.Abort;
                        this.Close();
                    }
                }

                // 가져오기 끝                            
                else if (_nProcGbn == (int)GBN.END)//7
                {
                    // showProcess reads CASEXML, so it runs before the case is added to the total
                    // XML. Setting CLOSE leaves no branch for any later load, so the scrape stops.
                    showCaseInfo();
                    showProcess();

                    _nProcGbn = (int)GBN.CLOSE;//8;
                    _caseInfo.addCaseToTotalXml();

                    _Xml = _caseInfo.CASEXML;

                    if (!_popup)
                    {
                        DialogResult = DialogResult.OK;
                        this.Close();
                    }

                    // In popup mode the form stays open on the case-info tab so the user can
                    // choose rows and save.
                    tabControl1.SelectedIndex = 1;
                    _fProg.Hide();

                    button1.Visible = false;
                }
            }
        }

        /// <summary>
        /// Scrapes the process list of the current section. The table between the tableHor marker
        /// comments is cut out, comments, images and &amp;nbsp; are stripped, the result is parsed
        /// as XML, each body row becomes a row of strArrProcesses, and makeProcessXml adds them
        /// under the procGbn label. Early returns add nothing for that section.
        /// </summary>
        private void getProcess(string procGbn)
        {
            try
            {

                string strHtml = webBrowser1.Document.Body.InnerHtml;
                strHtml = strHtml.Replace("CAPTION>".ToLower(), "CAPTION>").Replace("<TR".ToLower(), "<TR").Replace("/TR>".ToLower(), "/TR>").Replace("<TH".ToLower(), "<TH").Replace("/TH>".ToLower(), "/TH>").Replace("<TD".ToLower(), "<TD").Replace("/TD>".ToLower(), "/TD>").Replace("</TABLE>".ToLower(), "</TABLE>").Replace("<TABLE".ToLower(), "<TABLE").Replace("<TBODY".ToLower(), "<TBODY").Replace("/TBODY>".ToLower(), "/TBODY>").Replace("COLOR".ToLower(), "COLOR");


                // The site's text for a section with no entries.
                if (strHtml.Contains(@"해당 진행내용이 없습니다.")) return;

                string strCaption = string.Empty;
                string strProcess = string.Empty;

                // The caption is only checked for presence, as a sign that the page layout is as
                // expected; if it is missing the form aborts.
                int indx = strHtml.IndexOf("<CAPTION>진행내용리스트</CAPTION>");

                if (indx > 0) strCaption = strHtml.Substring(indx + "<CAPTION>진행내용리스트</CAPTION>".Length).Trim();
                else { MessageBox.Show("대법원사이트가 변경된것 같습니다!\r\r관리자에게 연락하세요!", @"strHtml.IndexOf(""<CAPTION>진행내용리스트</CAPTION>"")"); DialogResult = DialogResult.Abort; Close(); return; }

                // 대신에 테이블만 전부 가져옴. 원고, 피고, 신청인, 채권자 가 모두 다르기때문에
                int indx_start = strHtml.IndexOf("<!-- tableHor-->");
                if (indx_start < 0)
                {
                    return;
                }
                int indx_end = strHtml.IndexOf("<!-- //tableHor  -->");
                if (indx_end < 0)
                {
                    return;
                }
                // Keeps the start marker and stops just before the end marker. For example,
                // markers at 100 and 250 give 150 characters; the start marker is removed on the
                // next line.
                strProcess = strHtml.Substring(indx_start, indx_end - indx_start);
                // &nbsp; is removed because it is not one of XML's predefined entities, so the
                // parser in getDocRoot would reject it.
                strProcess = strProcess.Replace("<!-- tableHor-->","").Replace("</thead>","</THead>").Replace("&nbsp;", "").Trim();

                string strColor = string.Empty;

                // get rid of meaningless comment tags
                string prcpattern = @"<!--.*?\s-->";
                MatchCollection prcMatches = Regex.Matches(strProcess, prcpattern, RegexOptions.IgnoreCase | RegexOptions.ExplicitCapture);
                foreach (Match mt in prcMatches)
                {
                    strProcess = strProcess.Replace(mt.Value, "");   
                }

                string imgPattern = "<img.[\\s\\S]*?>";

                // Image tags are removed because HTML leaves them unclosed, which would break XML
                // parsing.
                prcMatches = Regex.Matches(strProcess, imgPattern, RegexOptions.IgnoreCase|RegexOptions.ExplicitCapture);
                foreach (Match mt in prcMatches)
                {
                    strProcess = strProcess.Replace(mt.Value, "");
                }                

                // <br> is unclosed like <img>. Turning it into \r keeps line breaks in InnerText
                // and avoids a parse error.
                strProcess = strProcess.Replace(@"<br>", "\r").Replace(@"<BR>","\r");

                clsCommon.doc_root dcProc = cComm.getDocRoot(strProcess);

                // Only TBODY rows are taken, so header rows outside TBODY are not copied.
                XmlNodeList rows = dcProc.root.SelectNodes("descendant::TBODY/TR");
                // Four columns per row. A row with more child nodes throws an index error, which
                // the catch below reports in a message box.
                _caseInfo.strArrProcesses = new string[rows.Count, 4];
                
                for (int row = 0; row < rows.Count; row++)
                {
                    for (int col = 0; col < rows[row].ChildNodes.Count; col++)
                    {
                        _caseInfo.strArrProcesses[row, col] = removeHtmlTag(rows[row].ChildNodes[col].InnerText);
                    }
                }


                // strColor stays empty in this path.
                _caseInfo.makeProcessXml(procGbn, _caseInfo.strArrProcesses, strColor, _TOTAL , _strCom_date, _fromFrmInput);

            }
            catch (Exception ex) { MessageBox.Show(ex.ToString(), ex.TargetSite.ToString()); }
        }

        /// <summary>
        /// Reads the process list with string splits instead of XML parsing. The table after the
        /// 진행내용리스트 caption is split on &lt;TR&gt; and then on &lt;/TD&gt;, and only pieces
        /// containing "cell0" are kept as data rows.
        /// </summary>
        private void getProcess_old(string procGbn)
        {

            string strHtml = webBrowser1.Document.Body.InnerHtml;
            strHtml = strHtml.Replace("CAPTION>".ToLower(), "CAPTION>").Replace("<TR".ToLower(), "<TR").Replace("/TR>".ToLower(), "/TR>").Replace("<TH".ToLower(), "<TH").Replace("/TH>".ToLower(), "/TH>").Replace("<TD".ToLower(), "<TD").Replace("/TD>".ToLower(), "/TD>").Replace("</TABLE>".ToLower(), "</TABLE>").Replace("<TABLE".ToLower(), "<TABLE").Replace("<TBODY".ToLower(), "<TBODY").Replace("/TBODY>".ToLower(), "/TBODY>").Replace("COLOR".ToLower(), "COLOR");

            // 진행내용 없으면 처리 ex) 대구중부지원 민사접수과 사건번호:2017너12654
            if (strHtml.Contains(@"해당 진행내용이 없습니다.")) return;

            string strCaption = string.Empty;
            string strProcess = string.Empty;

            // 진금소액에서 가져오는 항목들은 서로 다르기때문에 캡션기준으로 가져옴
            int indx = strHtml.IndexOf("<CAPTION>진행내용리스트</CAPTION>");

            if (indx > 0) strCaption = strHtml.Substring(indx + "<CAPTION>진행내용리스트</CAPTION>".Length).Trim();
            else { MessageBox.Show("대법원사이트가 변경된것 같습니다!\r\r관리자에게 연락하세요!", @"strHtml.IndexOf(""<CAPTION>진행내용리스트</CAPTION>"")"); DialogResult = DialogResult.Abort; Close(); return; }

            // Cuts at the first </TABLE> after the caption, so only the process table is split.
            strProcess = strCaption.Remove(strCaption.IndexOf("</TABLE>")).Replace("<TBODY>", "").Replace("</TBODY>", "").Trim();
            
            strProcess = strProcess.Substring(strProcess.IndexOf("<TR>"));
            string[] sTR = { "<TR>" };
            string[] sTD = { "</TD>" };

            string[] strs = strProcess.Split(sTR, StringSplitOptions.RemoveEmptyEntries);

            // One row fewer than the pieces, because the first piece is taken as the header; row i
            // is stored at index i-1.
            _caseInfo.strArrProcesses = new string[strs.Length - 1, 4];

            string strColor = string.Empty;

            for (int i = 0; i < strs.Length; i++)
            {
                if (strs[i].Contains("cell0"))
                {
                    string[] tds = strs[i].Split(sTD, StringSplitOptions.RemoveEmptyEntries);

                    // 색깔 가져오기
                    if (strColor.Equals(""))
                    {
                        // Only the first colour found is kept. For example, "COLOR: #ff0000\">"
                        // becomes "#ff0000" after the two Replace calls.
                        string colPattern = "COLOR.*?>";
                        Match cm = Regex.Match(strs[i], colPattern, RegexOptions.IgnoreCase | RegexOptions.ExplicitCapture);
                        if (cm.Success)
                        {
                            string res = cm.Value;
                            res = res.Replace("COLOR:", "").Replace(@""">", "").Trim();
                            strColor = res;
                        }
                    }

                    // Length - 1 skips the piece after the last </TD>, which is not a cell.
                    for (int j = 0; j < tds.Length - 1; j++)
                    {
                        _caseInfo.strArrProcesses[i - 1, j] = removeHtmlTag(tds[j].Trim());
                    }
                }
            }

            _caseInfo.makeProcessXml(procGbn, _caseInfo.strArrProcesses, strColor, _TOTAL, _strCom_date, _fromFrmInput);
        }

        /// <summary>
        /// Strips comments, then opening, closing and self-closing tags with optional attributes,
        /// then &amp;nbsp;, and trims. For example, "&lt;b&gt;X&lt;/b&gt;&amp;nbsp;" becomes "X".
        /// Tag names must be letters only, so a tag like &lt;h1&gt; is left in place.
        /// </summary>
        public string removeHtmlTag(string source)
        {
            string res = string.Empty;

            string pattern_comment = @"<!--.*?-->";
            res = Regex.Replace(source, pattern_comment, "");

            string pattern_tags = @"<(/)?([a-zA-Z]*)(\s[a-zA-Z]*=[^>]*)?(\s)*(/)?>";
            res = Regex.Replace(res, pattern_tags, "");

            return res.Replace("&nbsp;","").Trim();
        }

        /// <summary>
        /// Puts the search parameters into the site's form: the court, year and case-type options
        /// whose trimmed text equals the parameter are marked, and the serial and party-name inputs
        /// get their values. When invokescript is true, the page's SearchSano script then submits
        /// the form.
        /// </summary>
        private void searchCase(bool invokescript)
        {
            try
            {
                string strHtml = webBrowser1.Document.Body.InnerHtml;
                LogWrite(strHtml, @"c:\velvetix\log\panlog_searchCase.txt");


                HtmlElementCollection selects = webBrowser1.Document.GetElementsByTagName("SELECT");
                HtmlElementCollection sch_bub_nms = selects.GetElementsByName("sch_bub_nm");
                HtmlElementCollection sel_sa_years = selects.GetElementsByName("sel_sa_year");
                HtmlElementCollection sa_gubuns = selects.GetElementsByName("sa_gubun");

                // Only the court selector is checked; the year and case-type selectors are indexed
                // at [0] directly.
                if (sch_bub_nms.Count < 1)
                {
                    MessageBox.Show("대법원사이트에서 법원명선택버튼을 가져오지 못했습니다.");
                    DialogResult = DialogResult.Abort;
                    Close();
                    return;
                }

                // 전국법원 선택
                HtmlElementCollection opts = sch_bub_nms[0].GetElementsByTagName("OPTION");
                HtmlElementCollection opts2 = sel_sa_years[0].GetElementsByTagName("OPTION");
                HtmlElementCollection opts3 = sa_gubuns[0].GetElementsByTagName("OPTION");

                for (int i = 0; i < opts.Count; i++)
                {
                    if (opts[i].InnerText.Trim().Equals(_strsch_bub_nm.Trim()))
                    {
                        opts[i].SetAttribute("selected", "false");
                        break;
                    }
                }
                
                for (int i = 0; i < opts2.Count; i++)
                {
                    if (opts2[i].InnerText.Trim().Equals(_strsa_year.Trim()))
                    {
                        opts2[i].SetAttribute("selected", "false");
                        break;
                    }
                }

                for (int i = 0; i < opts3.Count; i++)
                {
                    // Skips options without text before comparing.
                    if (opts3[i].InnerText != null)
                    {
                        if (opts3[i].InnerText.Trim().Equals(_strsch_sa_gbn.Trim()))
                        {
                            opts3[i].SetAttribute("selected", "false");
                            break;
                        }
                    }
                }

                HtmlElementCollection inputs = webBrowser1.Document.GetElementsByTagName("INPUT");
                HtmlElementCollection sa_serials = inputs.GetElementsByName("sa_serial");

                for (int i = 0; i < sa_serials.Count; i++)
                    sa_serials[i].SetAttribute("value", _strsa_serial);

                HtmlElementCollection ds_nms = inputs.GetElementsByName("ds_nm");

                foreach (HtmlElement el in ds_nms)
                {
                    el.SetAttribute("value", _strds_nm);
                }

                for (int i = 0; i < ds_nms.Count; i++)
                    ds_nms[i].SetAttribute("value", _strds_nm);

                // True from the search button and the timer, false from the first page load, where
                // the form is only filled.
                if (invokescript)
                    webBrowser1.Document.InvokeScript("SearchSano");
            }
            catch (Exception ex) { MessageBox.Show(ex.ToString()); }
        }

        /// <summary>
        /// Reads the case-details table, found between the tableVer marker comments and cleaned of
        /// comments and &amp;nbsp;, into _caseInfo through getCaseInfo_sub, then builds the case
        /// XML. If a marker is missing it returns before makeCaseInfoXml, so no case XML is made
        /// from this page.
        /// </summary>
        private void getCaseInfo()
        {
            try
            {

                string strHtml = webBrowser1.Document.Body.InnerHtml;
                strHtml = strHtml.Replace("CAPTION>".ToLower(), "CAPTION>").Replace("<TR".ToLower(), "<TR").Replace("/TR>".ToLower(), "/TR>").Replace("<TH".ToLower(), "<TH").Replace("/TH>".ToLower(), "/TH>").Replace("<TD".ToLower(), "<TD").Replace("/TD>".ToLower(), "/TD>").Replace("</TABLE>".ToLower(), "</TABLE>").Replace("<TABLE".ToLower(), "<TABLE").Replace("<TBODY".ToLower(), "<TBODY").Replace("/TBODY>".ToLower(), "/TBODY>").Replace("COLOR".ToLower(), "COLOR").Replace(@"""head""", "head").Replace(@"""col""", "col").Replace(@"""cell01""", "cell01");

                // 대신에 테이블만 전부 가져옴. 원고, 피고, 신청인, 채권자 가 모두 다르기때문에
                int indx_start = strHtml.IndexOf("<!-- tableVer  -->");
                if (indx_start < 0)
                {
                    return;
                }
                int indx_end = strHtml.IndexOf("<!-- //tableVer  -->");
                if (indx_end < 0)
                {
                    return;
                }
                string strHtmlTable = strHtml.Substring(indx_start, indx_end - indx_start);
                strHtmlTable = strHtmlTable.Replace("<!-- tableVer  -->","").Replace("&nbsp;", "").Trim();


                // get rid of meaningless comment tags
                string prcpattern = @"<!--.*?\s-->";
                MatchCollection prcMatches = Regex.Matches(strHtmlTable, prcpattern, RegexOptions.IgnoreCase | RegexOptions.ExplicitCapture);
                foreach (Match mt in prcMatches)
                {
                    strHtmlTable = strHtmlTable.Replace(mt.Value, "");
                }

                // Set before parsing so the case XML carries the requested case id.
                _caseInfo.strCase_id = _strCaseid;
                getCaseInfo_sub(strHtmlTable, ref _caseInfo  );

                _caseInfo.str_sabun = _strSa_bun;
                _caseInfo.makeCaseInfoXml();
            }
            catch (Exception ex) { MessageBox.Show(ex.TargetSite.ToString() + "\r" + ex.ToString(), ex.StackTrace); }
        }

        /// <summary>
        /// Walks every TH in the parsed table and, when its trimmed text equals a known label,
        /// stores the trimmed text of the node right after it. Unknown labels are ignored, and a
        /// repeated label keeps the last value. A TH with no following node throws; the catch shows
        /// the error and the remaining headers are skipped.
        /// </summary>
        private void getCaseInfo_sub(string sCaseInfoXml , ref clsCaseInfo _caseInfo  )
        {
            try {
                // xml parsing                
                clsCommon.doc_root doc = cComm.getDocRoot(sCaseInfoXml);

                XmlNodeList ths = doc.root.SelectNodes("descendant::TH");
                
                 foreach(XmlNode th in ths)
                 {
                     if(th.InnerText.Trim()=="사건번호") _caseInfo.strSa_no =th.NextSibling.InnerText.Trim();
                    else if(th.InnerText.Trim()=="사건명") _caseInfo.strSa_nm=th.NextSibling.InnerText.Trim();
                    else if(th.InnerText.Trim()=="원고") _caseInfo.strRMan_nm=th.NextSibling.InnerText.Trim();
                    else if(th.InnerText.Trim()=="피고") _caseInfo.strDefendant=th.NextSibling.InnerText.Trim();
                    else if(th.InnerText.Trim()=="재판부") _caseInfo.strCourt=th.NextSibling.InnerText.Trim();
                    else if(th.InnerText.Trim()=="접수일") _caseInfo.strRecieve_dt=th.NextSibling.InnerText.Trim();
                    else if(th.InnerText.Trim()=="종국결과") _caseInfo.strResult=th.NextSibling.InnerText.Trim();
                    else if(th.InnerText.Trim()=="원고소가") _caseInfo.strRprice=th.NextSibling.InnerText.Trim();
                    else if(th.InnerText.Trim()=="피고소가") _caseInfo.strDprice=th.NextSibling.InnerText.Trim();
                    else if(th.InnerText.Trim()=="수리구분") _caseInfo.strReciveKubun=th.NextSibling.InnerText.Trim();
                    else if(th.InnerText.Trim()=="병합구분") _caseInfo.strAdd=th.NextSibling.InnerText.Trim();

                    else if (th.InnerText.Trim() == "상소인") _caseInfo.strAppellant_man = th.NextSibling.InnerText.Trim();
                    else if (th.InnerText.Trim() == "상소일") _caseInfo.strAppellant_date = th.NextSibling.InnerText.Trim();
                    else if (th.InnerText.Trim() == "상소각하일") _caseInfo.strAppellant_refusedate =th.NextSibling.InnerText.Trim();
                    else if (th.InnerText.Trim() == "보존여부") _caseInfo.strSaveyn = th.NextSibling.InnerText.Trim();

                    else if (th.InnerText.Trim() == "인지액") _caseInfo.strInjiAmt = th.NextSibling.InnerText.Trim();
                    else if (th.InnerText.Trim() == "판결도달일") _caseInfo.strPanDt = th.NextSibling.InnerText.Trim();
                    else if (th.InnerText.Trim() == "확정일") _caseInfo.strConfirmDt = th.NextSibling.InnerText.Trim();


                 }
            }
            catch (Exception ex) { MessageBox.Show(ex.ToString(), ex.TargetSite.ToString()); }
        }

        /// <summary>
        /// Reads the case fields by header text with getStrValue, then the recent-dates table, then
        /// builds the case XML. Labels carry trailing spaces to match the markup exactly.
        /// </summary>
        private void getCaseInfo_old()
        {
            try
            {

                string strHtml = webBrowser1.Document.Body.InnerHtml;
                strHtml = strHtml.Replace("CAPTION>".ToLower(), "CAPTION>").Replace("<TR".ToLower(), "<TR").Replace("/TR>".ToLower(), "/TR>").Replace("<TH".ToLower(), "<TH").Replace("/TH>".ToLower(), "/TH>").Replace("<TD".ToLower(), "<TD").Replace("/TD>".ToLower(), "/TD>").Replace("</TABLE>".ToLower(), "</TABLE>").Replace("<TABLE".ToLower(), "<TABLE").Replace("<TBODY".ToLower(), "<TBODY").Replace("/TBODY>".ToLower(), "/TBODY>").Replace("COLOR".ToLower(), "COLOR")
                    .Replace(@"""head""", "head").Replace(@"""col""", "col").Replace(@"""cell01""", "cell01");
                LogWrite(strHtml, @"c:\velvetix\log\panlog_getcaseInfo.txt");

                _caseInfo.strCase_id = _strCaseid;
                _caseInfo.strSa_no = getStrValue(strHtml, "사건번호");
                _caseInfo.strSa_nm = getStrValue(strHtml, "사건명");                
                _caseInfo.strRMan_nm = getStrValue(strHtml, "신청인 ");
                // Runs after the 신청인 lookup and replaces its value, even with an empty string.
                _caseInfo.strRMan_nm = getStrValue(strHtml, "원고 ");   

                _caseInfo.strDefendant = getStrValue(strHtml, "피 고 ");
                _caseInfo.strCourt = getStrValue(strHtml, "재판부 ");
                _caseInfo.strRecieve_dt = getStrValue(strHtml, "접수일 ");
                _caseInfo.strResult = getStrValue(strHtml, "종국결과 ");
                _caseInfo.strRprice = getStrValue(strHtml, "원고소가 ");
                _caseInfo.strDprice = getStrValue(strHtml, "피고소가 ");
                _caseInfo.strReciveKubun = getStrValue(strHtml, "수리구분 ");
                _caseInfo.strAdd = getStrValue(strHtml, "병합구분 ");

                _caseInfo.strAppellant_man = getStrValue(strHtml, "상소인 ");
                _caseInfo.strAppellant_date = getStrValue(strHtml, "상소일 ");
                _caseInfo.strAppellant_refusedate = getStrValue(strHtml, "상소각하일");
                _caseInfo.strSaveyn = getStrValue(strHtml, "보존여부");
                _caseInfo.strKong_dt = getStrValue(strHtml, "공시최고일 ");
                _caseInfo.strSave_dt = getStrValue(strHtml, "기록보존인계일 ");

                _caseInfo.str_sabun = _strSa_bun;

                string strTableKiilList = string.Empty;


                // strRecents 가 있는지 check
                // cell02

                strHtml = strHtml.Replace(@"<TABLE class=""list_01"" summary=""최근기일내용"">", @"<TABLE class=list_01 summary=최근기일내용>");

                int indx = strHtml.IndexOf(@"<TABLE class=list_01 summary=최근기일내용>");
                if (indx > 0) strTableKiilList = strHtml.Substring(indx + "<TABLE class=list_01 summary=최근기일내용>".Length).Trim();
                else { MessageBox.Show("1대법원사이트가 변경된것 같습니다!\r\r관리자에게 연락하세요!", @"strHtml.IndexOf(""<TABLE class=list_01 summary=최근기일내용>"")"); DialogResult = DialogResult.Abort; Close(); return; }

                strTableKiilList = strTableKiilList.Remove(strTableKiilList.IndexOf(@"</TABLE>")).Replace(@"<CAPTION>최근기일내용</CAPTION>", "").Replace("<TBODY>", "").Replace("</TBODY>", "").Trim();

                string[] tr = strTableKiilList.Split(new string[] { "<TR>".ToLower() }, StringSplitOptions.RemoveEmptyEntries);

                string[] td = { "</TD>".ToLower() };

                // Five columns per row; one row fewer than the pieces, because the first piece is
                // the header.
                _caseInfo.strArrRecents = new string[tr.Length - 1, 5];
                for (int i = 0; i < tr.Length; i++)
                {
                    if (tr[i].Contains("cell02"))
                    {
                        string[] tds = tr[i].Split(td, StringSplitOptions.RemoveEmptyEntries);
                        for (int j = 0; j < tds.Length - 1; j++)
                        {
                            // The cell value is everything after the first '>' of the piece, that
                            // is, after the opening TD tag.
                            _caseInfo.strArrRecents[i - 1, j] = tds[j].Substring(tds[j].IndexOf(">") + 1).Replace("&nbsp;", "").Trim();

                        }
                    }
                }

                _caseInfo.makeCaseInfoXml();


                string caseXml = _caseInfo.CASEXML;
                LogWrite(caseXml, @"c:\velvetix\log\_caseInfo.CASEXML");

            }
            catch (Exception ex) { MessageBox.Show(ex.TargetSite.ToString() + "\r" + ex.ToString(), ex.StackTrace); }
        }

        /// <summary>
        /// Copies the scraped fields into the read-only boxes of the case-info tab.
        /// </summary>
        private void showCaseInfo()
        {
            textBox_caseId.Text = _caseInfo.strCase_id;
            textBox_caseNo.Text = _caseInfo.strSa_no;
            textBox_caseName.Text = _caseInfo.strSa_nm;
            textBox_wongo.Text = _caseInfo.strRMan_nm;
            textBox_pigo.Text = _caseInfo.strDefendant;
            textBox_jaepanbu.Text = _caseInfo.strCourt;
            textBox_jeobsu.Text = _caseInfo.strRecieve_dt;
            textBox_result.Text = _caseInfo.strResult;
            textBox_wongoSoga.Text = _caseInfo.strRprice;
            textBox_pigoSoga.Text = _caseInfo.strDprice;
            textBox_suriGbn.Text = _caseInfo.strReciveKubun;
            textBox_byeonghaGbn.Text = _caseInfo.strAdd;

            textBox_sangsoIn.Text = _caseInfo.strAppellant_man;
            textBox_sangsoIl.Text = _caseInfo.strAppellant_date;
            textBox_sangsoGagha.Text = _caseInfo.strAppellant_refusedate;
            textBox_saveYn.Text = _caseInfo.strSaveyn;

            textBox_injiAmt.Text = _caseInfo.strInjiAmt;
            textBox_panDt.Text = _caseInfo.strPanDt;
            textBox_confirmDt.Text = _caseInfo.strConfirmDt;
        }

        /// <summary>
        /// On the first call it builds the columns; later calls, where the grid is already bound to
        /// _dtProc, only clear the rows.
        /// </summary>
        private void initGridAndDT()
        {
            // Reference comparison with the table that was bound on the first call.
            if (dataGridView1.DataSource == _dtProc)
            {
                _dtProc.Rows.Clear();
                dataGridView1.DataSource = _dtProc;
            }
            else
            {
                _dtProc.Columns.Clear();
                _dtProc.Rows.Clear();
                // 선택 is added first so it becomes the first column; the grid's auto-created column
                // for it is then swapped for a check-box column bound by DataPropertyName.
                _dtProc.Columns.Add("선택");
                _dtProc.Rows.Add(true);
                dataGridView1.VirtualMode = true;
                dataGridView1.AutoSize = true;
                dataGridView1.DataSource = _dtProc;

                dataGridView1.TopLeftHeaderCell.Value = "";
                dataGridView1.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
                dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
                dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
                dataGridView1.AllowUserToAddRows = false;
                dataGridView1.AllowUserToDeleteRows = false;
                dataGridView1.Columns.Remove("선택"); // 체크박스 붙임
                DataGridViewColumn ct = new DataGridViewCheckBoxColumn();
                ct.DataPropertyName = "선택"; //  데이터 테이블의 칼럼이랑 sync            
                ct.Name = "선택";
                ct.HeaderText = "선택";
                dataGridView1.Columns.Add(ct);
                dataGridView1.AutoResizeColumns();

                // Order must match the seven values passed to Rows.Add in addProcToDataTable: 선택,
                // 프로세스구분, 날짜, 내용, 결과, 공시, gid.
                _dtProc.Columns.Add("프로세스구분");
                _dtProc.Columns.Add("날짜");
                _dtProc.Columns.Add("내용");
                _dtProc.Columns.Add("결과");
                _dtProc.Columns.Add("공시");
                _dtProc.Columns.Add("gid");
                _dtProc.Rows.Clear();
                dataGridView1.DataSource = _dtProc;
            }
        }

        /// <summary>
        /// Rebuilds the grid from CASEXML each time it is called. 전체 overrides the other boxes,
        /// which otherwise append their sections in the fixed order 기일, 명령, 제출서류, 송달. Rebuilding
        /// sets each row's check back to the date rule, so ticks the user changed are lost.
        /// </summary>
        private void showProcess()
        {
            initGridAndDT();

            clsCaseInfo.doc_root docCase = _caseInfo.getDocRoot(_caseInfo.CASEXML);

            string cExp = string.Empty;

            if (checkBox_전체.Checked)
            {
                cExp = "descendant::Process";
                addProcToDataTable(docCase, _dtProc, cExp);
            }
            else
            {
                if (checkBox_기일.Checked)
                {
                    cExp = "descendant::Process[@procGbn ='기일']";
                    addProcToDataTable(docCase, _dtProc, cExp);
                }

                if (checkBox_명령.Checked)
                {
                    cExp = "descendant::Process[@procGbn ='명령']";
                    addProcToDataTable(docCase, _dtProc, cExp);
                }

                if (checkBox_제출서류.Checked)
                {
                    cExp = "descendant::Process[@procGbn ='제출서류']";
                    addProcToDataTable(docCase, _dtProc, cExp);
                }

                if (checkBox_송달.Checked)
                {
                    cExp = "descendant::Process[@procGbn ='송달']";
                    addProcToDataTable(docCase, _dtProc, cExp);
                }

            }

            dataGridView1.DataSource = _dtProc;
        }

        /// <summary>
        /// Adds one row per Process node matched by sExp. A null document adds nothing.
        /// </summary>
        private void addProcToDataTable(clsCaseInfo.doc_root dcCase , DataTable dtProc , string sExp)
        {
            if (dcCase == null) return;
            XmlNodeList ns = dcCase.root.SelectNodes(sExp);

            foreach (XmlNode prc in ns)
            {
                string procGbn = getNodeAttVal(prc, "procGbn");
                string Date = getNodeAttVal(prc, "Date");
                string Result = getNodeAttVal(prc, "Result");
                // The explanation is the text of the node's first child, so each Process must have
                // one.
                string explain = prc.FirstChild.InnerText;
                string Gongsi = getNodeAttVal(prc, "Gongsi");
                string gid = getNodeAttVal(prc, "gid");

                bool bCheck = false;
                // Strictly later: a process on the start date itself stays unchecked, and one a
                // day later is checked. Both strings must parse as dates, or Convert.ToDateTime
                // throws.
                if (Convert.ToDateTime(Date) > Convert.ToDateTime(_startdt)) bCheck = true;
                else bCheck = false;


                dtProc.Rows.Add(bCheck, procGbn, Date, explain, Result, Gongsi, gid);

            }
        }

        /// <summary>
        /// Returns an empty string for a null node or a missing attribute.
        /// </summary>
        private string getNodeAttVal(XmlNode node, string attr)
        {
            if (node == null) return string.Empty;

            string r = string.Empty;
            if (node.Attributes[attr] != null)
            {
                r = node.Attributes[attr].Value;
            }

            return r;
        }

        /// <summary>
        /// Ticks the first songdalchk input on the page and calls the page's setCookie script
        /// before the 송달 section is loaded again.
        /// </summary>
        private void checkProcessGbn()
        {
            try
            {
                string strHtml = webBrowser1.Document.Body.InnerHtml;

                HtmlElementCollection inputs = webBrowser1.Document.GetElementsByTagName("INPUT");
                HtmlElementCollection songdalchk = inputs.GetElementsByName("songdalchk");

                if (songdalchk.Count > 0) songdalchk[0].SetAttribute("checked", "CHECKED");

                webBrowser1.Document.InvokeScript("setCookie");

            }
            catch (Exception ex) { MessageBox.Show(ex.ToString()); }

        }

        /// <summary>
        /// Returns the value cell for a header label, or an empty string when the exact header
        /// markup is absent. The pattern uses the unquoted head/col form produced by the tag
        /// normalisation.
        /// </summary>
        private string getStrValue(string strHtml, string str)
        {
            string res = string.Empty;
            string cs = string.Format(@"<TH class=head scope=col>{0}</TH>", str);

            if (strHtml.Contains(cs))
            {
                res = getValue(strHtml, cs);
            }

            return res;
        }

        /// <summary>
        /// If no &amp;nbsp; lies before the &lt;/TD&gt;, IndexOf gives -1, and -1 + 6 = 5 skips the
        /// first five characters of the header markup.
        /// </summary>
        private string getValue(string strHtml, string strTag)
        {
            string r = "";
            // Takes the text from the first &nbsp; after the header up to the next </TD>. The + 6
            // skips the six characters of "&nbsp;".
            r = strHtml.Substring(strHtml.IndexOf(strTag));
            r = r.Remove(r.IndexOf("</TD>"));
            r = r.Substring(r.IndexOf("&nbsp;") + 6);
            return r;
        }

        /// <summary>
        /// 디버그모드(test1360)일때만 text 를 path 파일에 남긴다. 파일을 쓰지 못해도 검색은 계속된다.
        /// </summary>
        private void LogWrite(string text, string path)
        {
            if (!clsDef.debug) return;

            try
            {
                System.IO.File.AppendAllText(path, text + Environment.NewLine, Encoding.UTF8);
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Shared by all five check boxes, so any change rebuilds the grid.
        /// </summary>
        private void checkBox_전체_CheckedChanged(object sender, EventArgs e)
        {
            showProcess();
        }

        /// <summary>
        /// CatchProcess stops the timer before searching, so each Start submits the search once.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            CatchProcess();
        }

        /// <summary>
        /// fromFrmInput 으로 화면밖에 떠서 검색버튼을 누를수 없을때, 채워진 검색을 실행한다.
        /// </summary>
        private void CatchProcess()
        {
            timer1.Stop();
            searchCase(true);
        }

        private void button1_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;//사건검색완료
            this.Close();
        }

        /// <summary>
        /// Shows progress and submits the filled form. The first click keeps the state set by the
        /// first page load; later clicks force CASEINFO so the next result page is scraped again
        /// from the case info.
        /// </summary>
        private void button_search_Click(object sender, EventArgs e)
        {

            this.Cursor = Cursors.WaitCursor;
            webBrowser1.BringToFront();

            _fProg.Show();
            System.Windows.Forms.Application.DoEvents();

            button_search.Enabled = false;

            string strHtml = webBrowser1.Document.Body.InnerHtml;
            if (!_bFirst) _nProcGbn = (int)GBN.CASEINFO;
            searchCase(true);

            _bFirst = false;
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Prunes the case XML to the checked sections and rows, posts it in command-line mode, and
        /// closes with OK.
        /// </summary>
        private void button_save_Click(object sender, EventArgs e)
        {
            deleteCaseXml(false);

            // calling SaveResult_PAN_Provider.jsp
            if (_bExe)
            {
                string uri = _jspurl;
                using (WebClient webClient = new WebClient())
                {
                    // ConnectionLeaseTimeout is in milliseconds: 100000000 ms is about 27.8 hours.
                    // Keep-alive probes start after 100000 ms idle and repeat every 1000 ms.
                    ServicePoint sp = System.Net.ServicePointManager.FindServicePoint(new Uri(uri));
                    sp.ConnectionLeaseTimeout = 100000000;
                    sp.SetTcpKeepAlive(true, 100000, 1000);

                    webClient.Headers.Add("Content-Type", "application/x-www-form-urlencoded");
                    webClient.Encoding = Encoding.UTF8;

                    NameValueCollection myNameValueCollection = new NameValueCollection();
                    // The whole case XML is sent as the single form field "metaxml", encoded as
                    // UTF-8.
                    myNameValueCollection.Set("metaxml", _caseInfo.CASEXML);

                    webClient.UploadValues(uri, "POST", myNameValueCollection);
                }
            }

            DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Also returns OK; the caller can tell it from a save only by the empty Xml.
        /// </summary>
        private void button_cancel_Click(object sender, EventArgs e)
        {
            Xml = string.Empty;
            DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// With totaldelete the root's content is cleared. Otherwise, unless 전체 is checked, whole
        /// sections whose boxes are unchecked are removed, and then every Process whose grid row is
        /// not checked. The pruned XML is written back to CASEXML and Xml, and the grid is rebuilt
        /// from it.
        /// </summary>
        private void deleteCaseXml(bool totaldelete)
        {

            // Reads the table back from the grid so the 선택 values ticked by the user are used.
            _dtProc = dataGridView1.DataSource as DataTable;

            string cExp = "descendant::Process";

            clsCaseInfo.doc_root docCase = _caseInfo.getDocRoot(_caseInfo.CASEXML);

            if (totaldelete)
            {
                docCase.root.InnerText = "";
            }
            else
            {
                if (!checkBox_전체.Checked)
                {
                    if (!checkBox_기일.Checked) deleteprocGbn(docCase, "기일");
                    if (!checkBox_명령.Checked) deleteprocGbn(docCase, "명령");
                    if (!checkBox_제출서류.Checked) deleteprocGbn(docCase, "제출서류");
                    if (!checkBox_송달.Checked) deleteprocGbn(docCase, "송달");
                }


                // 삭제
                foreach (DataRow dr in _dtProc.Rows)
                {
                    string sGid = dr["gid"].ToString();
                    // A checked bool cell prints as "True"; "False" or an empty DBNull value both
                    // count as unchecked.
                    string bCheck = dr["선택"].ToString();

                    if (bCheck != "True")
                    {
                        // For example, gid 12 gives descendant::Process[@gid='12']; only the first
                        // match is removed.
                        string xExp = string.Format(@"{0}[@gid='{1}']", cExp, sGid);

                        XmlNode node = docCase.root.SelectSingleNode(xExp);
                        if (node != null)
                        {
                            node.ParentNode.RemoveChild(node);
                        }
                    }
                }
            }
            _caseInfo.CASEXML = _caseInfo.xmlDocToStr(docCase.xdoc);
            Xml = _caseInfo.CASEXML;
            // showProcess
            showProcess();
        }

        private void deleteprocGbn(clsCaseInfo.doc_root dcCase, string procGbn)
        {
            try
            {
                string sExp = "descendant::Process";
                // For example, 송달 gives descendant::Process[@procGbn='송달'], and every match is
                // removed.
                string xExp = string.Format(@"{0}[@procGbn='{1}']", sExp, procGbn);

                XmlNodeList prcs = dcCase.root.SelectNodes(xExp);

                foreach (XmlNode prc in prcs)
                {
                    prc.ParentNode.RemoveChild(prc);
                }
            }
            catch (Exception ex) { MessageBox.Show(ex.ToString(), "deleteprocGbn"); }
        }

        private void button_close_Click(object sender, EventArgs e)
        {
            Xml = string.Empty;
            DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Disposes the browser so no further page events arrive, and hides the progress window,
        /// which is not closed by any abort path.
        /// </summary>
        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {            
            webBrowser1.Dispose();
            _fProg.Hide();
        }

        private void Form1_Load(object sender, EventArgs e)
        {
           
        }
        
    }
}
