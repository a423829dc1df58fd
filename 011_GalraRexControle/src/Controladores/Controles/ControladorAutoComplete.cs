/*
 * Backs an autocomplete control. Searches go through a facade with the configured table, fields
 * and item limit, and the latest result list is kept so a selected row's code can be extracted
 * later. Each row is comma-separated text. The code is the column at the index found by
 * ObtenhaIndiceColunaCodigo, which must run after CamposAutoComplete is set.
 */
using System.Collections.Generic;
using GalraRex.Controle.Interfaces.Controladores.Controles;
using GalraRex.PrototipoCriador.Criadores.Fachada.Controles;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Controles;
using GalraRex.PrototipoCriador.Interfaces.Fachada.Controles;
using GalraRex.PrototipoCriador.Uteis.Enumeradores;

namespace GalraRex.Controle.Controladores.Controles
{
    public class ControladorAutoComplete : IControladorAutoComplete
    {
        /// <summary>
        /// Defaults to 0 and stays 0 if no field is flagged as the identifier.
        /// </summary>
        private int _indiceColunaCodigo;

        private IList<string> _itensUltimaPesquisa;

        public string NomeTabelaBanco
        {
            get;
            set;
        }

        public int MaximoItensAutoComplete
        {
            get;
            set;
        }

        public IList<ICampoAutoComplete> CamposAutoComplete
        {
            get;
            set;
        }

        public int LimiteRegistrosAutoComplete
        {
            get;
            set;
        }

        public IList<string> GereAutoComplete(string valorPesquisa)
        {
            var fachada = CriadorFachadaAutoComplete.CrieFachadaAutoComplete();
            // Both search methods overwrite the stored list, so selection indexes refer to
            // whichever search ran last.
            _itensUltimaPesquisa = fachada.GereAutoComplete(valorPesquisa, NomeTabelaBanco, CamposAutoComplete, MaximoItensAutoComplete);

            return _itensUltimaPesquisa;
        }

        public void ObtenhaIndiceColunaCodigo()
        {
            for (int i = 0; i < CamposAutoComplete.Count; i++)
            {
                if (CamposAutoComplete[i].CampoIdentificador)
                {
                    _indiceColunaCodigo = i;
                    return;
                }
            }
        }

        public string ObterCodigoItemSelecionado(int indiceItemSelecionado)
        {
            // Example: with the identifier at index 1, selecting the row "Blue,42,Shoe" yields
            // "42".
            return _itensUltimaPesquisa[indiceItemSelecionado].Split(',')[_indiceColunaCodigo];
        }

        public IList<string> BusquePorCampoIdentificador(string valorCampo)
        {
            IFachadaAutoComplete fachada = CriadorFachadaAutoComplete.CrieFachadaAutoComplete();
            _itensUltimaPesquisa = fachada.BusquePorCampoIdentificador(valorCampo, NomeTabelaBanco, CamposAutoComplete, MaximoItensAutoComplete);

            return _itensUltimaPesquisa;
        }
    }
}
