/*
 * Serves the remittance screen. It loads a boleto configuration, lists boletos matching a
 * ConsultaBoletos filter through FachadaBoletos, and passes a Remessa to ProcessosBoleto for
 * generation, building a new facade on each call.
 */
#region

using MivoZa.Controle.Processos;
using MivoZa.DominioProblema.Entidades;
using MivoZa.DominioProblema.Movimentações;
using MivoZa.FachadaPersistencia.Fachadas;
using JalteTia.DominioProblema;

#endregion

namespace MivoZa.Controle.Movimentações
{
    public class ControladorGeradorRemessa
    {

        public ConfiguracaoBoleto ObterConfiguracaoBoleto(long codigo)
        {
            return new FachadaConsultaCadastrosCobranca().ObterConfiguracaoBoleto(codigo);
        }

        /// <summary>
        /// The matching boletos come back wrapped in a RetornoConsulta of Boleto.
        /// </summary>
        public RetornoConsulta<Boleto> ObterBoletos(ConsultaBoletos consulta)
        {
            return new FachadaBoletos().ObterRegistros(consulta);
        }

        public Retorno GerarRemessa(Remessa remessa)
        {
            return ProcessosBoleto.GerarRemessa(remessa);
        }
    }
}
