/*
 * Attribute that carries four settings for a member: a globalization index, the name of a
 * validator method, a default description and whether the member is required. The constructor sets
 * all four once, and the setters are private, so the values cannot change afterwards.
 */
using System;

namespace JalteTia.Anotadores.Email
{
    public class AtributoDefinicaoDePropriedade : Attribute
    {
        private string _indice;
        private string _metodoValidador;
        private string _descricaoPadrao;
        /// <summary>
        /// The constructor argument always replaces this true initializer.
        /// </summary>
        private bool _ehObrigatorio = true;
        public AtributoDefinicaoDePropriedade(
            string indiceGlobalizacao, string metodoValidador, string descricaoPadrao, bool ehObrigatorio)
        {
            this.IndiceGlobalizacao = indiceGlobalizacao;
            this.MetodoValidador = metodoValidador;
            this.DescricaoPadrao = descricaoPadrao;
            this.EhObrigatorio = ehObrigatorio;
        }
        public string IndiceGlobalizacao
        {
            get { return _indice; }
            private set { _indice = value; }
        }
        public string MetodoValidador
        {
            get { return _metodoValidador; }
            private set { _metodoValidador = value; }
        }
        public bool EhObrigatorio
        {
            get { return _ehObrigatorio; }
            private set { _ehObrigatorio = value; }
        }
        public string DescricaoPadrao
        {
            get { return _descricaoPadrao; }
            private set { _descricaoPadrao = value; }
        }
    }
}
