/*
 * Serializable pair of the object chosen in a search and the ID of the control meant to receive
 * it, with no logic of its own.
 */
using System;

namespace JalteTia.Apresentacao.Pesquisa
{
    [Serializable()]
    public class ObjetoRetorno
    {
        private Object objetoSelecionado;
        private String idControleRetorno;

        public Object ObjetoSelecionado
        {
            get { return objetoSelecionado; }
            set { objetoSelecionado = value; }
        }

        public String IdControleRetorno
        {
            get { return idControleRetorno; }
            set { idControleRetorno = value; }
        }


    }
}
