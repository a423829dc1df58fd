/*
 * Returns a new ControladorRelatorioPedidosPorFornecedorPorGrade behind its interface.
 * CriadorControladorRelatorios offers an equivalent method that builds the same concrete type.
 */
using GalraRex.Controle.Controladores.Movimentacao.Representacao.Relatorios;
using GalraRex.Controle.Interfaces.Controladores.Movimentacao.Representacao.Relatorios;

namespace GalraRex.Controle.Criadores
{
    public class CriadorControladorRelatorioPedidosPorFornecedorPorGrade
    {
        public static IControladorRelatorioPedidosPorFornecedorPorGrade Crie()
        {
            return new ControladorRelatorioPedidosPorFornecedorPorGrade();
        }
    }
}
