/*
 * Describes how the brand concept maps onto the table cadastro_fabricante: the Codigo property
 * maps to the column codigo and serves as DefinidorPropriedade, and Nome maps to nome_fabricante.
 * The type it reports as described is IFabricante. Here codigo is given false as the second
 * MapaDeColuna argument, unlike the codigo columns of the product and product-group metadata.
 */
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Papel;
using GalraRex.PrototipoCriador.Interfaces.Metadados;
using GalraRex.PrototipoCriador.Uteis.Enumeradores.Propriedades;
using System;
using JalteTia.Anotadores.Criacao;
using JalteTia.Persistencia.Mapeamento;

namespace GalraRex.FachadaPersistencia.Metadados.Logistica
{
    [InterfaceReferencia(typeof(IMetadadosMarca))]
    public class MetadadoMarca : MetadadoAbstrato, IMetadadosMarca
    {
        public MetadadoMarca() : base("cadastro_fabricante")
        {
            this.DefinidorPropriedade = EPropriedadeMarca.Codigo;
            base.AdicioneMapeamento(EPropriedadeMarca.Codigo, new MapaPropriedade(new MapaDeColuna("codigo", false)));
            base.AdicioneMapeamento(EPropriedadeMarca.Nome, new MapaPropriedade(new MapaDeColuna("nome_fabricante", true)));

        }
        /// <summary>
        /// The described type is the manufacturer interface, which matches the table name rather
        /// than the Marca naming.
        /// </summary>
        public override Type ObtenhaTipoDoMetadado
        {
            get
            {
                return typeof(IFabricante);
            }
        }
    }
}
