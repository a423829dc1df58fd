/*
 * Enumerates the kinds of output document the library handles, SPED books and PAF files, as
 * JalteTia enumerator values keyed by the integers 1 to 10 with descriptions. Document headers and
 * the entity factory receive one of these to say which kind a document is. Each property
 * constructs a new instance per read.
 */
using System;
using JalteTia.Enumeradores;

namespace BRIREVAN.Enumeradores
{
    public class EnumeradorTipoDocumento : EnumeradorAbstrato<EnumeradorTipoDocumento>
    {
        /// <summary>
        /// Unlike the other enumerators here, the ids passed through this constructor are boxed
        /// integers rather than strings, so code comparing ids must not assume text.
        /// </summary>
        public EnumeradorTipoDocumento(Object id, String descricao)
            : base(id, descricao)
        {

        }

        public EnumeradorTipoDocumento(Object id)
            : base(id)
        {

        }

        public static EnumeradorTipoDocumento SPED_FISCAL_ICMS {
            get { return new EnumeradorTipoDocumento(1, "Sped Fiscal ICMS"); }
        }

        public static EnumeradorTipoDocumento SPED_CONTABIL
        {
            get { return new EnumeradorTipoDocumento(2, "Sped Contabil"); }
        }

        public static EnumeradorTipoDocumento PAF_DAV {
            get { return new EnumeradorTipoDocumento(3, "Documento Auxiliar de Venda"); }
        }

        public static EnumeradorTipoDocumento PAF_DAV_EMITIDOS {
            get { return new EnumeradorTipoDocumento(4, "DAV Emitidos"); }
        }

        public static EnumeradorTipoDocumento PAF_ESTOQUE {
            get { return new EnumeradorTipoDocumento(5, "Estoque"); }
        }

        public static EnumeradorTipoDocumento PAF_MERCADORIAS_SERVICOS
        {
            get { return new EnumeradorTipoDocumento(6, "Mercadorias e Serviços"); }
        }

        public static EnumeradorTipoDocumento PAF_REGISTROS_EFETUADOS_PAFECF
        {
            get { return new EnumeradorTipoDocumento(7, "Registros Efetuados pelo PAF-ECF"); }
        }

        public static EnumeradorTipoDocumento PAF_TRANSPORTE_PASSAGEIROS
        {
            get { return new EnumeradorTipoDocumento(8, "Movimento Diário do Transporte de Passageiros"); }
        }

        public static EnumeradorTipoDocumento PAF_DOCUMENTO_TRANSFERENCIA
        {
            get { return new EnumeradorTipoDocumento(9, "Trasnferecia de Dados Entre Sistemas"); }
        }

        /// <summary>
        /// PIS/COFINS takes the highest id, 10, after the PAF entries that occupy 3 through 9.
        /// </summary>
        public static EnumeradorTipoDocumento SPED_FISCAL_PISCOFINS
        {
            get { return new EnumeradorTipoDocumento(10, "Sped Fiscal PIS/COFINS"); }
        }
    }
}
