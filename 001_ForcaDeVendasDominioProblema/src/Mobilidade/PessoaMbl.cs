/*
 * Represents a person record with names, registry numbers and a list of address or contact blocks.
 * The person type is kept as ETipoPessoa and shown to JSON as an Int16.
 */
using System;
using System.Collections.Generic;
using ForcaDeVendas.DominioProblema.Enumeradores;
using Newtonsoft.Json;
using JalteTia.DominioProblema;
using JalteTia.Enumeradores;

namespace ForcaDeVendas.DominioProblema.Mobilidade
{
    [Serializable]
    public class PessoaMbl : ObjetoPersistente
    {
        public String Nome { get; set; }
        public String RazaoSocial { get; set; }
        public String InscricaoEstadual { get; set; }
        private ETipoPessoa _tipoPessoa;
        [JsonIgnore]
        public ETipoPessoa TipoPessoaEnum { get { return _tipoPessoa; } set { _tipoPessoa = value; } }
        /// <summary>
        /// When no type is set, IsNull makes the getter return 1, Fisica's id. Setting 4 looks up
        /// id 4, ProdutorRural, through ObtenhaItem.
        /// </summary>
        public Int16 TipoPessoa { get { return (EnumeradorAbstrato<ETipoPessoa>.IsNull(_tipoPessoa) ? (Int16)ETipoPessoa.Fisica.Identificador : (Int16)_tipoPessoa.Identificador); } set { _tipoPessoa = EnumeradorAbstrato<ETipoPessoa>.ObtenhaItem(value); } }
        public String CpfCnpj { get; set; }
        public String NumeroRegistro { get; set; }
        public String OrgaoEmissor { get; set; }

        public List<DadosPessoaMbl> DadosPessoa { get; set; }
        /// <summary>
        /// Creates DadosPessoa on first use, since no constructor does. It then appends the object
        /// without checking for duplicates and leaves the object's own Pessoa property unchanged.
        /// </summary>
        public void AdicioneDadosPessoa(ETipoDadosPessoa tipo, DadosPessoaMbl objeto)
        {
            if (this.DadosPessoa == null) this.DadosPessoa = new List<DadosPessoaMbl>();
            this.DadosPessoa.Add(objeto);
        }
    }
}
