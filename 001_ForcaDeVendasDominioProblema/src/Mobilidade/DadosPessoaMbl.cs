/*
 * Holds one address and contact block for a person, tagged as main or billing through
 * ETipoDadosPessoa. JSON sees the tag only as an Int16, and the Pessoa back reference is skipped.
 * This skip keeps serialization from looping back into PessoaMbl.DadosPessoa.
 */
using System;
using ForcaDeVendas.DominioProblema.Entidades;
using ForcaDeVendas.DominioProblema.Enumeradores;
using Newtonsoft.Json;
using JalteTia.DominioProblema;
using JalteTia.Enumeradores;

namespace ForcaDeVendas.DominioProblema.Mobilidade
{
    [Serializable]
    public class DadosPessoaMbl : ObjetoPersistente
    {
        /// <summary>
        /// Reading requires TipoDadosPessoaEnum to be set, because its Identificador is read with
        /// no null check. Writing 2 looks the item up through ObtenhaItem with that id.
        /// </summary>
        public Int16 TipoDadosPessoa { get { return (Int16)TipoDadosPessoaEnum.Identificador; } set { TipoDadosPessoaEnum = EnumeradorAbstrato<ETipoDadosPessoa>.ObtenhaItem(value); } }
        private ETipoDadosPessoa _tipoDadosPessoa;
        [JsonIgnore]
        public ETipoDadosPessoa TipoDadosPessoaEnum { get { return _tipoDadosPessoa; } set { _tipoDadosPessoa = value; } }

        /// <summary>
        /// Skipped in JSON because PessoaMbl lists these objects, and following this reference
        /// would walk back into that list.
        /// </summary>
        [JsonIgnore]
        public PessoaMbl Pessoa { get; set; }
        public Cidade Cidade { get; set; }
        public String DescricaoEndereco { get; set; }
        public String NomeBairro { get; set; }
        public String NumeroCEP { get; set; }
        public String Estado { get; set; }
        public String Contato { get; set; }
        public String Email { get; set; }
        public String Telefone { get; set; }
        public String Fax { get; set; }

        public DadosPessoaMbl()
        {
            // Cidade starts as an empty instance so its members can be read or set right away.
            this.Cidade = new Cidade();
        }
    }
}
