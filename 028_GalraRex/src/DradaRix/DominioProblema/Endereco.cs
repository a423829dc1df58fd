/*
 * Holds an address as a chain of plain objects: address, then district, city, state and country,
 * with a phone type alongside. Each constructor in the chain creates the next link, except Bairro,
 * which leaves Cidade null. So a new Endereco has a district but no city, while a new Cidade
 * already carries a state and a country. The text members read that chain defensively: ToString
 * skips the city and state parts when a link is null, and CEPFormatado and TelefoneCompleto
 * reshape digit strings.
 */
using System;
using System.Linq;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using DradaRix.PrototipoCriador.Uteis.Enumeradores;

namespace DradaRix.DominioProblema
{
    /// <summary>
    /// An address with its place (neighbourhood, city, state, country) and a phone, as DradaRix's
    /// mappers fill them (missing from the given code; written for the persons' registers).
    /// </summary>
    [Serializable]
    public class Endereco : IEndereco
    {
        // Mappers fill the district's description right after creating the address.
        public Endereco()
        {
            // Because of this, DescricaoBairro and ToString see a district even before the mappers
            // fill it. ToString then writes " - " followed by an empty description.
            Bairro = new Bairro();
        }

        public long Codigo { get; set; }
        public string CEP { get; set; }
        public int? Numero { get; set; }
        public string Complemento { get; set; }
        public string Logradouro { get; set; }
        public ETipoEndereco TipoEndereco { get; set; }
        public IBairro Bairro { get; set; }

        public string DescricaoBairro
        {
            // Returns an empty string only when Bairro was set to null. On the default district it
            // returns its description, which may still be null.
            get { return Bairro == null ? string.Empty : Bairro.Descricao; }
        }

        /// <summary>
        /// 00000-000.
        /// </summary>
        public string CEPFormatado
        {
            // Only an eight-character CEP gets the hyphen, e.g. "74000100" becomes "74000-100".
            // Null, empty or any other length comes back unchanged.
            get { return string.IsNullOrEmpty(CEP) || CEP.Length != 8 ? CEP : CEP.Substring(0, 5) + "-" + CEP.Substring(5); }
        }

        /// <summary>
        /// Street, number, complement, neighbourhood, city/state and postcode, as one line.
        /// </summary>
        public override string ToString()
        {
            // Trace: Logradouro "Rua A", Numero 10, Complemento "Sala 2", district "Centro" in
            // city "X" of state "GO" and CEP "74000100" give "Rua A, 10 Sala 2 - Centro - X/GO -
            // CEP 74000-100".
            string texto = Logradouro + (Numero.HasValue ? ", " + Numero : string.Empty)
                + (string.IsNullOrEmpty(Complemento) ? string.Empty : " " + Complemento);
            if (Bairro != null)
            {
                texto += " - " + Bairro.Descricao;
                // Since a new Cidade creates its Estado, a city whose state has no Sigla yet still
                // gets the slash, e.g. "X/".
                if (Bairro.Cidade != null)
                    texto += " - " + Bairro.Cidade.Nome + (Bairro.Cidade.Estado == null ? string.Empty : "/" + Bairro.Cidade.Estado.Sigla);
            }
            return string.IsNullOrEmpty(CEP) ? texto : texto + " - CEP " + CEPFormatado;
        }
    }

    [Serializable]
    public class Bairro : IBairro
    {
        public long Codigo { get; set; }
        public string Descricao { get; set; }
        public ICidade Cidade { get; set; }
    }

    [Serializable]
    public class Cidade : ICidade
    {
        public long Codigo { get; set; }
        public string Nome { get; set; }
        public IEstado Estado { get; set; }
        public string CodigoMunicipioIbge { get; set; }
        public string CodigoMunicipioSetec { get; set; }

        public Cidade()
        {
            Estado = new Estado();
        }
    }

    [Serializable]
    public class Estado : IEstado
    {
        public long Codigo { get; set; }
        public string Descricao { get; set; }
        public string Sigla { get; set; }
        public int CodigoEstado { get; set; }
        public IPais Pais { get; set; }

        public Estado()
        {
            Pais = new Pais();
        }
    }

    [Serializable]
    public class Pais : IPais
    {
        public long Codigo { get; set; }
        public string Descricao { get; set; }
        public string Codigotelefonia { get; set; }
        public string CodigoPaisBacen { get; set; }
    }

    [Serializable]
    public class Telefone : ITelefone
    {
        public long Codigo { get; set; }
        public string DDD { get; set; }
        public string Prefixo { get; set; }
        public string Sufixo { get; set; }
        public ETipoTelefone Tipo { get; set; }

        /// <summary>
        /// A full number, e.g. "(62) 3212-3456": area code when ten digits or more, then the last
        /// four digits as suffix and the rest as prefix.
        /// </summary>
        public string TelefoneCompleto
        {
            // The property has no getter, so the full number is read back only through ToString.
            set
            {
                // Keeps only digits, so punctuation and spaces are dropped and null acts like an
                // empty number.
                string digitos = new string((value ?? string.Empty).Where(char.IsDigit).ToArray());
                // With fewer than ten digits DDD keeps whatever it held before, so "3212-3456"
                // changes only Prefixo and Sufixo. Eleven digits "62987654321" give DDD "62",
                // Prefixo "98765" and Sufixo "4321".
                if (digitos.Length >= 10)
                {
                    DDD = digitos.Substring(0, 2);
                    digitos = digitos.Substring(2);
                }
                // Four digits or fewer all go to Sufixo, and Prefixo becomes empty.
                Sufixo = digitos.Length > 4 ? digitos.Substring(digitos.Length - 4) : digitos;
                Prefixo = digitos.Length > 4 ? digitos.Substring(0, digitos.Length - 4) : string.Empty;
            }
        }

        public override string ToString()
        {
            return "(" + DDD + ") " + Prefixo + "-" + Sufixo;
        }
    }
}
