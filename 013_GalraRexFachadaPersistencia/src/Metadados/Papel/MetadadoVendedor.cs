/*
 * Maps salespeople onto the funcionario table. The metadata type returned is IFuncionario, while
 * the property keys come from EPropriedadeVendedor.
 */
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using GalraRex.PrototipoCriador.Interfaces.Metadados;
using JalteTia.Anotadores.Criacao;
using JalteTia.Persistencia.Mapeamento;
using System;
using GalraRex.PrototipoCriador.Uteis.Enumeradores.Propriedades;

namespace GalraRex.FachadaPersistencia.Metadados.Papel
{
    [InterfaceReferencia(typeof(IMetadadosVendedor))]
    public class MetadadoVendedor : MetadadoAbstrato, IMetadadosVendedor
    {
        public override Type ObtenhaTipoDoMetadado
        {
            get { return typeof(IFuncionario); }
        }

        public MetadadoVendedor()
            : base("funcionario")
        {
            this.DefinidorPropriedade = EPropriedadeVendedor.Codigo;
            this.AdicioneMapeamento(EPropriedadeVendedor.Codigo, new MapaPropriedade(new MapaDeColuna("codigo", false)));
            // Nome maps to the nome column, whereas the client and supplier metadata use
            // razao_social for their names.
            this.AdicioneMapeamento(EPropriedadeVendedor.Nome, new MapaPropriedade(new MapaDeColuna("nome", true)));
        }
    }
}
