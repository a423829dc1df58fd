/*
 * Describes for the mapping framework how an ICidade maps onto the cadastro_cidades table. Codigo
 * is the identifying property, stored in column codigo, and Nome is stored in column cidade.
 */
using JalteTia.Anotadores.Criacao;
using JalteTia.Persistencia.Mapeamento;
using JalteTia.Persistencia.Mapeamento.Interfaces;
using System;
using DradaRix.PrototipoCriador.Interfaces.Metadados;
using DradaRix.PrototipoCriador.Uteis.Enumeradores.Propriedades;


namespace DradaRix.FachadaPersistencia.Metadados
{
    [InterfaceReferencia(typeof(IMetadadoCidade))]
    public class MetadadoCidade : MetadadoAbstrato, IMetadadoCidade
    {
        public MetadadoCidade()
            : base("cadastro_cidades")
        {
            DefinidorPropriedade = EPropriedadeCidade.Codigo;
            AdicioneMapeamento(EPropriedadeCidade.Codigo, new MapaPropriedade(new MapaDeColuna("codigo", false)));
            AdicioneMapeamento(EPropriedadeCidade.Nome, new MapaPropriedade(new MapaDeColuna("cidade", true)));
        }

        /// <summary>
        /// Ties this metadata to the ICidade domain interface rather than to a concrete class.
        /// </summary>
        public override Type ObtenhaTipoDoMetadado
        {
            get { return typeof (DradaRix.PrototipoCriador.Interfaces.DominioProblema.ICidade); }
        }
    }
}
