/*
 * Serializable company record implementing IEmpresa, with contact, address, tax and invoice
 * numbering fields, plus formatted views of CNPJ and CEP. Identity rests on Codigo alone: Equals
 * and the operators treat any IEmpresa with the same code as equal.
 */
using System;
using GalraRex.PrototipoCriador.Uteis.Enumeradores;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using DradaRix.PrototipoCriador.Uteis.Enumeradores;
using SabreNFSe.Adapter.Enumeradores;

namespace GalraRex.PrototipoCriador.Interfaces.DominioProblema.DTO.Papel
{
    [Serializable]
    public class dtoEmpresa: IEmpresa
    {
        private string _codigoVB6;

        public long Codigo { get; set; }

        public string Nome { get; set; }

        public string NomeFantasia { get; set; }

        public string Telefone { get; set; }

        public string Logomarca { get; set; }

        public string Endereco { get; set; }

        public string NumeroEndereco { get; set; }

        public string Complemento { get; set; }

        public string InscricaoEstadual { get; set; }

        public string InscricaoMunicipal { get; set; }

        /// <summary>
        /// CodigoVb6 is a separate auto property that shares nothing with Codigo_VB6 below; setting
        /// it leaves Codigo unchanged.
        /// </summary>
        public string CodigoVb6 { get; set; }

        public string Cnpj { get; set; }

        public string Bairro { get; set; }

        public string Contato { get; set; }

        public ICidade Cidade { get; set; }

        public string UF { get; set; }

        public string Cep { get; set; }

        public string Fax { get; set; }

        public string Email { get; set; }

        public EIncidenciaTributaria IncidenciaTributaria { get; set; }

        public long NumeroNotaFiscalServico { get; set; }

        public string SerieNotaFiscalServico { get; set; }

        public string CodigoCnae { get; set; }
        public string Codigo_VB6 
        { 
            get
            {
                return _codigoVB6;
            }
            set 
            {
                _codigoVB6 = value;
                // Also replaces Codigo, so the value must be digits in long range. A null value
                // throws ArgumentNullException, and text such as "12a" throws FormatException
                // after the string has already been stored.
                Codigo = long.Parse(value);
            } 
        }

        public String CNPJFormatado 
        { 
            get
            {
                Int64 cnpj;
                // A value that fails to parse, such as one already punctuated, leaves 0. The
                // format pads to 14 digits, so "12345678000190" becomes 12.345.678/0001-90 and an
                // unparsable value becomes 00.000.000/0000-00.
                Int64.TryParse(Cnpj, out cnpj);
                return string.Format("{0:00\\.000\\.000\\/0000\\-00}", cnpj);
            }
        }

        public String CEPFormatado
        {
            get
            {
                Int64 cep;
                Int64.TryParse(Cep, out cep);
                // Works the same way with 8 digits: "12345678" becomes 12.345-678, and a leading
                // zero lost in parsing is restored by the padding.
                return string.Format("{0:00\\.000\\-000}", cep);
            }
        }

        public ERegimeEspecialTributacao RegimeEspecialTributacao { get; set; }

        public string Versao { get; set; }

        public override string ToString()
        {
            return Nome;
        }

        public static bool operator ==(dtoEmpresa dto, object obj)
        {
            // Handles a null left side, so null == null is true and a null compared with an
            // instance is false, without calling Equals.
            if (ReferenceEquals(dto, null)) return ReferenceEquals(obj, null);
            return dto.Equals(obj);
        }

        public static bool operator !=(dtoEmpresa dto, object obj)
        {
            return !(dto == obj);
        }

        public override bool Equals(object obj)
        {
            if (obj is IEmpresa) return (obj as IEmpresa).Codigo == Codigo;
            return false;
        }
    }
}
