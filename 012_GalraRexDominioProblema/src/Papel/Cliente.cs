/*
 * Models a client as a role over a person: Nome reads and writes straight through the Pessoa
 * object, and the constructor fills Cidade, Pessoa and Endereco. Identity is the numeric Codigo:
 * Equals, GetHashCode and the == and != operators all rest on it.
 */
using System;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using DradaRix.PrototipoCriador.Criadores.DominioProblema;
using GalraRex.PrototipoCriador.Criadores.Metadados;

namespace GalraRex.DominioProblema.Papel
{
    [Serializable]
    public class Cliente : ICliente
    {
        #region Contrutores

        public Cliente()
        {
            // Cidade and Pessoa come from factory classes, Pessoa from CriePessoaFisica.
            Cidade = CriadorConceitosPessoa.CrieCidade();
            Pessoa = CriadorConceitosPessoa.CriePessoaFisica();
            Endereco = new GalraRex.DominioProblema.Cadastros.Endereco();

        }
        #endregion

        #region Implementação campos ICliente

        public Cadastros.Endereco Endereco { get; set; }
        public ICidade Cidade { get; set; }
        public string InscricaoMunicipal { get; set; }
        public string RazaoSocial { get; set; }
        public string CpfCnpj { get; set; }
        public int CodigoProtesto { get; set; }
        public int DiasProtesto { get; set; }
        public double Multa { get; set; }
        public double Juros { get; set; }
        public double Desconto { get; set; }
        public string ContaContabil { get; set; }
        public string Telefone { get; set; }
        private long _codigo;
        public long Codigo
        {
            get { return _codigo; }
            set { _codigo = value; }

        }

        /// <summary>
        /// Nome has no storage of its own, so Pessoa must be non-null before Nome is read or set.
        /// </summary>
        public string Nome
        {
            get { return _pessoa.Nome; }
            set { _pessoa.Nome = value; }

        }
        private IPessoa _pessoa;
        public IPessoa Pessoa
        {
            get { return _pessoa; }
            set { _pessoa = value; }
        }

        #endregion

        #region Sobrescrita de metodos
        public override string ToString()
        {
            // Code 5 with person name "X" gives "5 - X"; a null Pessoa makes this throw.
            return _codigo + " - " + Pessoa.Nome;
        }
        public override int GetHashCode()
        {
            return Codigo.GetHashCode();
        }

        /// <summary>
        /// Two nulls compare equal, a null client never equals a non-null object, and otherwise
        /// Equals decides.
        /// </summary>
        public static bool operator ==(Cliente cliente, object obj) { return ReferenceEquals(cliente, null) ? ReferenceEquals(obj, null) : cliente.Equals(obj); }

        public static bool operator !=(Cliente cliente, object obj) { return !(cliente == obj); }

        public override bool Equals(object obj)
        {
            bool ehIgual = false;
            if (obj is ICliente)
            {
                // Any ICliente with the same Codigo matches, even of another class; anything else,
                // null included, gives false.
                ehIgual = (obj as ICliente).Codigo.Equals(this.Codigo);
            }
            return ehIgual;
        }
        #endregion
    }
}
