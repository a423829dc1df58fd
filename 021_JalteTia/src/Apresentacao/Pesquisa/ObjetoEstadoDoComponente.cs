/*
 * Holds one component's saved displayed value, its query value, and a flag. In
 * PersistaEstadoPainel, the flag makes a saved query value survive a later save even when the
 * displayed value changes.
 */
using System;

namespace JalteTia.Apresentacao.Pesquisa
{
    [Serializable]
    public class ObjetoEstadoDoComponente
    {
        private string _valorExibicao;

        private string _valorConsulta;

        private bool _ControleComAcaoRelacionada;

        /// <summary>
        /// The flag starts as given; PersistaEstadoPainel always passes false and sets it only when
        /// copying an earlier flagged state.
        /// </summary>
        public ObjetoEstadoDoComponente(string valorExibicao, string valorConsulta,bool controleComAcaoRelacionada)
        {
            _valorExibicao = valorExibicao;
            _valorConsulta = valorConsulta;
            _ControleComAcaoRelacionada = controleComAcaoRelacionada;
        }

        public string ValorExibicao
        {
            get { return _valorExibicao; }
            set { _valorExibicao = value; }
        }

        public string ValorConsulta
        {
            get { return _valorConsulta; }
            set { _valorConsulta = value; }
        }

        public bool ControleComAcaoRelacionada
        {
            get { return _ControleComAcaoRelacionada; }
            set { _ControleComAcaoRelacionada = value; }
        }
    }
}
