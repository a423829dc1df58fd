/*
 * Describes how periods are stored. The attribute ties this class to IMetadadoPeriodo, the
 * constructor names table tb_periodo_aviamento and maps each period property to its column, and
 * ObtenhaTipoDoMetadado reports IPeriodoRegistroAviamento as the described type.
 */
using System;
using JalreDex.PrototipoCriador.Interfaces.DominioProblema;
using JalreDex.PrototipoCriador.Interfaces.Metadados;
using JalreDex.PrototipoCriador.Uteis.Enumeradores.Propriedades;
using DradaRix.PrototipoCriador.Criadores.Metadados;
using DradaRix.PrototipoCriador.Uteis.Enumeradores.Propriedades;
using JalteTia.Anotadores.Criacao;
using JalteTia.Persistencia.Mapeamento;

namespace JalreDex.FachadaPersistencia.Metadados
{
    [InterfaceReferenciaAttribute(typeof(IMetadadoPeriodo))]
    public class MetadadoPeriodo : MetadadoAbstrato, IMetadadoPeriodo
    {
        public MetadadoPeriodo()
            : base("tb_periodo_aviamento")
        {
            // Codigo is registered as the defining property before any mapping is added.
            DefinidorPropriedade = EPropriedadePeriodo.Codigo;
            AdicioneMapeamento(EPropriedadePeriodo.Codigo, new MapaPropriedade(new MapaDeColuna("pk_periodo_aviamento", false)));
            AdicioneMapeamento(EPropriedadePeriodo.Inicio, new MapaPropriedade(new MapaDeColuna("data_inicio_periodo", true)));
            AdicioneMapeamento(EPropriedadePeriodo.Termino, new MapaPropriedade(new MapaDeColuna("data_termino_periodo", true)));
            AdicioneMapeamento(EPropriedadePeriodo.Nome, new MapaPropriedade(new MapaDeColuna("descricao", true)));
            // Empresa is held in fk_empresa and constrained to column codigo of table empresas,
            // which the company metadata describes through its Codigo property.
            AdicioneMapeamento(EPropriedadePeriodo.Empresa, new MapaPropriedade(new MapaDeColuna("fk_empresa", false), new Constraint(new MapaDeColuna("codigo", "empresas", false), CriadorMetadados.CrieMetadadoEmpresa(), EPropriedadeEmpresa.Codigo)));
        }

        public override Type ObtenhaTipoDoMetadado
        {
            get { return typeof(IPeriodoRegistroAviamento); }
        }
    }
}
