// Stand-in for the maker's government-services library WelreNex.Gov: the envelope templates of a ČSSZ
// submission, read from the named files.
using System.IO;
using System.Text;

namespace WelreNex.Gov.Cssz
{
    public class FileSystemTemplateProvider
    {
        private readonly bool m_isWin1250;

        public FileSystemTemplateProvider(bool isWin1250)
        {
            m_isWin1250 = isWin1250;
        }

        public string CsszMessaegeTemplateName { get; set; }
        public string GovTalkMessageWin1250TemplateName { get; set; }
        public string GovTalkMessageUtf8TemplateName { get; set; }

        /// <summary>
        /// The GovTalk envelope in the document's encoding.
        /// </summary>
        public string GovTalkMessageTemplateName => m_isWin1250 ? GovTalkMessageWin1250TemplateName : GovTalkMessageUtf8TemplateName;

        public string LoadCsszMessageTemplate() => File.ReadAllText(CsszMessaegeTemplateName, Encoding.UTF8);

        public string LoadGovTalkMessageTemplate() =>
            File.ReadAllText(GovTalkMessageTemplateName, m_isWin1250 ? Encoding.GetEncoding("windows-1250") : Encoding.UTF8);
    }
}
