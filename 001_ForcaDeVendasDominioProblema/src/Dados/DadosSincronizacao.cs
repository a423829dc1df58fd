/*
 * Records one synchronization run: code, description, timestamp, company, type and import status.
 * The short properties TipoSincronizacao and SituacaoImportacao look items up through
 * EnumeradorAbstrato by identifier, and they share backing fields with the matching *Enum
 * properties. Writing either form changes what the other reads.
 */
using ForcaDeVendas.DominioProblema.Entidades;
using System;
using JalteTia.Enumeradores;
using ForcaDeVendas.DominioProblema.Enumeradores;
using JalteTia.Utilitarios;

namespace ForcaDeVendas.DominioProblema.Dados
{
    public class DadosSincronizacao
    {
        public long Codigo { get; set; }

        public string Descricao { get; set; }
        public DateTime DataHora { get; set; }

        public short TipoSincronizacao
        {
            // This getter reads Identificador from the stored item, so a type must be set before
            // it is read.
            get { return (short)TipoSincronizacaoEnum.Identificador; }
            set { TipoSincronizacaoEnum = EnumeradorAbstrato<ETipoSincronizacao>.ObtenhaItem(value); }
        }
        public Empresa Empresa { get; set; }

        public short SituacaoImportacao
        {
            get { return (short)_situacaoImportacao.Identificador; }
            set { _situacaoImportacao = EnumeradorAbstrato<ESituacaoImportacao>.ObtenhaItem(value); }
        }

        private ESituacaoImportacao _situacaoImportacao;
        private ETipoSincronizacao _tipoSincronizacao;

        public ETipoSincronizacao TipoSincronizacaoEnum { get { return _tipoSincronizacao;} set { _tipoSincronizacao = value; } }
        public ESituacaoImportacao SituacaoImportacaoEnum { get { return _situacaoImportacao; } set { _situacaoImportacao = value; } }
        /// <summary>
        /// The session key is the MD5 of the type's Descricao, DataHora.ToString() in the current
        /// culture, and the company code. It needs the type and Empresa to be set.
        /// </summary>
        public string ChaveSessaoSicronizacao { get { return UtilitarioMD5.CalculeMD5Hash(TipoSincronizacaoEnum.Descricao + DataHora.ToString() + Empresa.Codigo.ToString()); } }
    }
}
