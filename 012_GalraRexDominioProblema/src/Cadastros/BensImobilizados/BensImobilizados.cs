/*
 * Defines the fixed-asset register entities: the kind of asset (bem or componente), the asset use
 * with its useful life and cost centre, and the asset itself with its account, main-asset code and
 * ICMS instalments. The constructors create the nested objects and lists, so they start non-null.
 */
using GalraRex.DominioProblema;
using GalraRex.PrototipoCriador.Interfaces.Metadados;
using GalraRex.PrototipoCriador.Uteis.Enumeradores.Propriedades;
using System;
using System.Collections.Generic;


namespace GalraRex.DominioProblema.Cadastros.BensImobilizados
{
    public enum ETipoBem
    {
        Bem = 1,
        Componente = 2
    }

    public class UtilizacaoBem
    {
        public Int64 Codigo { get; set; }
        public string Descricao { get; set; }
        public int VidaUtil { get; set; }
        public CentroCusto CentroCusto { get; set; }

        public UtilizacaoBem()
        {
            this.CentroCusto = new CentroCusto();
        }

    }

    public class Bemimobilizado
    {
        public Int64 Codigo { get; set; }
        public string CodigoProduto { get; set; }
        public ContaContabil ContaContabil { get; set; }
        public Int64 CodigoBemPrincipal { get; set; }
        public string Descricao { get; set; }
        public ETipoBem Tipo { get; set; }
        public List<BemImobilizado.ParcelaApropriacaoICMS> ParcelasApropriacao { get; set; }
        /// <summary>
        /// Points to a UtilizacaoBem by its Codigo only, while each ParcelaApropriacaoICMS holds
        /// the whole object.
        /// </summary>
        public Int64 CodigoUtilizacaoBem { get; set; }

        public Bemimobilizado()
        {
            this.ContaContabil = new ContaContabil();
            ParcelasApropriacao = new List<BemImobilizado.ParcelaApropriacaoICMS>();
        }
    }
}
