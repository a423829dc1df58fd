using System.Collections.Generic;
using DradaRix.PrototipoCriador.Uteis.Enumeradores;
using GalraRex.CIH_WinForms.Relatorios;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica.Relatorios;
using GalraRex.PrototipoCriador.Uteis.Valorados;

namespace GalraRex.CIH_WinForms.Logistica.Relatorios
{
    /// <summary>
    /// Summary by brand: one line per brand with its pairs, boxes and price totals.
    /// </summary>
    public class ResumoPorMarca : RelatorioListagem
    {
        public ResumoPorMarca(IList<IMarcaResumoPorMarca> grupoMarcas, IDictionary<EFiltrosPesquisa, ValoresPesquisa> criteriosDaConsulta)
            : base(criteriosDaConsulta)
        {
            DataSource = grupoMarcas;
            DefinaColunas("Descricao", "NomeFornecedor", "TotalPares", "TotalCaixas", "TotalPreco");
        }
    }
}
