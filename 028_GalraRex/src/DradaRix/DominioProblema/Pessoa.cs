/*
 * Models registered persons as an abstract base with two kinds, individual and company, each
 * fixing its ETipoPessoa through the base constructor. The base starts with empty address and
 * phone lists, shows itself by Nome, and compares by Codigo alone.
 */
using System;
using System.Collections.Generic;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using DradaRix.PrototipoCriador.Uteis.Enumeradores;

namespace DradaRix.DominioProblema
{
    /// <summary>
    /// A person of the DradaRix registers (missing from the given code; written for the screens
    /// that register persons through CriadorConceitosPessoa). Persons are the same when their
    /// codes are.
    /// </summary>
    [Serializable]
    public abstract class Pessoa : IPessoa
    {
        protected Pessoa(ETipoPessoa tipoPessoa)
        {
            TipoPessoa = tipoPessoa;
            Enderecos = new List<IEndereco>();
            Telefones = new List<ITelefone>();
        }

        public long Codigo { get; set; }
        public string Nome { get; set; }
        public DateTime? DataNascimento { get; set; }
        public string EMail { get; set; }
        public ETipoPessoa TipoPessoa { get; set; }
        public IList<IEndereco> Enderecos { get; set; }
        public IList<ITelefone> Telefones { get; set; }

        public override string ToString()
        {
            return Nome;
        }

        public override bool Equals(object obj)
        {
            // Any IPessoa with the same Codigo is equal, even one of the other kind. Two unsaved
            // persons that both still have Codigo 0 are equal too. GetHashCode uses the same code,
            // so sets and dictionaries agree with Equals.
            return obj is IPessoa && ((IPessoa)obj).Codigo == Codigo;
        }

        public override int GetHashCode()
        {
            return Codigo.GetHashCode();
        }
    }

    [Serializable]
    public class PessoaFisica : Pessoa, IPessoaFisica
    {
        public PessoaFisica() : base(ETipoPessoa.Fisica)
        {
        }

        public ESexo Sexo { get; set; }
        public long CPF { get; set; }

        /// <summary>
        /// 000.000.000-00.
        /// </summary>
        public string CPFFormatado
        {
            // Leading zeros are padded back, e.g. CPF 1234567890 shows as "012.345.678-90".
            get { return CPF.ToString(@"000\.000\.000\-00"); }
        }
    }

    [Serializable]
    public class PessoaJuridica : Pessoa, IPessoaJuridica
    {
        public PessoaJuridica() : base(ETipoPessoa.Juridica)
        {
        }

        public string NomeFantasia { get; set; }
        public long CNPJ { get; set; }
    }
}
