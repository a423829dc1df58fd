/*
 * Gives the receivable boleto search screen lookups of Cliente, TipoDocumento, PontoLocacao and
 * Portador records from the general registry. It also runs the receivable boleto query through
 * FachadaTituloFinanceiro. Every method creates its own facade, so the class holds no state.
 */
#region

using GalraRex.DominioProblema.Consultas;
using GalraRex.DominioProblema.Financeiro;
using GalraRex.DominioProblema.Papel;
using GalraRex.FachadaPersistencia.Fachadas;
using GalraRex.FachadaPersistencia.Fachadas.Financeiro;
using JalteTia.DominioProblema;

#endregion

namespace MivoZa.Controle.Consultas
{
    public class ControladorConsultaTitulosFinanceirosBoleto
    {
        public Cliente ObterCliente(long codigo)
        {
            return new FachadaConsultaCadastroGeral().ObterCliente(codigo);
        }

        public TipoDocumento ObterTipoDocumento(long codigo)
        {
            return new FachadaConsultaCadastroGeral().ObterTipoDocumento(codigo);
        }

        public PontoLocacao ObterPontoLocacao(long codigo)
        {
            return new FachadaConsultaCadastroGeral().ObterPontoLocacao(codigo);
        }

        public Portador ObterPortador(long codigo)
        {
            return new FachadaConsultaCadastroGeral().ObterPortador(codigo);
        }

        /// <summary>
        /// The ConsultaTituloFinanceiro filter is forwarded as is, and the titles come back wrapped
        /// in a RetornoConsulta of TituloFinanceiro.
        /// </summary>
        public RetornoConsulta<TituloFinanceiro> ConsultarBoletosReceber(ConsultaTituloFinanceiro consulta)
        {
            return new FachadaTituloFinanceiro().ObterBoletosReceber(consulta);
        }
    }
}
