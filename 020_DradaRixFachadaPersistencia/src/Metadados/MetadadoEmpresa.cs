/*
 * Describes how an IEmpresa maps onto the empresas table. Codigo identifies it and Nome sits in
 * column nome. Cidade is stored as cod_cidade and linked to cadastro_cidades.codigo through the
 * city metadata.
 */
using JalteTia.Anotadores.Criacao;
using JalteTia.Persistencia.Mapeamento;
using JalteTia.Persistencia.Mapeamento.Interfaces;
using JalteTia.Enumeradores;
using System;
using DradaRix.PrototipoCriador.Interfaces.Metadados;
using DradaRix.PrototipoCriador.Uteis.Enumeradores.Propriedades;
using DradaRix.PrototipoCriador.Criadores.Metadados;

namespace DradaRix.FachadaPersistencia.Metadados
{
    [InterfaceReferencia(typeof(IMetadadoEmpresa))]
    public class MetadadoEmpresa : MetadadoAbstrato, IMetadadoEmpresa
    {
        public MetadadoEmpresa()
            : base("empresas")
        {
            DefinidorPropriedade = EPropriedadeEmpresa.Codigo;
            AdicioneMapeamento(EPropriedadeEmpresa.Codigo, new MapaPropriedade(new MapaDeColuna("codigo", false)));
            AdicioneMapeamento(EPropriedadeEmpresa.Nome, new MapaPropriedade(new MapaDeColuna("nome", true)));
            // The constraint points at the Codigo property of the city metadata, the same key
            // MapeadorEmpresa joins on with c.codigo = e.cod_cidade.
            AdicioneMapeamento(EPropriedadeEmpresa.Cidade, new MapaPropriedade(new MapaDeColuna("cod_cidade",  false), new Constraint(
				new MapaDeColuna("codigo", "cadastro_cidades", false), CriadorMetadados.CrieMetadadoCidade(), EPropriedadeCidade.Codigo)));
        }

        public override Type ObtenhaTipoDoMetadado
        {
            get { return typeof(DradaRix.PrototipoCriador.Interfaces.DominioProblema.IEmpresa); }
        }
    }
}
