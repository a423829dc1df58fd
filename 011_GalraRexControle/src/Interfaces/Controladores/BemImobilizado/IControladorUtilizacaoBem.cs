/*
 * Declares an asset-usage controller that extends the shared presentation, screen and
 * basic-operation contracts and adds two unfiltered lookups, the fixed assets and the cost
 * centers, both returned as IList.
 */
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.BemImobilizado;
using JalteTia.Apresentacao.Interfaces;
using JalteTia.Apresentacao.Pesquisa.Interfaces;
using System.Collections.Generic;

namespace GalraRex.Controle.Interfaces.Controladores.BemImobilizado
{
    public interface IControladorUtilizacaoBem : IControladorAbstratoApresentacao, IOperacoesTela, IOperacoesBasicas
    {
        IList<IBemImobilizado> ObtenhaBensImobilizado();
        IList<ICentroCusto> ObtenhaCentroCusto();
    }
}
