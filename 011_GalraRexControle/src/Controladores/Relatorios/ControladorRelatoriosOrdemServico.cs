/*
 * Prints service orders and their separation, reversal and change slips on a thermal printer. Each
 * method loads an OrdemServico through a new FachadaOrdemServico, sets its display flags and turns
 * the decimal-place arguments into composite format strings. It then passes the order to
 * RelatorioOrdemServico. The three slip methods wrap the order in an ImpressaoOSTermica with a
 * title and share ImpressaoSeparacaoOSTermica. They differ only in which facade query loads the
 * order.
 */
using System;
using GalraRex.DominioProblema.Movimentacao;
using GalraRex.DominioProblema.Relatorios;
using GalraRex.FachadaPersistencia.Fachadas.Movimentacao;
using JalteTia.DominioProblema;
using GalraRex.Controle.Controladores.Interopabilidade.interfaces;
using ZalroTro.Relatorios.OrdemServico;

namespace GalraRex.Controle.Controladores.Relatorios
{
    /// <summary>
    /// Thermal printouts of service orders and their separations. Each method catches every
    /// exception and rethrows it with a readable message, so callers see any failure.
    /// </summary>
    public class ControladorRelatoriosOrdemServico : IControladorRelatoriosOrdemServico
    {
        /// <summary>
        /// The sequence arrives as a string and is parsed with long.Parse. A non-numeric value
        /// throws FormatException inside the try and is reported as a print failure.
        /// </summary>
        public void ImpressaoOrdemServicoTermica(string sequencia, bool mostraBens, bool mostrarDefeitos, bool mostrarRazoes, string impressora, bool imprimirDireto, string casasDecimaisVenda, string casasDecimaisEstoque)
        {
            try
            {
                RelatorioOrdemServico rel = new RelatorioOrdemServico();
                FachadaOrdemServico fac = new FachadaOrdemServico();
                OrdemServico os = fac.ObterOrdemServico(long.Parse(sequencia));
                os.MostrarBens = mostraBens;
                os.MostrarDefeitos = mostrarDefeitos;
                os.MostrarRazoesDefeitos = mostrarRazoes;
                // A format such as "N2" becomes "{0:N2}", so values using it print with two
                // decimals.
                os.CasasDecimaisVenda = "{0:" + casasDecimaisVenda + "}";
                os.CasasDecimaisEstoque = "{0:" + casasDecimaisEstoque + "}";

                
                rel.ImpressaoOrdemServicoTermica(os, impressora, imprimirDireto);
            }
            catch (Exception ex)
            {

                Retorno ret = new Retorno(false, "Falha ao gerar impressão do OS!" + Environment.NewLine + "Erro:" + ex.Message);
                // Every exception becomes an InvalidOperationException with the original kept as
                // InnerException. Callers wanting a specific type, such as FormatException, must
                // look there.
                throw new InvalidOperationException("Falha ao gerar impressão do OS!" + Environment.NewLine + "Erro:" + ex.Message, ex);
            }
        }

        /// <summary>
        /// Unlike the order printout, the sequence is already a long here, and the order comes from
        /// the separation query.
        /// </summary>
        public void ImpressaoSeparacaoTermica(long sequencia, bool mostraBens, bool mostrarDefeitos, bool mostrarRazoes, string impressora, bool imprimirDireto, string titulo, string casasDecimaisVenda, string casasDecimaisEstoque)
        {
            try
            {
                ImpressaoOSTermica is_ = new ImpressaoOSTermica();
                RelatorioOrdemServico rel = new RelatorioOrdemServico();
                FachadaOrdemServico fac = new FachadaOrdemServico();
                OrdemServico os = fac.ObterOrdemServicoSeparacao(sequencia);
                os.MostrarBens = mostraBens;
                os.MostrarDefeitos = mostrarDefeitos;
                os.MostrarRazoesDefeitos = mostrarRazoes;
                os.CasasDecimaisVenda = "{0:" + casasDecimaisVenda + "}";
                os.CasasDecimaisEstoque = "{0:" + casasDecimaisEstoque + "}";
                // The slip printer takes the wrapper rather than the order, so the title travels
                // with it.
                is_.OrdemServico = os;
                is_.Titulo = titulo;
                rel.ImpressaoSeparacaoOSTermica(is_, impressora, imprimirDireto);
            }
            catch (Exception ex)
            {
                Retorno ret = new Retorno(false, "Falha ao gerar impressão da Separacao!" + Environment.NewLine + "Erro:" + ex.Message);
                throw new InvalidOperationException("Falha ao gerar impressão da Separacao!" + Environment.NewLine + "Erro:" + ex.Message, ex);
            }
        }

        /// <summary>
        /// Same steps as the separation slip, but the order comes from the product reversal query.
        /// It uses the same printer method and the same failure text.
        /// </summary>
        public void ImpressaoEstornoSeparacaoTermica(long sequencia, bool mostraBens, bool mostrarDefeitos, bool mostrarRazoes, string impressora, bool imprimirDireto, string titulo, string casasDecimaisVenda, string casasDecimaisEstoque)
        {
            try
            {
                ImpressaoOSTermica is_ = new ImpressaoOSTermica();
                RelatorioOrdemServico rel = new RelatorioOrdemServico();
                FachadaOrdemServico fac = new FachadaOrdemServico();
                OrdemServico os = fac.ObterEstornoProduto(sequencia);
                os.MostrarBens = mostraBens;
                os.MostrarDefeitos = mostrarDefeitos;
                os.MostrarRazoesDefeitos = mostrarRazoes;
                os.CasasDecimaisVenda = "{0:" + casasDecimaisVenda + "}";
                os.CasasDecimaisEstoque = "{0:" + casasDecimaisEstoque + "}";
                is_.OrdemServico = os;
                is_.Titulo = titulo;
                rel.ImpressaoSeparacaoOSTermica(is_, impressora, imprimirDireto);
            }
            catch (Exception ex)
            {
                Retorno ret = new Retorno(false, "Falha ao gerar impressão da Separacao!" + Environment.NewLine + "Erro:" + ex.Message);
                throw new InvalidOperationException("Falha ao gerar impressão da Separacao!" + Environment.NewLine + "Erro:" + ex.Message, ex);
            }
        }

        /// <summary>
        /// Same steps again with the product change query; only the loaded order differs from the
        /// other two slips.
        /// </summary>
        public void ImpressaoAlteracaoSeparacaoTermica(long sequencia, bool mostraBens, bool mostrarDefeitos, bool mostrarRazoes, string impressora, bool imprimirDireto, string titulo, string casasDecimaisVenda, string casasDecimaisEstoque)
        {
            try
            {
                ImpressaoOSTermica is_ = new ImpressaoOSTermica();
                RelatorioOrdemServico rel = new RelatorioOrdemServico();
                FachadaOrdemServico fac = new FachadaOrdemServico();
                OrdemServico os = fac.ObterAlteracaoProduto(sequencia);
                os.MostrarBens = mostraBens;
                os.MostrarDefeitos = mostrarDefeitos;
                os.MostrarRazoesDefeitos = mostrarRazoes;
                os.CasasDecimaisVenda = "{0:" + casasDecimaisVenda + "}";
                os.CasasDecimaisEstoque = "{0:" + casasDecimaisEstoque + "}";
                is_.OrdemServico = os;
                is_.Titulo = titulo;
                rel.ImpressaoSeparacaoOSTermica(is_, impressora, imprimirDireto);
            }
            catch (Exception ex)
            {
                Retorno ret = new Retorno(false, "Falha ao gerar impressão da Separacao!" + Environment.NewLine + "Erro:" + ex.Message);
                throw new InvalidOperationException("Falha ao gerar impressão da Separacao!" + Environment.NewLine + "Erro:" + ex.Message, ex);
            }
        }
    }
}
