/*
 * Checks the rules under the jobs directly, with no browser or site: how clsCaseInfo turns history
 * rows into Process nodes, how the shared total XML gathers cases, and how clsCommon and
 * removeHtmlTag handle configuration, metadata and cell text. Rows is the shared input, with
 * columns for date, content, result and public notice. It mixes dated rows with a null row and a
 * no-entry notice row that must produce no node. Every case test builds a fresh clsCaseInfo
 * through NewCase, whose makeCaseInfoXml call must come before makeProcessXml.
 */
using System.Linq;
using System.Xml;
using Xunit;

namespace Pan.Tests
{
    /// <summary>
    /// The rules the jobs rest on: how history rows become Process nodes, how cases are gathered,
    /// how configuration and metadata are read, and how cell text is cleaned.
    /// </summary>
    public class RuleTests
    {
        /// <summary>
        /// Only three rows carry a date. The null row and the notice row yield nothing, so a run
        /// that keeps everything makes three nodes.
        /// </summary>
        private static readonly string[,] Rows =
        {
            { "2019.03.14", "변론준비기일", "속행", "" },
            { null, null, null, null },
            { "해당 진행내용이 없습니다.", null, null, null },
            { "2021.04.01", "변론기일", "속행", "" },
            { "2021.06.17", "판결선고기일", "판결선고", "공시송달" },
        };

        private static XmlElement[] Processes(clsCaseInfo caseInfo)
        {
            // Parses CASEXML and returns the root's Process children in document order.
            return caseInfo.getDocRoot(caseInfo.CASEXML).root.SelectNodes("Process").Cast<XmlElement>().ToArray();
        }

        private static clsCaseInfo NewCase()
        {
            clsCaseInfo caseInfo = new clsCaseInfo();
            caseInfo.strCase_id = "1111";
            // Builds the case document that makeProcessXml later adds Process nodes under.
            caseInfo.makeCaseInfoXml();
            return caseInfo;
        }

        [Fact]
        public void MakeProcessXml_TotalKeepsEveryDatedRow_ElseOnlyTheLast()
        {
            clsCaseInfo all = NewCase();
            // With the fourth argument true, every dated row is kept, and only the final node gets
            // Last set to Y.
            all.makeProcessXml("기일", Rows, "", true, "", false);
            XmlElement[] nodes = Processes(all);
            Assert.Equal(new[] { "2019.03.14", "2021.04.01", "2021.06.17" }, nodes.Select(n => n.GetAttribute("Date")));
            Assert.Equal(new[] { "N", "N", "Y" }, nodes.Select(n => n.GetAttribute("Last")));
            Assert.Equal("판결선고기일", nodes[2].InnerText);
            // A 기일 node carries no Gongsi attribute even when its row has one; the 송달 run below
            // does keep it.
            Assert.False(nodes[2].HasAttribute("Gongsi"));

            clsCaseInfo last = NewCase();
            last.makeProcessXml("송달", Rows, "", false, "", false);
            nodes = Processes(last);
            Assert.Equal("2021.06.17", nodes.Single().GetAttribute("Date"));
            Assert.Equal("공시송달", nodes.Single().GetAttribute("Gongsi"));
        }

        [Fact]
        public void MakeProcessXml_FormInputDropsRowsOnOrBeforeTheComDate()
        {
            clsCaseInfo caseInfo = NewCase();
            // Form-input mode drops the first two dated rows, one of them dated on the comparison
            // date itself, leaving one node.
            caseInfo.makeProcessXml("명령", Rows, "", true, "2021.04.01", true);
            Assert.Equal("2021.06.17", Processes(caseInfo).Single().GetAttribute("Date"));
        }

        [Fact]
        public void MakeProcessXml_GidsStayUniqueAcrossCalls_AndCasesGatherUnderPan()
        {
            clsCaseInfo first = NewCase();
            first.makeProcessXml("기일", Rows, "", true, "", false);
            // addCaseToTotalXml appends to TOTALXML, which is reached through the class itself and
            // so is shared by every instance.
            first.addCaseToTotalXml();
            clsCaseInfo second = NewCase();
            second.makeProcessXml("기일", Rows, "", true, "", false);
            second.addCaseToTotalXml();

            string[] gids = Processes(first).Concat(Processes(second)).Select(n => n.GetAttribute("gid")).ToArray();
            // Two cases with three nodes each give six distinct gids, so numbering continues
            // across instances.
            Assert.Equal(6, gids.Distinct().Count());

            XmlElement total = new clsCaseInfo().getDocRoot(clsCaseInfo.TOTALXML).root;
            Assert.Equal("Pan", total.Name);
            // At least two, not exactly two, because other tests can also add cases to the shared
            // TOTALXML.
            Assert.True(total.SelectNodes("Pandata").Count >= 2);
        }

        [Fact]
        public void GetConfig_ReadsTheLoadedConfigurationText_ElseAppConfig()
        {
            clsCommon common = new clsCommon();
            // With configXml empty, getConfig reads the app configuration, where TOTAL is 1; a
            // missing key returns an empty string.
            Assert.Equal("1", common.getConfig("TOTAL"));
            Assert.Equal("", common.getConfig("NOKEY"));
            clsDef.configXml = "<configuration><appSettings><add key=\"TOTAL\" value=\"0\" /></appSettings></configuration>";
            try
            {
                // Once configXml is set, it is read instead of the app configuration, and any key
                // absent from it returns an empty string.
                Assert.Equal("0", common.getConfig("TOTAL"));
                Assert.Equal("", common.getConfig("TEST"));
            }
            finally { clsDef.configXml = ""; }
        }

        [Fact]
        public void GetPanMetaXml_TakesTheChildOfPanUnderTheRoot()
        {
            clsCommon common = new clsCommon();
            string meta = "<meta><pan><serial>63913</serial></pan></meta>";
            Assert.Equal("63913", common.getPanMetaXml("serial", meta));
            Assert.Equal("", common.getPanMetaXml("ds_nm", meta));
            // The key must sit under pan, one level below the root; when pan is itself the root,
            // nothing is found.
            Assert.Equal("", common.getPanMetaXml("serial", "<pan><serial>63913</serial></pan>"));
        }

        [Fact]
        public void RemoveHtmlTag_DropsCommentsTagsAndSpaces()
        {
            // The comment and the tags are removed, &nbsp; and the outer spaces are trimmed, and
            // the space between the words stays.
            Assert.Equal("변론기일 (법정)", new Form1().removeHtmlTag(" <!-- x --><a href=\"#\">변론기일</a> <b>(법정)</b>&nbsp;"));
        }
    }
}
