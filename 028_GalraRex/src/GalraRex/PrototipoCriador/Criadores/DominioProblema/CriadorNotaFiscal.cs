/*
 * Builds an INotaFiscal, then fills FormaPagamento and FormaRecebimento through two separate
 * CrieFormaPagamento calls. Frete comes from CriadorFrete.Crie, which in turn sets the freight's
 * driver and carrier.
 */
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using JalteTia.Utilitarios.Criadores;

namespace GalraRex.PrototipoCriador.Criadores.DominioProblema
{
    public class CriadorNotaFiscal : CriadorAbstrato
    {
        public static INotaFiscal Crie()
        {
            var nota = Crie<INotaFiscal>();
            nota.FormaPagamento = CriadorConceitosFormaPagamento.CrieFormaPagamento();
            nota.FormaRecebimento = CriadorConceitosFormaPagamento.CrieFormaPagamento();
            nota.Frete = CriadorFrete.Crie();
            return nota;
        }
    }
}
