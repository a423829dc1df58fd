/*
 * Serves electronic service invoice (NFS-e) data as a remote object, routing each call to a new
 * MapeadorNfse. Criar and Editar return the mapper's Retorno. The PersistirMovimentacaoNfse and
 * AlterarMovimentacaoNfse wrappers reduce that Retorno to a single field for callers that need
 * only a key or a success flag.
 */
using System;
using System.Collections.Generic;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao;
using GalraRex.FachadaPersistencia.Mapeadores.Movimentacao;
using JalteTia.DominioProblema;
using BRIREVAN.Utilidades.DocumentoFiscalEletronico.Interfaces.NFSe;
using BRIREVAN.Utilidades.DocumentoFiscalEletronico.Interfaces;
using GalraRex.PrototipoCriador.Interfaces.Fachada.Movimentacao;
using JalteTia.Distribuicao;

namespace GalraRex.FachadaPersistencia.Fachadas.Movimentacao
{
    public class FachadaNfse : ObjetoRemotoAbstrato, IFachadaNfse
    {
        public Retorno Criar(IMovimentacaoNfse movimentacao)
        {
            MapeadorNfse map = new MapeadorNfse();
            return map.Criar(movimentacao);
        }

        public Retorno Editar(IMovimentacaoNfse movimentacao)
        {
            MapeadorNfse map = new MapeadorNfse();
            return map.Editar(movimentacao);
        }

        /// <summary>
        /// Saves the movement through Criar and returns the new tb_nfse key (0 when saving failed).
        /// </summary>
        public long PersistirMovimentacaoNfse(IMovimentacaoNfse movimentacao)
        {
            // Calls Criar rather than the mapper, so both entry points save the same way; every
            // Retorno field except CodigoRegistro is dropped.
            return Criar(movimentacao).CodigoRegistro;
        }

        public bool AlterarMovimentacaoNfse(IMovimentacaoNfse movimentacao)
        {
            // Only the Status flag of the Retorno from Editar is kept.
            return Editar(movimentacao).Status;
        }

        /// <summary>
        /// Both the movement and the status are plain numeric codes here, not objects.
        /// </summary>
        public Boolean AlterarStatusNfse(long movimentacao, long status)
        {
            MapeadorNfse map = new MapeadorNfse();
            return map.AlterarStatusNfse(movimentacao, status);
        }

        public INFSe ObterNfSe(IMovimentacaoNfse movimentacao)
        {
            MapeadorNfse map = new MapeadorNfse();

            // The mapper builds the complete INFSe from the movement; nothing is added here.
            return map.OterNfsePreenchida(movimentacao);
        }

        public IPrestador ObterPrestadorPreenchido(string codigoPrestador)
        {
            MapeadorNfse map = new MapeadorNfse();

            return map.ObterPrestadorPreenchido(codigoPrestador);
        }

        public List<String> ObterNomesBoletos(string numeroNota)
        {
            MapeadorNfse map = new MapeadorNfse();

            return map.ObterNomesBoletos(numeroNota);
        }

        public IRetornoDocumentoFiscal ObterAuditoriaNFse(long movimentacao)
        {
            MapeadorNfse map = new MapeadorNfse();

            return map.ObterAuditoriaNFse(movimentacao);
        }

        /// <summary>
        /// Forwards the audit record, movement key and series in one mapper call and returns its
        /// Retorno.
        /// </summary>
        public Retorno AlterarAuditoria(IRetornoDocumentoFiscal auditoria, long movimentacao, string serie)
        {
            MapeadorNfse map = new MapeadorNfse();

            return map.AlterarAuditoria(auditoria, movimentacao, serie);
        }


    }
}
