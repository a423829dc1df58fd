/*
 * Enumerates synchronization directions by short identifier: 1 ERP to middleware, 2 middleware to
 * ERP, 3 mobile and middleware, and 4 and 5 middleware to mobile for initial and general data.
 * Each property builds a new instance per read, and the constructors are public.
 * DadosSincronizacao stores one of these, exposes its identifier as TipoSincronizacao and hashes
 * its Descricao into the session key. Changing a description text therefore changes every key
 * derived from it.
 */
using JalteTia.Enumeradores;
using System;


namespace ForcaDeVendas.DominioProblema.Enumeradores
{
    [Serializable]
    public class ETipoSincronizacao : EnumeradorAbstrato<ETipoSincronizacao>
    {
        public ETipoSincronizacao(Object id, string descricao) : base(id, descricao) { }
        public ETipoSincronizacao(Object id) : base(id) { }

        public static ETipoSincronizacao SincronizacaoERPMDW { get { return new ETipoSincronizacao((short)1, "Sincronizacao do ERP para Middleware"); } }
        public static ETipoSincronizacao SincronizacaoMDWERP { get { return new ETipoSincronizacao((short)2, "Sincronizacao do Middleware para o ERP"); } }
        public static ETipoSincronizacao SincronizacaoMBLMDW { get { return new ETipoSincronizacao((short)3, "Sincronizacao entre o Movel e MDW"); } }
        public static ETipoSincronizacao SincronizacaoMDWMBLINI { get { return new ETipoSincronizacao((short)4, "Sincronizacao entre o MDW e MBL - Dados Iniciais"); } }
        public static ETipoSincronizacao SincronizacaoMDWMBLDAT { get { return new ETipoSincronizacao((short)5, "Sincronizacao entre o MDW e MBL - Dados Gerais"); } }
    }
}
