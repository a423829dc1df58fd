namespace ZeusConector.Properties
{
    /// <summary>
    /// Texts of the connector: the HTML body of the mail that carries an NF-e.
    /// </summary>
    internal static class Resources
    {
        internal static string MensagemHtml
        {
            get
            {
                return "<html><body><p>Prezado(a) cliente,</p>"
                       + "<p>Segue em anexo o arquivo XML da Nota Fiscal Eletrônica e o seu DANFE.</p>"
                       + "<p>Atenciosamente.</p></body></html>";
            }
        }
    }
}
