/*
 * One parsed offline-file line: its id, the send or PKP request built from it, and the raw line
 * text.
 */
namespace WelreNex.EET.WpfGuiSender.Model
{
    internal sealed class EetOfflineRequest
    {
        public string Id { get; set; }
        public EetServiceSendRequest FikRequest { get; set; }
        public EetServicePkpRequest PkpRequest { get; set; }
        public string SourceData { get; set; }
    }
}
