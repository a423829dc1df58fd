namespace PelsaNex
{
    /// <summary>
    /// Connector of the fiscal documents (NF-e, NFC-e, NFS-e) to the document service: it builds
    /// their messages and names their model.
    /// </summary>
    public class ConectorDFe
    {
        /// <summary>
        /// Name of the document model in the messages: 55 is "NFe" and 65 is "NFCe".
        /// </summary>
        public static string ModeloDocumento(int modelo)
        {
            return modelo == 65 ? "NFCe" : "NFe";
        }
    }
}
