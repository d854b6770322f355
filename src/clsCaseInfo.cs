/*
 * Builds per-case XML from the public string fields and gathers every case into one shared static
 * document. The constructor seeds TOTALXML with an empty Pan root. Next, makeXml or
 * makeCaseInfoXml replaces CASEXML with a fresh Pandata root that carries the case attributes.
 * makeProcessXml then parses CASEXML again and appends Process children, and addCaseToTotalXml
 * imports that Pandata element into TOTALXML. Both documents are kept only as strings, so each
 * step re-parses them with getDocRoot and re-serializes them with xmlDocToStr. CASEXML must be
 * built before the later two calls, or the null from getDocRoot is dereferenced.
 */
using System;
using System.Linq;
using System.Text;
using System.Xml;
using System.IO;

namespace Pan
{
    /// <summary>
    /// 사건검색 조회후 판단을 위한 xml을 만들기 위한 사건정보를 갖는 class 
    /// </summary>
    class clsCaseInfo
    {
        /// <summary>
        /// case에 대한 xml을 합쳐서 보관할 변수. 전역정보로 사건들 만큼 누적됨
        /// </summary>
        public static string TOTALXML = string.Empty;
        /// <summary>
        /// 사건별 xml 변수
        /// </summary>
        public string CASEXML = string.Empty;

        /// <summary>
        /// Written into the Sabun attribute without Trim, unlike every other field, so its
        /// surrounding spaces are kept in the XML.
        /// </summary>
        public string str_sabun = string.Empty;

        /// <summary>
        /// makeXml and makeCaseInfoXml call Trim on these strings, so none of them may be set to
        /// null before those calls.
        /// </summary>
        public string strCase_id = string.Empty;  // 사건정보의 case_id
        public string strSa_no = string.Empty;    // 사건번호
        public string strSa_nm = string.Empty;    // 소송명
        public string strRMan_nm = string.Empty;  // 원고
        public string strDefendant = string.Empty;// 피고
        public string strCourt = string.Empty;    // 법원
        public string strRecieve_dt = string.Empty; // 기록접수일
        /// <summary>
        /// 사건번호에 대한 결과
        /// </summary>
        public string[,] strArrProcesses; // 사건진행내용
        /// <summary>
        /// 선고내용
        /// </summary>
        public string[,] strArrRecents;
        /// <summary>
        /// Serialized under the attribute name Final_result rather than a name matching the field.
        /// </summary>
        public string strResult = string.Empty;       //선고결과
        public string strRprice = string.Empty;       //원고청구
        public string strDprice = string.Empty;       //피고청구
        public string strReciveKubun = string.Empty;  //항소/상고구분
        public string strAdd = string.Empty;          //부대상소여부
        public string strAppellant_man = string.Empty;//결과제출
        public string strAppellant_date = string.Empty; //선정일자
        public string strAppellant_refusedate = string.Empty; // 선정,구술거절
        public string strKong_dt = string.Empty;      // 공판기일
        public string strSaveyn = string.Empty;       // 보관여부
        public string strSave_dt = string.Empty;      // 보관일자
        /// <summary>
        /// 인지가액
        /// </summary>
        public string strInjiAmt = string.Empty;
        /// <summary>
        /// 선고일자
        /// </summary>
        public string strPanDt = string.Empty;
        /// <summary>
        /// 확정일자
        /// </summary>
        public string strConfirmDt = string.Empty;

        /// <summary>
        /// 시스템 노드의 ID값
        /// </summary>
        private static int _nGid = 1;

        /// <summary>
        /// 생성자 : total xml에 대한 초기값이 없는 경우에 초기값을 넣는다 
        /// </summary>
        public clsCaseInfo()
        {
            // Only the first instance seeds the document; later instances keep the cases already
            // accumulated in the static string.
            if (!TOTALXML.Equals("")) return;
            TOTALXML = "<?xml version=\"1.0\" encoding=\"euc-kr\" standalone=\"yes\"?><Pan></Pan>";
        }

        /// <summary>
        /// xml의 root를 반환하기 위한 class
        /// </summary>
        public class doc_root
        {
            /// <summary>
            /// The parsed document; its DocumentElement is copied into root so callers can reach
            /// both.
            /// </summary>
            public XmlDocument xdoc;
            public XmlElement root;
        }

        /// <summary>
        /// root의 정보를 가지는 xmldocument와  root element를 반환해줌
        /// </summary>
        /// <param name="xml"></param>
        /// <returns></returns>
        public doc_root getDocRoot(string xml)
        {
            // Callers in this class use dr.root without checking, so an empty CASEXML or TOTALXML
            // here leads to a NullReferenceException in the caller.
            if (xml == null || xml.Equals("")) return null;
            doc_root dr = new doc_root();
            dr.xdoc = new XmlDocument();
            // LoadXml throws XmlException on malformed text; nothing in this method catches it.
            dr.xdoc.LoadXml(xml);
            dr.root = dr.xdoc.DocumentElement;
            return dr;
        }

        /// <summary>
        /// 사건정보내용을 xml로 만듬
        /// </summary>
        public void makeXml()
        {
            // Builds a new document each time, so any Process children that makeProcessXml added
            // to the previous CASEXML are lost when this runs again.
            XmlDocument xdoc = new XmlDocument();
            xdoc.AppendChild(xdoc.CreateXmlDeclaration("1.0", "euc-kr", "yes"));
            XmlNode pan = xdoc.CreateElement("Pandata");
            XmlAttribute caseid = xdoc.CreateAttribute("caseid");
            XmlAttribute Sa_no = xdoc.CreateAttribute("Sa_no");
            XmlAttribute Sa_nm = xdoc.CreateAttribute("Sa_nm");
            XmlAttribute RMan_nm = xdoc.CreateAttribute("RMan_nm");
            XmlAttribute Court = xdoc.CreateAttribute("Court");
            XmlAttribute Recieve_dt = xdoc.CreateAttribute("Recieve_dt");
            XmlAttribute Kong_dt = xdoc.CreateAttribute("Kong_dt");
            XmlAttribute Final_result = xdoc.CreateAttribute("Final_result");
            XmlAttribute Save_dt = xdoc.CreateAttribute("Save_dt");
            XmlAttribute Defendant = xdoc.CreateAttribute("Defendant");
            XmlAttribute Rprice = xdoc.CreateAttribute("Rprice");
            XmlAttribute Dprice = xdoc.CreateAttribute("Dprice");
            XmlAttribute ReciveKubun = xdoc.CreateAttribute("ReciveKubun");
            XmlAttribute Add = xdoc.CreateAttribute("Add");
            XmlAttribute Appellant_man = xdoc.CreateAttribute("Appellant_man");
            XmlAttribute Appellant_date = xdoc.CreateAttribute("Appellant_date");
            XmlAttribute Appellant_refusedate = xdoc.CreateAttribute("Appellant_refusedate");
            XmlAttribute Saveyn = xdoc.CreateAttribute("Saveyn");
            XmlAttribute Sabun = xdoc.CreateAttribute("Sabun");
            // Attribute values are assigned first and appended afterwards; the serialized
            // attribute order follows the Append calls below, not these assignments.
            caseid.Value = this.strCase_id.Trim();
            Sa_no.Value = this.strSa_no.Trim();
            Sa_nm.Value = this.strSa_nm.Trim();
            RMan_nm.Value = this.strRMan_nm.Trim();
            Court.Value = this.strCourt.Trim();
            Recieve_dt.Value = this.strRecieve_dt.Trim();
            Kong_dt.Value = this.strKong_dt.Trim();
            Final_result.Value = this.strResult.Trim();
            Save_dt.Value = this.strSave_dt.Trim();
            Defendant.Value = this.strDefendant.Trim();
            Rprice.Value = this.strRprice.Trim();
            Dprice.Value = this.strDprice.Trim();
            ReciveKubun.Value = this.strReciveKubun.Trim();
            Add.Value = this.strAdd.Trim();
            Appellant_man.Value = this.strAppellant_man.Trim();
            Appellant_date.Value = this.strAppellant_date.Trim();
            Appellant_refusedate.Value = this.strAppellant_refusedate.Trim();
            Saveyn.Value = this.strSaveyn.Trim();
            Sabun.Value = this.str_sabun;
            pan.Attributes.Append(caseid);
            pan.Attributes.Append(Sa_no);
            pan.Attributes.Append(Sa_nm);
            pan.Attributes.Append(RMan_nm);
            pan.Attributes.Append(Court);
            pan.Attributes.Append(Recieve_dt);
            pan.Attributes.Append(Kong_dt);
            pan.Attributes.Append(Final_result);
            pan.Attributes.Append(Save_dt);
            pan.Attributes.Append(Defendant);
            pan.Attributes.Append(Rprice);
            pan.Attributes.Append(Dprice);
            pan.Attributes.Append(ReciveKubun);
            pan.Attributes.Append(Add);
            pan.Attributes.Append(Appellant_man);
            pan.Attributes.Append(Appellant_date);
            pan.Attributes.Append(Appellant_refusedate);
            pan.Attributes.Append(Saveyn);
            pan.Attributes.Append(Sabun);

            /// 첫번째 선고정보를 Process 노드로 만들어 넣어줌
            XmlNode pr = xdoc.CreateElement("Process");

            // strArrRecents must hold at least one row and three columns: column 0 becomes Date,
            // column 2 becomes Result and column 1 becomes the element text.
            XmlAttribute Date = xdoc.CreateAttribute("Date");
            Date.Value = this.strArrRecents[0, 0];
            pr.Attributes.Append(Date);

            XmlAttribute Result = xdoc.CreateAttribute("Result");
            Result.Value = this.strArrRecents[0, 2];
            pr.Attributes.Append(Result);

            // InnerText escapes markup characters, whereas makeProcessXml stores the same kind of
            // text as CDATA.
            pr.InnerText = this.strArrRecents[0, 1];
            pan.AppendChild(pr);

            // Appending the root after the declaration keeps the declaration first, as XmlDocument
            // requires.
            xdoc.AppendChild(pan);

            /// 보관변수 CASEXML 에 string으로 xml전체를 저장
            CASEXML = xmlDocToStr(xdoc);
        }

        /// <summary>
        /// Same attributes as makeXml plus injiAmt, panDt and confirmDt; it adds no Process child
        /// and never reads strArrRecents, so it works when that array is null.
        /// </summary>
        public void makeCaseInfoXml()
        {
            XmlDocument xdoc = new XmlDocument();
            xdoc.AppendChild(xdoc.CreateXmlDeclaration("1.0", "euc-kr", "yes"));
            XmlNode pan = xdoc.CreateElement("Pandata");
            XmlAttribute caseid = xdoc.CreateAttribute("caseid");
            XmlAttribute Sa_no = xdoc.CreateAttribute("Sa_no");
            XmlAttribute Sa_nm = xdoc.CreateAttribute("Sa_nm");
            XmlAttribute RMan_nm = xdoc.CreateAttribute("RMan_nm");
            XmlAttribute Court = xdoc.CreateAttribute("Court");
            XmlAttribute Recieve_dt = xdoc.CreateAttribute("Recieve_dt");
            XmlAttribute Kong_dt = xdoc.CreateAttribute("Kong_dt");
            XmlAttribute Final_result = xdoc.CreateAttribute("Final_result");
            XmlAttribute Save_dt = xdoc.CreateAttribute("Save_dt");
            XmlAttribute Defendant = xdoc.CreateAttribute("Defendant");
            XmlAttribute Rprice = xdoc.CreateAttribute("Rprice");
            XmlAttribute Dprice = xdoc.CreateAttribute("Dprice");
            XmlAttribute ReciveKubun = xdoc.CreateAttribute("ReciveKubun");
            XmlAttribute Add = xdoc.CreateAttribute("Add");
            XmlAttribute Appellant_man = xdoc.CreateAttribute("Appellant_man");
            XmlAttribute Appellant_date = xdoc.CreateAttribute("Appellant_date");
            XmlAttribute Appellant_refusedate = xdoc.CreateAttribute("Appellant_refusedate");
            XmlAttribute Saveyn = xdoc.CreateAttribute("Saveyn");
            // These three attributes exist only in this variant, so XML built by makeXml lacks
            // them.
            XmlAttribute injiAmt = xdoc.CreateAttribute("injiAmt");
            XmlAttribute panDt = xdoc.CreateAttribute("panDt");
            XmlAttribute confirmDt = xdoc.CreateAttribute("confirmDt");
            XmlAttribute Sabun = xdoc.CreateAttribute("Sabun");
            caseid.Value = this.strCase_id.Trim();
            Sa_no.Value = this.strSa_no.Trim();
            Sa_nm.Value = this.strSa_nm.Trim();
            RMan_nm.Value = this.strRMan_nm.Trim();
            Court.Value = this.strCourt.Trim();
            Recieve_dt.Value = this.strRecieve_dt.Trim();
            Kong_dt.Value = this.strKong_dt.Trim();
            Final_result.Value = this.strResult.Trim();
            Save_dt.Value = this.strSave_dt.Trim();
            Defendant.Value = this.strDefendant.Trim();
            Rprice.Value = this.strRprice.Trim();
            Dprice.Value = this.strDprice.Trim();
            ReciveKubun.Value = this.strReciveKubun.Trim();
            Add.Value = this.strAdd.Trim();
            Appellant_man.Value = this.strAppellant_man.Trim();
            Appellant_date.Value = this.strAppellant_date.Trim();
            Appellant_refusedate.Value = this.strAppellant_refusedate.Trim();
            Saveyn.Value = this.strSaveyn.Trim();
            injiAmt.Value = this.strInjiAmt.Trim();
            panDt.Value = this.strPanDt.Trim();
            confirmDt.Value = this.strConfirmDt.Trim();
            Sabun.Value = this.str_sabun;

            pan.Attributes.Append(caseid);
            pan.Attributes.Append(Sa_no);
            pan.Attributes.Append(Sa_nm);
            pan.Attributes.Append(RMan_nm);
            pan.Attributes.Append(Court);
            pan.Attributes.Append(Recieve_dt);
            pan.Attributes.Append(Kong_dt);
            pan.Attributes.Append(Final_result);
            pan.Attributes.Append(Save_dt);
            pan.Attributes.Append(Defendant);
            pan.Attributes.Append(Rprice);
            pan.Attributes.Append(Dprice);
            pan.Attributes.Append(ReciveKubun);
            pan.Attributes.Append(Add);
            pan.Attributes.Append(Appellant_man);
            pan.Attributes.Append(Appellant_date);
            pan.Attributes.Append(Appellant_refusedate);
            pan.Attributes.Append(Saveyn);
            pan.Attributes.Append(injiAmt);
            pan.Attributes.Append(panDt);
            pan.Attributes.Append(confirmDt);
            pan.Attributes.Append(Sabun);

            xdoc.AppendChild(pan);
            // Overwrites CASEXML, discarding Process nodes from an earlier makeProcessXml call.
            CASEXML = xmlDocToStr(xdoc);
        }

        /// <summary>
        /// 선고내용과 사건별 진행내용에 대한 정보를 만든다 
        /// </summary>
        /// <param name="procGbn">선고의 종류타입 [선고,선제]</param>
        /// <param name="strArrProcess">사건별 진행내역 내용</param>
        /// <param name="strColor">데이타 시작이 같은놈끼리만 비교될수있도록 데이타를 분류하여 부여하는 칼라</param>
        /// <param name="total">사건별 진행내용을 전체를 포함시킬것인지여부. true- 전체, false - 최종내용</param>
        public void makeProcessXml(string procGbn, string[,] strArrProcess, string strColor, bool total, string strCom_date, bool frmInput)
        {
            /// 사건별xml을 root를 반환하기 위한 class에 담는다
            doc_root dr = getDocRoot(CASEXML);

            /// 사건별 xml에서 root에 해당하는 node를 찾는다
            XmlNode rnode = dr.root.SelectSingleNode("Pandata");

            // CASEXML built by makeXml or makeCaseInfoXml has Pandata as its document element, so
            // the root itself is used. Otherwise the child found by SelectSingleNode is used, and
            // if none exists rnode stays null and the first AppendChild throws inside the try.
            if (dr.root.Name.Equals("Pandata")) rnode = dr.root;

            #region 사건별 진행내용을 선고xml에 AttributeForm으로 append한다
            // Any exception in the loop skips the reassignment of CASEXML, so a failing batch adds
            // none of its rows, even those already appended to the in-memory copy.
            try
            {
                int nStartRow = 0;
                // With total false the loop covers only the last row, for example rows 0 to 4 give
                // nStartRow = 4; an empty array gives nStartRow = 0 and the loop never runs.
                if (total) nStartRow = 0; else nStartRow = Math.Max(strArrProcess.GetLength(0) - 1, 0);

                for (int i = nStartRow; i < strArrProcess.GetLength(0); i++)
                {
                    // Rows without a date cell are skipped.
                    if (strArrProcess[i, 0] == null) continue;
                    // Rows whose first cell carries this placeholder phrase instead of a date are
                    // skipped.
                    if (strArrProcess[i, 0].Contains("해당 진행내용이")) continue;

                    // With frmInput, only rows dated after strCom_date are kept. A row on the same
                    // day is skipped because the test is <=. Unparseable text in either value
                    // makes Convert.ToDateTime throw FormatException, which the catch reports.
                    if (frmInput && Convert.ToDateTime(strArrProcess[i, 0]) <= Convert.ToDateTime(strCom_date)) continue;

                    XmlNode process = dr.xdoc.CreateElement("Process");

                    XmlAttribute Attr_procGbn = process.OwnerDocument.CreateAttribute("procGbn");
                    Attr_procGbn.Value = procGbn;
                    process.Attributes.Append(Attr_procGbn);

                    Attr_procGbn = process.OwnerDocument.CreateAttribute("gid");
                    // Post-increment of the static counter, so the first Process node ever made
                    // gets "1". Numbering continues across all cases and instances and is never
                    // reset.
                    Attr_procGbn.Value = (_nGid++).ToString();
                    process.Attributes.Append(Attr_procGbn);

                    // The caller's colour tag is copied onto every row of this batch unchanged.
                    Attr_procGbn = process.OwnerDocument.CreateAttribute("Color");
                    Attr_procGbn.Value = strColor;
                    process.Attributes.Append(Attr_procGbn);

                    Attr_procGbn = process.OwnerDocument.CreateAttribute("Date");
                    Attr_procGbn.Value = strArrProcess[i, 0];
                    process.Attributes.Append(Attr_procGbn);

                    Attr_procGbn = process.OwnerDocument.CreateAttribute("Result");
                    // Column 2 holds the result text; column 1 becomes the CDATA body below.
                    Attr_procGbn.Value = strArrProcess[i, 2];
                    process.Attributes.Append(Attr_procGbn);

                    // 송달선고 에서 따로 처리
                    if (procGbn.Equals("송달"))
                    {
                        // Only in this branch is column 3 read, so arrays passed with this procGbn
                        // need at least four columns, or an IndexOutOfRangeException reaches the
                        // catch.
                        Attr_procGbn = process.OwnerDocument.CreateAttribute("Gongsi");
                        Attr_procGbn.Value = strArrProcess[i, 3];
                        process.Attributes.Append(Attr_procGbn);
                    }
                    Attr_procGbn = process.OwnerDocument.CreateAttribute("Last");
                    // Compares with the array's last index, not the last row written. With rows 0
                    // to 4, row 4 gets "Y"; if row 4 is skipped above, no node in the batch is
                    // marked "Y".
                    if (i == (strArrProcess.GetLength(0) - 1))
                        Attr_procGbn.Value = "Y";
                    else
                        Attr_procGbn.Value = "N";
                    process.Attributes.Append(Attr_procGbn);

                    // CDATA keeps the process text unescaped inside the element.
                    XmlCDataSection csec = process.OwnerDocument.CreateCDataSection(strArrProcess[i, 1]);

                    process.AppendChild(csec);

                    /// 선고내용에 add
                    rnode.AppendChild(process);
                    
                }
                // Serialized once after the loop, so CASEXML gains all rows of the batch together.
                CASEXML = xmlDocToStr(dr.xdoc);
            }
            catch (Exception fe)
            {
                // Errors are only shown in a message box; the method then returns normally with
                // CASEXML unchanged.
                System.Windows.Forms.MessageBox.Show(fe.ToString());
            }

            #endregion
        }

        /// <summary>
        /// 만들어진 사건별 xml을 totalxml에 node변경후 append한다
        /// </summary>
        public void addCaseToTotalXml()
        {
            /// 사건별 xml root
            doc_root casedr = getDocRoot(CASEXML);

            /// 전체 xml에 대한 root element
            doc_root totaldr = getDocRoot(TOTALXML);
            
            // A node owned by one XmlDocument cannot be appended to another, so the clone is
            // imported deeply into the total document first. Each call appends another copy, so
            // calling twice for one case duplicates it.
            XmlNode node = casedr.root.Clone();
            node = totaldr.xdoc.ImportNode(node, true);
            totaldr.root.AppendChild(node);

            /// 변경된 xml로 보관
            TOTALXML = xmlDocToStr(totaldr.xdoc);

        }

        /// <summary>
        /// Xmldocument형을 String 으로 반환해줌
        /// </summary>
        /// <param name="doc"></param>
        /// <returns></returns>
        public string xmlDocToStr(XmlDocument doc)
        {   // xmldocument 내용을 string으로
            // Shared serializer for both CASEXML and TOTALXML; the string it returns is what
            // getDocRoot parses on the next step.
            MemoryStream stream = new MemoryStream();
            XmlTextWriter writer = new XmlTextWriter(stream, System.Text.Encoding.UTF8);
            // Indentation adds whitespace between elements. LoadXml drops that whitespace again
            // because PreserveWhitespace is false by default, so repeated round trips do not pile
            // it up.
            writer.Formatting = System.Xml.Formatting.Indented;
            doc.WriteContentTo(writer);
            // Flush pushes the writer's buffered output into the stream before it is read back.
            writer.Flush();
            // Rewinding is required; reading from the end position would return an empty string.
            stream.Position = 0;
            // StreamReader detects and skips the UTF-8 byte-order mark the writer emits, so the
            // returned string starts at the markup.
            StreamReader sr = new StreamReader(stream);
            string strXML = sr.ReadToEnd();
            stream.Close();
            sr.Close();
            return strXML;
        }
    }
}
