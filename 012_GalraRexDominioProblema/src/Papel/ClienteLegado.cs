/*
 * Holds a flat client record with address, tax, contact, seller and preferred payment data as
 * plain values. Equality and hashing use only Codigo, and Equals accepts any IClienteLegado, not
 * just this class, so records from different implementations can match.
 */
using System;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;

namespace GalraRex.DominioProblema.Papel
{
    [Serializable]
    public class ClienteLegado : IClienteLegado
    {
        public long Codigo { get; set; }
        public string RazaoSocial { get; set; }
        public string NomeFantasia { get; set; }
        public string Endereco { get; set; }
        public string Cidade { get; set; }
        public string Uf { get; set; }
        public string Bairro { get; set; }
        public string CpfCnpj { get; set; }
        public string Cid { get; set; }
        public string Telefone { get; set; }
        public string Cep { get; set; }
        public string Email { get; set; }
        public string InscricaoEstadual { get; set; }
        public IFuncionario Vendedor { get; set; }
        public IFormaPagamento FormaPagamentoPreferencial { get; set; }
        public string InscricaoMunicipal { get; set; }

        public override int GetHashCode()
        {
            return Codigo.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            // Null or any object of another type fails the is check and gives false.
            if (!(obj is IClienteLegado)) return false;

            IClienteLegado p = obj as IClienteLegado;

            return p.Codigo.Equals(Codigo);
        }

        public override string ToString()
        {
            // Code 12 with RazaoSocial "X" gives "Cliente: 12 - X".
            return "Cliente: " + Codigo + " - " + RazaoSocial;
        }
    }
}
