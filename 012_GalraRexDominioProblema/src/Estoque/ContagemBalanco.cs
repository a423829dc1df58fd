/*
 * Represents one counting round of a stock count with its date, description, status, the
 * credential of the user who ran it, the parent count and a round number. Unlike BalancoContagem,
 * it holds the parent as an object reference, which ContagemItemBalanco follows to reach the
 * company code. Equality and hashing rely on Identificador alone.
 */
using System;
using GalraRex.PrototipoCriador.Uteis.Enumeradores;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Estoque;
using JalteTia.Seguranca.Interfaces;

namespace GalraRex.DominioProblema.Estoque
{
    [System.Serializable]
    public class ContagemBalanco : IContagemBalanco
    {

        private Int64 _identificador;
        private DateTime _dataContagem;
        private String _descricao;
        private EBalancoStatus _status;
        private ICredencial _usuario;
        private IBalancoEstoque _balancoEstoque;      
        /// <summary>
        /// Contagem is the round number that ContagemItemBalanco.ToString displays, separate from
        /// Identificador.
        /// </summary>
        private Int64 _contagem;

        public long Identificador
        {
            get => _identificador;
            set => _identificador = value;
        }

        public DateTime DataContagem
        {
            get => _dataContagem;
            set => _dataContagem = value;
        }

        public string Descricao
        {
            get => _descricao;
            set => _descricao = value;
        }

        public EBalancoStatus Status
        {
            get => _status;
            set => _status = value;
        }

        public ICredencial Usuario
        {
            get => _usuario;
            set => _usuario = value;
        }

        public IBalancoEstoque BalancoEstoque
        {
            get => _balancoEstoque;
            set => _balancoEstoque = value;
        }

        public long Contagem
        {
            get => _contagem;
            set => _contagem = value;
        }

        /// <summary>
        /// Hashing matches Equals, so rounds from different counts that share a code compare as
        /// equal.
        /// </summary>
        public override int GetHashCode()
        {
            return this.Identificador.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            bool p = false;
            if (obj is IContagemBalanco)
            {
                p = (obj as IContagemBalanco).Identificador.Equals(this.Identificador);
            }
            return p;
        }

        /// <summary>
        /// Produces text such as "7 - Shelf A" from the code and the description.
        /// </summary>
        public override string ToString()
        {
            return this.Identificador.ToString() + " - " + this.Descricao;
        }
    }
}
