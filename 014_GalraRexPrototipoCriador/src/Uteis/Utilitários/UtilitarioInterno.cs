using System;
using JalteTia.Seguranca.Contexto;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;

namespace GalraRex.PrototipoCriador.Uteis.Utilitários
{
    public class UtilitarioInterno
    {
        /// <summary>
        /// Método que formata o decimal do Campo que está sendo utilizado
        /// no sistema de acordo com o campo número de casas decimais da
        /// tabela parametroLegado.
        /// </summary>
        public static string CasasDecimaisParametro()
        {
            var parametro = ContextoPrincipal.Principal.Sessao.ObtenhaItem<IParametroLegado>("ParametroLegado"); // Vai no contexto da sessão e busca o parametroLegado.
            char valor = '0';                                   // Caractere usado para completar as casas decimais.
            string valorCampo = "######0.";                        // Máscara base do número.

            return valorCampo.PadRight(8 + Convert.ToInt16(parametro.casasdecimais), valor);
        }
    }
}
