using System;
using JalteTia.Apresentacao.Interfaces;
using DradaRix.PrototipoCriador.Uteis.Enumeradores;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica;

namespace GalraRex.Controle.Interfaces.CIH.Logistica
{
    /// <summary>
    /// Grid product search; it redeclares ObtemResultado with a typed result.
    /// </summary>
    public interface IPesquisaProdutoGrade : IPesquisa, ITela
    {
        #region MEMBROS DA INTERFACE IPesquisa

        IProdutoGrade ObtemResultado();

        /// <summary>
        /// Retorna o valor para o filtro
        /// </summary>
        /// <returns></returns>
        string ValorFiltro();

        /// <summary>
        /// Recoha o tipo de filtro
        /// </summary>
        /// <returns></returns>
        EFiltrosPesquisa TipoFiltro();

        Object FonteDados { set; }
        #endregion

        string BarraStatus { get; set; }
    }
}
