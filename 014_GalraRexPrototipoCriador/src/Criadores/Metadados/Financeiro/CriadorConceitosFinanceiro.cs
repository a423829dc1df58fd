/*
 * Stateless, argument-free static factories that return whatever the inherited generic Crie
 * creates for a financial interface. A media and its items come from separate calls, and this
 * class does nothing to link an item to its media.
 */
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Financeiro;
using JalteTia.Utilitarios.Criadores;

namespace GalraRex.PrototipoCriador.Criadores.Metadados.Financeiro
{
    /// <summary>
    /// Criador responsável por criar conceitos de Financeiro
    /// </summary>
    public class CriadorConceitosFinanceiro : CriadorAbstrato
    {
        public static IDescontoAcrescimo CrieDescontoAcrescimo()
        {
            return Crie<IDescontoAcrescimo>();
        }

        public static IMediaFinanceira CrieMediaFinanceira() {
            return Crie<IMediaFinanceira>();
        }

        public static IItemMediaFinanceira CrieItemMediaFinanceira() {
            return Crie<IItemMediaFinanceira>();
        }
    }
}
