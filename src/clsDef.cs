/*
 * Static globals: a debug flag and configuration text that, when non-empty, replaces appSettings
 * for key lookups.
 */
namespace Pan
{
    internal class clsDef
    {
        /// <summary>
        /// 디버그모드를 결정하는 전역변수
        /// </summary>
        internal static bool debug = false;


        private static string _configXml = string.Empty;

        public static string configXml
        {
            get { return clsDef._configXml; }
            set { clsDef._configXml = value; }
        }
    }
}
