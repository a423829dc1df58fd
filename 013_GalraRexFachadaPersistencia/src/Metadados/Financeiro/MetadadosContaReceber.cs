/*
 * Describes how a receivable is stored. It ties the IContaReceber domain type to the
 * duplicata_receber table and maps each EPropriedadeContaReceber value to one column of that
 * table. All setup happens in the constructor, so an instance is complete as soon as it is built.
 */
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Financeiro;
using GalraRex.PrototipoCriador.Interfaces.Metadados;
using GalraRex.PrototipoCriador.Uteis.Enumeradores.Propriedades;
using JalteTia.Anotadores.Criacao;
using JalteTia.Persistencia.Mapeamento;
using System;

namespace GalraRex.FachadaPersistencia.Metadados.Financeiro
{
    /// <summary>
    /// The attribute names IMetadadosContaReceber as the interface this class is referenced
    /// through, and the class also implements that interface.
    /// </summary>
    [InterfaceReferencia(typeof(IMetadadosContaReceber))]
    public class MetadadosContaReceber : MetadadoAbstrato, IMetadadosContaReceber
    {
        /// <summary>
        /// Returns the domain interface type that these mappings describe, not the metadata class
        /// itself.
        /// </summary>
        public override Type ObtenhaTipoDoMetadado
        {
            get { return typeof(IContaReceber); }
        }

        public MetadadosContaReceber()
            : base("duplicata_receber")
        {
            // NumeroDocumento becomes the defining property. It is also the only mapping below
            // whose second MapaDeColuna argument is false; the other seven pass true.
            this.DefinidorPropriedade = EPropriedadeContaReceber.NumeroDocumento;
            this.AdicioneMapeamento(EPropriedadeContaReceber.NumeroDocumento, new MapaPropriedade(new MapaDeColuna("numero_do_documento", false)));
            this.AdicioneMapeamento(EPropriedadeContaReceber.NumeroDuplicata, new MapaPropriedade(new MapaDeColuna("numero_da_duplicata", true)));
            this.AdicioneMapeamento(EPropriedadeContaReceber.NomeDoTerceiro, new MapaPropriedade(new MapaDeColuna("nome_emitido", true)));
            this.AdicioneMapeamento(EPropriedadeContaReceber.Cliente, new MapaPropriedade(new MapaDeColuna("nome_do_cliente", true)));
            this.AdicioneMapeamento(EPropriedadeContaReceber.CnpjTerceiro, new MapaPropriedade(new MapaDeColuna("cgc_terceiro", true)));
            this.AdicioneMapeamento(EPropriedadeContaReceber.ValorDoVencimento, new MapaPropriedade(new MapaDeColuna("valor_do_vencimento", true)));
            this.AdicioneMapeamento(EPropriedadeContaReceber.DataVencimento, new MapaPropriedade(new MapaDeColuna("data_do_vencimento", true)));
            this.AdicioneMapeamento(EPropriedadeContaReceber.Observacoes, new MapaPropriedade(new MapaDeColuna("observacoes", true)));
        }
    }
}
