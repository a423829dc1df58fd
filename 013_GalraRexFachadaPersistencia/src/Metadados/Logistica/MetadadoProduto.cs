/*
 * Maps the product concept onto the table produto: the Codigo property maps to the column codigo
 * and is the DefinidorPropriedade, and Nome maps to descricao. Both columns pass true as the
 * second MapaDeColuna argument. ObtenhaTipoDoMetadado reports IProduto as the described type.
 */
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using GalraRex.PrototipoCriador.Interfaces.Metadados;
using GalraRex.PrototipoCriador.Uteis.Enumeradores.Propriedades;
using System;
using JalteTia.Anotadores.Criacao;
using JalteTia.Persistencia.Mapeamento;

namespace GalraRex.FachadaPersistencia.Metadados.Logistica
{
    [InterfaceReferencia(typeof(IMetadadosProduto))]
    public class MetadadoProduto : MetadadoAbstrato, IMetadadosProduto
    {
        public MetadadoProduto() : base("produto")
        {
            this.DefinidorPropriedade = EPropriedadeProduto.Codigo;
            base.AdicioneMapeamento(EPropriedadeProduto.Codigo, new MapaPropriedade(new MapaDeColuna("codigo", true)));
            // The product's Nome property is stored in the descricao column, not in a column
            // called nome.
            base.AdicioneMapeamento(EPropriedadeProduto.Nome, new MapaPropriedade(new MapaDeColuna("descricao", true)));

        }
        public override Type ObtenhaTipoDoMetadado
        {
            get
            {
                return typeof(IProduto);
            }
        }
    }
}
