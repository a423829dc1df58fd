/*
 * Declares NFS-e movement persistence: insert returning a long, update, and status change. It also
 * declares building a filled INFSe from a movement, a filled provider from its code, and the list
 * of boleto names for a note number.
 */
using System.Collections.Generic;
using BRIREVAN.Utilidades.DocumentoFiscalEletronico.Interfaces.NFSe;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao;
using GalraRex.PrototipoCriador.Uteis.Valorados;
using DradaRix.PrototipoCriador.Uteis.Enumeradores;

namespace GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Movimentacao
{
    public interface IMapeadorNfse
    {


        long PersistirMovimentacaoNfse(IMovimentacaoNfse movimentacao);

        bool AlterarMovimentacaoNfse(IMovimentacaoNfse movimentacao);

        /// <summary>
        /// Status change takes raw long values for both the movement and the status, not the
        /// movement object.
        /// </summary>
        bool AlterarStatusNfse(long movimentacao, long status);

        INFSe OterNfsePreenchida(IMovimentacaoNfse movimentacao);

        IPrestador ObterPrestadorPreenchido(string codigoPrestador);

        List<string> ObterNomesBoletos(string numeroNota);
    }
}
