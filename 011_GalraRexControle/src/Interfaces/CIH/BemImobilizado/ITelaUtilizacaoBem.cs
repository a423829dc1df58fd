/*
 * Edit screen that ties an IBemImobilizado to an ICentroCusto with a function text and a useful
 * life. Values enter through the Selecione and Informe methods or the settable properties, and two
 * methods switch between new and edit modes.
 */
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.BemImobilizado;

namespace GalraRex.Controle.Interfaces.CIH.BemImobilizado
{
    public interface ITelaUtilizacaoBem : JalteTia.Apresentacao.Interfaces.ITela
    {
        IPesquisaUtilizacaoBem CrieTelaPesquisa();

        void SelecioneCentroCusto(ICentroCusto ICentroCusto);

        void SelecioneBemImobilizado(IBemImobilizado IBemImobilizado);

        void InformeFuncaoBem(string FuncaoBem);

        void InformeVidaUtil(string VidaUtil);

        #region PROPRIEDADES

        IBemImobilizado IBemImobilizadoSelecionado { get; set; }

        ICentroCusto CentroCustoSelecionado { get; set; }

        string FuncaoBem { get; set; }

        /// <summary>
        /// A string, so parsing it as a number is left to the caller.
        /// </summary>
        string VidaUtil { get; set; }

        #endregion PROPRIEDADES

        void ApresenteModoEditar();

        void ApresenteModoNovo();
    }
}
