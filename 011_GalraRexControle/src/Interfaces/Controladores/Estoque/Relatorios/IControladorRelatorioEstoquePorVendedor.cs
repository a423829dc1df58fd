/*
 * Declares a single query returning stock grouped as IMarcaRelatorio rows for a vendedor, a
 * fabricante passed as marca and a fornecedor.
 */
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica.Relatorios;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Papel;
using System.Collections.Generic;

namespace GalraRex.Controle.Interfaces.Controladores.Estoque.Relatorios
{
    public interface IControladorRelatorioEstoquePorVendedor
    {
        IList<IMarcaRelatorio> ObtemEstoquePorVendedor(IFuncionario vendedor, IFabricante marca, IFornecedor fornecedor);
    }
}
