/*
 * Represents a customer with back-office and mobile ids, a person record, company, seller and
 * group. The constructor creates each of these four references, so ToString and nested reads work
 * on a new instance. Codigo comes from ObjetoPersistente and is mirrored as a string through
 * Valor.
 */
using System;
using ForcaDeVendas.DominioProblema.Entidades;
using ForcaDeVendas.DominioProblema.Enumeradores;
using Newtonsoft.Json;
using JalteTia.DominioProblema;

namespace ForcaDeVendas.DominioProblema.Mobilidade
{
    [Serializable]
    public class ClienteMbl : ObjetoPersistente
    {
        public Int64 IdRetaguarda { get; set; }
        public Int64 IdMobilidade { get; set; }
        public PessoaMbl Pessoa { get; set; }
        public Empresa Empresa { get; set; }
        public Vendedor Vendedor { get; set; }
        public GrupoCliente Grupo { get; set; }
        /// <summary>
        /// Integration status stays out of JSON.
        /// </summary>
        [JsonIgnore]
        public ESituacaoIntegracao SituacaoIntegracao { get; set; }
        public Int64 CondicaoPagamento { get; set; }
        public Int64 CodigoTransportadora { get; set; }
        public int TipoFrete { get; set; }
        public Boolean Inativo { get; set; }
        public Boolean Bloqueado { get; set; }
        public decimal LimiteCredito { get; set; }
        public String MotivoBloqueio { get; set; }
        public String Observacao { get; set; }

        /// <summary>
        /// Declared with new, so it replaces any inherited Valor when used through ClienteMbl.
        /// Setting "42" stores Codigo 42; null becomes 0 via Convert.ToInt64, and non-numeric text
        /// throws FormatException.
        /// </summary>
        public new String Valor { get { return Codigo.ToString(); } set { this.Codigo = Convert.ToInt64(value); } }

        public ClienteMbl()
        {
            this.Pessoa = new PessoaMbl();
            this.Empresa = new Empresa();
            this.Vendedor = new Vendedor();
            this.Grupo = new GrupoCliente();
        }

        public override String ToString()
        {
            // With Codigo 7 and RazaoSocial "ACME" this returns "7 - ACME"; it relies on Pessoa
            // not being null, which the constructor ensures at start.
            return this.Codigo.ToString() + " - " + this.Pessoa.RazaoSocial;
        }
    }
}
