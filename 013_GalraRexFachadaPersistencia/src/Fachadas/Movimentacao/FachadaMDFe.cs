/*
 * Creates, edits and deletes MDFe manifests and updates their audit and status data by delegating
 * to MapeadorMDFe, with a new mapper on each call. The DomainMDFe and MapperMDFe aliases keep the
 * domain type apart from the mapper namespace. Apart from the number lookup, every method returns
 * the mapper's Retorno unchanged.
 */
using GalraRex.DominioProblema.Enumeradores;
using GalraRex.DominioProblema.Movimentacao.ManifestoDocumentoFiscal;
using JalteTia.DominioProblema;
using DomainMDFe = GalraRex.DominioProblema.Movimentacao.ManifestoDocumentoFiscal;
using MapperMDFe = GalraRex.FachadaPersistencia.Mapeadores.Movimentacao.ManifestoDocumentoFiscal;


namespace GalraRex.FachadaPersistencia.Fachadas.Movimentacao
{
    public class FachadaMDFe
    {
        public Retorno CriarMDFe(DomainMDFe.MDFe objeto)
        {
            return (new MapperMDFe.MapeadorMDFe()).Criar(objeto);
        }

        public Retorno EditarMDFe(DomainMDFe.MDFe objeto)
        {
            return (new MapperMDFe.MapeadorMDFe()).Editar(objeto);
        }

        public Retorno DestruirMDFe(long codigo)
        {
            // The public name DestruirMDFe maps onto the mapper's ExcluirMDFe.
            return (new MapperMDFe.MapeadorMDFe()).ExcluirMDFe(codigo);
        }

        public Retorno AtualizarAuditoria(AuditoriaMDFe auditoria)
        {
            return (new MapperMDFe.MapeadorMDFe()).AtualizarAuditoria(auditoria);
        }

        public Retorno AtualizarStatusMdFe(long codigoMDFe, EStatusMDFe status)
        {
            return (new MapperMDFe.MapeadorMDFe()).AtualizarStatusMdFe(codigoMDFe, status);
        }

        public long ObtenhaNumeroMdFePorCodigoMovimentacao(long codigoMDFe)
        {
            // The long returned is whatever number the mapper finds for the given code.
            return (new MapperMDFe.MapeadorMDFe()).ObtenhaNumeroMdFePorCodigoMovimentacao(codigoMDFe);
        }
        
    }
}
