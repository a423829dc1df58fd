/*
 * Serializable pair of a method name and a search result, both given to the constructor and
 * changeable afterwards; it has no logic.
 */
using System;

namespace JalteTia.Apresentacao.Pesquisa
{
    [Serializable()]
    public class ObjetoSessaoPesquisa
    {
        private String _Metodo;
        private ObjetoRetorno _Objeto;

        public ObjetoSessaoPesquisa(String Metodo, ObjetoRetorno Objeto)
        {
            this._Metodo = Metodo;
            this._Objeto = Objeto;
        }

        public String Metodo
        {
            get { return _Metodo; }
            set { _Metodo = value; }
        }

        public ObjetoRetorno Objeto
        {
            get { return _Objeto; }
            set { _Objeto = value; }
        }

    }
}
