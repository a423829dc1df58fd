using System.Collections.Generic;
using GalraRex.CIH_WinForms.Relatorios;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao;

namespace GalraRex.CIH_WinForms.Movimentacao.Relatorios
{
    /// <summary>
    /// Collection orders by reference: one line per collection order and brand.
    /// </summary>
    public class OrdemDeColeta : RelatorioListagem
    {
        public OrdemDeColeta(IList<IOrdemColeta> ordemColetas)
        {
            DataSource = ordemColetas;
            DefinaColunas("NumeroColeta", "NomeMarca", "RazaoSocialFornecedor", "NomeVendedor", "Itens.Count");
        }
    }
}
