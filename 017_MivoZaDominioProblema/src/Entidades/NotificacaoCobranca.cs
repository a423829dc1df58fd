/*
 * Defines a collection notice rule for a company and document type: the slip configuration and
 * SMTP settings it uses and the list of items that say when and what to send. The constructor
 * creates the nested objects and an empty item list, so callers can add items without a null
 * check.
 */
using System.Collections.Generic;
using GalraRex.DominioProblema.Email;
using MivoZa.DominioProblema.Enumeradores;

namespace MivoZa.DominioProblema.Entidades
{
    public class NotificacaoCobranca
    {
        public long Codigo { get; set; }
        public string Descricao { get; set; }
        public bool Inativo { get; set; }
        public long CodigoEmpresa { get; set; }
        public long CodigoTipoDocumento { get; set; }
        public string NomeTipoDocumento { get; set; }
        public ConfiguracaoBoleto ConfiguracaoBoleto { get; set; }
        public long CodigoPortador { get; set; }
        public ConfiguracaoSMTP ConfiguracaoSMTP { get; set; }
        public List<NotificacaoCobrancaItem> ItensNotificacaoCobranca { get; set; }

        public NotificacaoCobranca()
        {
            ConfiguracaoBoleto = new ConfiguracaoBoleto();
            ConfiguracaoSMTP = new ConfiguracaoSMTP();
            ItensNotificacaoCobranca = new List<NotificacaoCobrancaItem>();
        }
    }
}
