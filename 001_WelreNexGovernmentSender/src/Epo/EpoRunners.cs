/*
 * Holds three EPO runners that share one shape. CheckConfiguration hands key and value pairs to
 * EpoOutputFilesContentBuilder.CheckRequired and gets one message for each empty value. Run
 * creates an EpoService for the test or production environment and calls one operation. It then
 * passes the response, a section title and the output file name to
 * EpoOutputFilesContentBuilder.Build. That returns the detail files, the receipt XML and the .p7s
 * file when present, and the main file last.
 */
using System.Collections.Generic;
using WelreNex.Gov.Epo;

namespace WelreNex.Government.Sender.Epo
{
    /// <summary>
    /// Runner pro podání písemnosti na EPO.
    /// </summary>
    internal sealed class EpoSubmitRunner : IApplicationRunner
    {
        private readonly EpoSubmitApplicationConfiguration m_configuration;

        public EpoSubmitRunner(EpoSubmitApplicationConfiguration configuration)
        {
            m_configuration = configuration;
        }

        public IEnumerable<string> CheckConfiguration()
        {
            // The arguments must alternate key and value, because CheckRequired reads index i + 1
            // for every even i. The XML document is not checked here, since the configuration
            // loads it at construction.
            return EpoOutputFilesContentBuilder.CheckRequired(
                Const.XML_DOCUMENT_NAME, m_configuration.SubmitRequest.DocumentName,
                Const.SIGN_CERTIFICATE, m_configuration.SubmitRequest.SignCertificateThumbprint);
        }

        public IEnumerable<OutputFileInfo> Run()
        {
            var service = new EpoService(m_configuration.IsTestEnvironment);
            var response = service.Submit(m_configuration.SubmitRequest);
            // The title becomes the section header of the main file, for example
            // "[EpoSubmitResult]".
            return EpoOutputFilesContentBuilder.Build(response, "EpoSubmitResult", m_configuration.OutputFileName);
        }
    }

    /// <summary>
    /// Runner pro zjištění stavu podání podle čísla a hesla.
    /// </summary>
    internal sealed class EpoStateRunner : IApplicationRunner
    {
        private readonly EpoStateApplicationConfiguration m_configuration;

        public EpoStateRunner(EpoStateApplicationConfiguration configuration)
        {
            m_configuration = configuration;
        }

        public IEnumerable<string> CheckConfiguration()
        {
            // Both the number and the password must be filled. An empty one yields its own
            // message, so two messages at most.
            return EpoOutputFilesContentBuilder.CheckRequired(
                Const.NUMBER, m_configuration.StateRequest.Number,
                Const.PASSWORD, m_configuration.StateRequest.Password);
        }

        public IEnumerable<OutputFileInfo> Run()
        {
            var service = new EpoService(m_configuration.IsTestEnvironment);
            // This uses the same EpoServiceStateRequest type as the offline variant, but only
            // Number and Password are set on it.
            var response = service.State(m_configuration.StateRequest);
            return EpoOutputFilesContentBuilder.Build(response, "EpoStateResult", m_configuration.OutputFileName);
        }
    }

    /// <summary>
    /// Runner pro zjištění stavu písemnosti podle jejího identifikátoru.
    /// </summary>
    internal sealed class EpoOfflineStateRunner : IApplicationRunner
    {
        private readonly EpoOfflineStateApplicationConfiguration m_configuration;

        public EpoOfflineStateRunner(EpoOfflineStateApplicationConfiguration configuration)
        {
            m_configuration = configuration;
        }

        public IEnumerable<string> CheckConfiguration()
        {
            // The offline state query requires only the document identifier.
            return EpoOutputFilesContentBuilder.CheckRequired(Const.DOCUMENT_ID, m_configuration.StateRequest.DocumentId);
        }

        public IEnumerable<OutputFileInfo> Run()
        {
            var service = new EpoService(m_configuration.IsTestEnvironment);
            var response = service.OfflineState(m_configuration.StateRequest);
            return EpoOutputFilesContentBuilder.Build(response, "EpoOfflineStateResult", m_configuration.OutputFileName);
        }
    }
}
