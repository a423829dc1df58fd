/*
 * Holds a supplier's identity, tax number, address, contact, ledger account and preferred payment
 * form. Only ToString is overridden, so equality stays by reference: two instances with the same
 * Codigo are different objects to Equals.
 */
using System;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;

namespace GalraRex.DominioProblema.Papel
{
    [Serializable]
	public class Fornecedor : IFornecedor
	{
        public long Codigo { get; set; }
        public string RazaoSocial { get; set; }

        public string NomeFantasia { get; set; }

        public string CpfCnpj { get; set; }

        public IPlanoConta ContaContabil { get; set; }

        public string Endereco { get; set; }

        public string Bairro { get; set; }

        public string Cidade { get; set; }

        public string Uf { get; set; }

        public string Cep { get; set; }

        public string Email { get; set; }

        public string Telefone { get; set; }

        public IFormaPagamento FormaPagamentoPreferencial { get; set; }

		public override string ToString()
		{
			// Code 7 with RazaoSocial "X" gives "Fornecedor: 7 - X".
			return "Fornecedor: " + Codigo + " - " + RazaoSocial;
		}
	}
}
