/*
 * Maps the IFornecedor domain type onto the fornecedor table. The legal name and the trade name
 * are kept in separate columns, and Codigo, the defining property, sits in codigo.
 */
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using GalraRex.PrototipoCriador.Interfaces.Metadados;
using JalteTia.Anotadores.Criacao;
using JalteTia.Persistencia.Mapeamento;
using System;
using GalraRex.PrototipoCriador.Uteis.Enumeradores.Propriedades;

namespace GalraRex.FachadaPersistencia.Metadados.Papel
{
    [InterfaceReferencia(typeof(IMetadadosFornecedor))]
    public class MetadadoFornecedor : MetadadoAbstrato, IMetadadosFornecedor
    {
        /// <summary>
        /// This is written as System.Type, but it is the same Type override that the other metadata
        /// classes use.
        /// </summary>
        public override System.Type ObtenhaTipoDoMetadado
        {
            get { return typeof(IFornecedor); }
        }

        public MetadadoFornecedor()
            : base("fornecedor")
        {
            this.DefinidorPropriedade = EPropriedadeFornecedor.Codigo;
            this.AdicioneMapeamento(EPropriedadeFornecedor.Codigo, new MapaPropriedade(new MapaDeColuna("codigo", false)));
            // Only Codigo passes false as the second MapaDeColuna argument; both name columns pass
            // true.
            this.AdicioneMapeamento(EPropriedadeFornecedor.RazaoSocial, new MapaPropriedade(new MapaDeColuna("razao_social", true)));
            this.AdicioneMapeamento(EPropriedadeFornecedor.NomeFantasia, new MapaPropriedade(new MapaDeColuna("nome_fantasia", true)));
        }
    }
}
