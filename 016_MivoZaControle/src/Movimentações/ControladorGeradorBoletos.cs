/*
 * Lets the boleto generation screen load a boleto configuration and hand a GeracaoBoleto to
 * ProcessosBoleto, both to generate the boletos and to send them by e-mail. The controller keeps
 * no state of its own.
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
    public class ControladorGeradorBoletos
    {
        public ConfiguracaoBoleto ObterConfiguracaoBoleto(long codigo)
        {
            return new FachadaConsultaCadastrosCobranca().ObterConfiguracaoBoleto(codigo);
        }

        public Retorno GerarBoletos(GeracaoBoleto geracao)
        {
            return ProcessosBoleto.GerarBoletos(geracao);
        }

        /// <summary>
        /// Takes the same kind of GeracaoBoleto object as GerarBoletos.
        /// </summary>
        public Retorno EnviarEmail(GeracaoBoleto geracao)
        {
            return ProcessosBoleto.EnviarEmail(geracao);
        }
    }
}
