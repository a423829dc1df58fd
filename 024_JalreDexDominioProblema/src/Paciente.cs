/*
 * Serializable patient record linking a Codigo to an IPessoa, an IPrescritor and a list of
 * IAtributoPaciente entries. Nome and ToString read through Pessoa. Identity is Codigo: Equals
 * accepts any IPaciente with the same Codigo, GetHashCode hashes it, and == and != defer to
 * Equals. AtributoPaciente hashes and compares its Paciente member through these methods.
 */
using System; 
using System.Collections.Generic;
using JalreDex.PrototipoCriador.Interfaces.DominioProblema;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;

namespace JalreDex.DominioProblema
{
    [Serializable()]
    public class Paciente : IPaciente
    {
        /// <summary>
        /// Leaves every reference null, so Pessoa, Prescritor and Atributos must be assigned before
        /// Nome, ToString or list access work.
        /// </summary>
        public Paciente()
        {
        }

        #region Atributos

        long _codigo;
        IPessoa _pessoa;
        IPrescritor _medico;
        IList<IAtributoPaciente> _detalhesPessoais;

        #endregion

        #region Propriedades

        public long Codigo
        {
            get { return _codigo; }
            set { _codigo = value; }
        }

        public string Nome
        {
            get
            {
                return this.Pessoa.Nome;
            }
        }

        public IPessoa Pessoa
        {
            get { return _pessoa; }
            set { _pessoa = value; }
        }

        public IPrescritor Prescritor
        {
            get { return _medico; }
            set { _medico = value; }
        }

        public IList<IAtributoPaciente> Atributos
        {
            get { return _detalhesPessoais; }
            set { _detalhesPessoais = value; }
        }

        #endregion

        #region Métodos Sobrescritos

        public override string ToString()
        {
            return this.Nome;
        }

        public override int GetHashCode()
        {
            return this.Codigo.GetHashCode();
        }

        /// <summary>
        /// A null left operand equals only a null obj. Otherwise this is Equals, so a Paciente
        /// equals an IPaciente of another type that has the same Codigo.
        /// </summary>
        public static bool operator == (Paciente paciente, object obj)
        {
            if (ReferenceEquals(paciente, null))
                return ReferenceEquals(obj, null);
            return paciente.Equals(obj);
        }

        public static bool operator != (Paciente paciente, object obj)
        {
            return !(paciente == obj);
        }

        public override bool Equals(object obj)
        {
            bool retorno = false;

            if (obj is IPaciente)
            {
                retorno = (obj as IPaciente).Codigo.Equals(Codigo);
            }

            return retorno;
        }

        #endregion
    }
}
