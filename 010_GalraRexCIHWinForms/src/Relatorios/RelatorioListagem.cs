using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DevExpress.XtraReports.UI;
using DradaRix.PrototipoCriador.Uteis.Enumeradores;
using GalraRex.Controle.Controladores.Papel;
using GalraRex.PrototipoCriador.Uteis.Valorados;
using JalteTia.Utilitarios.Email;
using JalteTia.Utilitarios.Email.Persistencia;

namespace GalraRex.CIH_WinForms.Relatorios
{
    /// <summary>
    /// The plain listing the order, stock and collection reports share: the standard header and
    /// criteria of RelatorioAbstrato, then one detail line per row with the named members, and the
    /// send-PDF command that mails the report to the e-mails its rows carry.
    /// </summary>
    public class RelatorioListagem : RelatorioAbstrato.RelatorioAbstrato
    {
        public RelatorioListagem()
        {
        }

        public RelatorioListagem(IDictionary<EFiltrosPesquisa, ValoresPesquisa> criterios) : base(criterios)
        {
        }

        /// <summary>
        /// Shows the detail band with one cell per member (a dotted path on the row).
        /// </summary>
        protected void DefinaColunas(params string[] membros)
        {
            var linha = new XRTableRow();
            foreach (var membro in membros)
            {
                var celula = new XRTableCell { Name = membro };
                celula.DataBindings.Add(new XRBinding("Text", null, membro));
                linha.Cells.Add(celula);
            }
            var tabela = new XRTable();
            tabela.Rows.Add(linha);
            DetailRelatorioAbstrato.Controls.Add(tabela);
            DetailRelatorioAbstrato.Visible = true;
        }

        /// <summary>
        /// The rows the report lists, as its DataSource holds them.
        /// </summary>
        public IList<object> Linhas
        {
            get
            {
                var fonte = DataSource is System.Windows.Forms.BindingSource bs ? bs.List : DataSource as IEnumerable;
                return fonte == null ? new List<object>() : fonte.Cast<object>().ToList();
            }
        }

        public void EnviaEmail()
        {
            using (var tela = new TelaEmailRelatorio(EnviePdf))
            {
                tela.ShowDialog();
            }
        }

        private void EnviePdf(string assunto, string mensagem)
        {
            string arquivo = Path.Combine(Path.GetTempPath(), GetType().Name + ".pdf");
            ExportToPdf(arquivo);
            var empresa = new ControladorCabecalhoEmpresa().ObtemEmpresa();
            var email = new MensagemDeEmail { Assunto = assunto, From = new EnderecoDeEmail(empresa.Email) };
            email.Mensagem.Texto = mensagem;
            email.Anexo.Add(new Anexo(arquivo));
            foreach (var destino in Destinatarios())
                email.To.Add(new EnderecoDeEmail(destino));
            MensagemDeEmailRepositorioDeProviders.Instancia.obtenhaProvider().enviar(email);
        }

        // The supplier and client e-mails the rows carry, each once.
        private IEnumerable<string> Destinatarios()
        {
            return Linhas.SelectMany(l => new[] { "EmailFornecedor", "EmailCliente" }
                    .Select(m => l.GetType().GetInterfaces().Select(i => i.GetProperty(m)).Concat(new[] { l.GetType().GetProperty(m) })
                        .FirstOrDefault(p => p != null)?.GetValue(l) as string))
                .Where(e => !string.IsNullOrWhiteSpace(e)).Distinct();
        }
    }
}
