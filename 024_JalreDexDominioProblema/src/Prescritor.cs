/*
 * Serializable prescriber record with Codigo, Especialidade, RegOrgao, an establishment string,
 * the IPessoa that supplies its name, and a list of IClinica entries. Nome and ToString read
 * Pessoa.Nome. Identity is Codigo: Equals accepts any IPrescritor with the same Codigo,
 * GetHashCode hashes it, and == and != defer to Equals. OrdemServico's NomePrescritor and
 * RegOrgaoPrescritor read Nome and RegOrgao through this interface.
 */
using System; 
using System.Collections.Generic;
using JalreDex.PrototipoCriador.Interfaces.DominioProblema;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using DradaRix.PrototipoCriador.Criadores.DominioProblema;

namespace JalreDex.DominioProblema
{
    [Serializable()]
    public class Prescritor : IPrescritor
    {
        public Prescritor()
        {
            // Pessoa starts as whatever CriadorConceitosPessoa.CriePessoaFisica returns rather
            // than unset. Nome and ToString read from it, so assigning null to Pessoa later makes
            // both throw.
            this._pessoa = CriadorConceitosPessoa.CriePessoaFisica();
        }

        #region Atributos

        long _codigo;
        string _especialidade;
        string _estabeleciemento;
        string _regOrgao;
        IPessoa _pessoa;
        /// <summary>
        /// Has no initializer, so Clinicas stays null until a list is assigned.
        /// </summary>
        IList<IClinica> _clinicas;
        #endregion

        #region Propriedades

        public long Codigo
        {
            get { return _codigo; }
            set { _codigo = value; }
        }

        public string Especialidade
        {
            get { return _especialidade; }
            set { _especialidade = value; }
        }

        public string Estabeleciemnto
        {
            get { return _estabeleciemento; }
            set { _estabeleciemento = value; }
        }

        public string RegOrgao
        {
            get { return _regOrgao; }
            set { _regOrgao = value; }
        }

        public IPessoa Pessoa
        {
            get { return _pessoa; }
            set { _pessoa = value; }
        }

        public IList<IClinica> Clinicas
        {
            get { return _clinicas; }
            set { _clinicas = value; }
        }

        public string Nome
        {
            get { return this._pessoa.Nome; }
        }

        #endregion

        #region Métodos Sobrescritos

        public override string ToString()
        {
            return this.Pessoa.Nome;
        }

        public override int GetHashCode()
        {
            return this.Codigo.GetHashCode();
        }

        public static bool operator ==(Prescritor medico, object obj)
        {
            if (ReferenceEquals(medico, null))
                return ReferenceEquals(obj, null);
            return medico.Equals(obj);
        }

        public static bool operator !=(Prescritor medico, object obj)
        {
            return !(medico == obj);
        }

        /// <summary>
        /// False for null or for a non-IPrescritor obj. Especialidade, RegOrgao and Pessoa play no
        /// part.
        /// </summary>
        public override bool Equals(object obj)
        {
            bool retorno = false;

            if (obj is IPrescritor)
            {
                retorno = (obj as IPrescritor).Codigo.Equals(this.Codigo);
            }

            return retorno;
        }

        #endregion
    }
}
