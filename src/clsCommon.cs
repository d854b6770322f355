using System;
using System.Text;
using System.Xml;
using System.Configuration;
using System.Windows.Forms;
using System.IO;

namespace Pan
{
    class clsCommon
    {
        /// <summary>
        /// xml 문자열을 읽어 xmldocument , root 를 반환
        /// </summary>
        /// <param name="xml"></param>
        /// <returns></returns>
        internal doc_root getDocRoot(string xml)
        {
            try
            {
                // The marker is removed before parsing, since the parser would not accept it; a
                // null xml throws here, goes to the catch and returns null.
                String tempStr = xml.Replace("<!--StartFragment--/>", "");
                if (xml == "") return null;

                doc_root dr = new doc_root();
                dr.xdoc = new XmlDocument();
                dr.xdoc.LoadXml(tempStr);

                dr.root = dr.xdoc.DocumentElement;

                return dr;
            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.ToString(), "getDocRoot(string xml)");
                return null;
            }
        }

        /// <summary>
        /// config 파일 내에서 원하는 키값을 찾는다 바로 찾을수 있도록 descendant로 xpath 구성. depth에 상관없이 key값을 찾아 val를 돌려줌
        /// </summary>
        /// <param name="ConFigKey"></param>
        /// <returns></returns>
        internal string getConfig(string ConFigKey)
        {
            // An empty configXml makes the lookup use the app.config appSettings, where a missing
            // key gives an empty string; otherwise the loaded configuration text is searched.
            if (clsDef.configXml == "")
                return ConfigurationManager.AppSettings[ConFigKey] ?? string.Empty;
            else
            {
                string strRetVal = string.Empty;
                try
                {
                    if (clsDef.configXml.Equals("")) return string.Empty;

                    doc_root dr = getDocRoot(clsDef.configXml);
                    // The descendant axis finds an add element with this key at any depth under
                    // the root, for example descendant::add[@key='url'].
                    string strSelectNode = string.Format("{0}add[@key='{1}']", _descendant, ConFigKey);
                    // When getDocRoot returns null, this line throws and the catch shows a
                    // message, so an empty string is returned.
                    XmlNode aNode = dr.root.SelectSingleNode(strSelectNode);
                    if (aNode != null)
                        strRetVal = getNodeAttVal(aNode, "value");
                }
                catch(Exception e)
                {
                    MessageBox.Show("getConfig 오류\r" + e.ToString(), string.Format("getConfig({0})",ConFigKey));
                }
                return strRetVal;
            }
        }

        /// <summary>
        /// 특정 xmlnode의 특정 AttributeValue를 반환
        /// </summary>
        /// <param name="node"></param>
        /// <param name="attr"></param>
        /// <returns></returns>
        internal string getNodeAttVal(XmlNode node, string attr)
        {
            if (node == null) return string.Empty;

            string strRetVal = string.Empty;

            // A missing attribute gives an empty string rather than null.
            if (node.Attributes[attr] != null)
            {
                strRetVal = node.Attributes[attr].Value;
            }
            return strRetVal;
        }

        /// <summary>
        /// download config 파일 가져오기 위해서 readline->tostring 으로 변경
        /// 파일 다운로드
        /// </summary>
        /// <param name="configUrl"></param>
        /// <returns></returns>
        internal string fileDownLoadToString(string configUrl)
        {
            if (configUrl == "") return string.Empty;

            string rtnStr = string.Empty;
            try
            {
                System.Net.WebClient wc = new System.Net.WebClient();
                wc.Encoding = System.Text.Encoding.UTF8;

                rtnStr = wc.DownloadString(configUrl);
            }
            catch(Exception e)
            {
                MessageBox.Show("컨피그파일 다운로드에 실패하였습니다. \r관리자에게 문의 하세요!\r" + configUrl + "\r" + e.ToString(), "fileDownLoadToString");
                // A failed download ends the whole process, so callers never get back an empty
                // string for a failure, only for an empty url.
                Environment.Exit(0);
            }
            return rtnStr;
        }

        /// <summary>
        /// metaXml 내에서 pan 아래 nodename에 대한 값을 반환
        /// </summary>
        /// <param name="elementName"></param>
        /// <returns></returns>
        internal string getPanMetaXml(string elementName, string metaXml)
        {
            string rtVal = string.Empty;
            try
            {
                doc_root dr = getDocRoot(metaXml);
                // Looks for a pan element at any depth and takes its named child; with no match
                // the return value stays empty.
                string strSelectNode = string.Format("{0}pan/{1}",_descendant, elementName);
                XmlNode node = dr.root.SelectSingleNode(strSelectNode);
                if (node != null) rtVal = node.InnerText;
            }
            catch(Exception e)
            {
                MessageBox.Show(e.ToString(), "getMeatXml");
            }
            return rtVal;
        }

        /// <summary>
        /// 파일을 read하여 string plaintext로 반환해준다
        /// </summary>
        /// <param name="filename"></param>
        /// <returns></returns>
        internal string readFile(string filename)
        {
            if (File.Exists(filename))
            {
                // Reads with the system default code page, not UTF-8; a missing file gives an
                // empty string.
                StreamReader sr = new StreamReader(filename, Encoding.Default);
                string txtString = sr.ReadToEnd();
                sr.Close();
                return txtString;
            }
            else
                return "";
        }

        internal static readonly string _descendant = "descendant::";

        /// <summary>
        /// xmlroot를 반환하기 위한 class
        /// </summary>
        public class doc_root
        {
            public XmlDocument xdoc;
            public XmlElement root;

            /// <summary>
            /// xmldocument 내용을 string형으로 반환
            /// </summary>
            /// <returns></returns>
            public string xmlstr()
            {
                try
                {
                    // Like xmlDocToStr, this omits the declaration and returns the content as
                    // UTF-8 text; any error shows a message and returns empty.
                    if (xdoc == null) return string.Empty;

                    MemoryStream stream = new MemoryStream();
                    XmlTextWriter writer = new XmlTextWriter(stream, Encoding.UTF8);
                    writer.Formatting = System.Xml.Formatting.Indented;
                    xdoc.WriteContentTo(writer);
                    writer.Flush();
                    stream.Position = 0;
                    StreamReader sr = new StreamReader(stream);
                    string strXML = sr.ReadToEnd();
                    return strXML;
                }
                catch (Exception e)
                {
                    MessageBox.Show(e.ToString(), e.TargetSite.ToString());
                    return string.Empty;
                }

            }

            /// <summary>
            /// xmlstring에서 doc_root를 반환
            /// </summary>
            /// <returns></returns>
            public doc_root docRoot()
            {
                // Makes an independent copy by writing the document to text and parsing it again,
                // so changes to the copy leave this xdoc as it was.
                if (xdoc == null) return null;

                doc_root dr = new doc_root();
                dr.xdoc = new XmlDocument();
                string tmpstr = xmlstr();
                if (tmpstr == "") return null;
                dr.xdoc.LoadXml(tmpstr);
                dr.root = dr.xdoc.DocumentElement;
                return dr;
            }
        }
    }
}
