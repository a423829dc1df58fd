/*
 * Loads the legacy settings of the logged-in company from dados_impressora into an
 * IParametroLegado built by CriadorConceitosLogistica. The company code is read from the session
 * entry "EmpresaLogada" and put into the WHERE clause. The cursor is walked to the end, and
 * integer columns are converted: two are cast to Byte, and three flags are true only when the
 * column equals 1. When no row matches, the object comes back with whatever values the factory
 * gave it. Errors are thrown again as a plain Exception that carries only the message.
 */
using System;
using System.Linq;
using System.Text;
using GalraRex.DominioProblema;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using GalraRex.FachadaPersistencia.Mapeadores.Interfaces;
using GalraRex.PrototipoCriador.Criadores.Metadados.Logistica;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using JalteTia.Anotadores.Criacao;
using JalteTia.Persistencia.ConexaoBancoDados;
using JalteTia.Persistencia.Interfaces;
using JalteTia.Seguranca.Contexto;

namespace GalraRex.FachadaPersistencia.Mapeadores
{
    public class MapeadorParametrosLegado : MapeadorAbstrato, IMapeadorParametrosLegado
    {
        protected override void iniciar()
        {
        }

        public IParametroLegado ObtemDados()
        {
            try
            {
                // Created before the query, so it is returned even when the loop never runs.
                IParametroLegado parametro = CriadorConceitosLogistica.CrieParametroLegado();
                StringBuilder SQL = new StringBuilder();
                SQL.Append(" SELECT * FROM dados_impressora WHERE fk_empresa = " + ContextoPrincipal.Principal.Sessao.ObtenhaItem<IEmpresa>("EmpresaLogada").Codigo.ToString());
                ICursor cursor = this.ObtenhaComando(SQL.ToString()).ObtenhaCursor();
                using (cursor)
                {
                    // If several rows match, each one overwrites the previous values and the last
                    // row wins.
                    while (cursor.Proximo())
                    {
                        parametro.CasasDecimaisEstoque = cursor.ObtenhaInteiro("decimal_estoque");
                        parametro.CasasDecimaisCusto = cursor.ObtenhaInteiro("decimal_custo");
                        parametro.CasasDecimaisVenda = cursor.ObtenhaInteiro("decimal_venda");
                        // The unchecked Byte cast keeps only the low 8 bits, so values from 0 to
                        // 255 pass through unchanged.
                        parametro.SeparadorCodigoProduto = (Byte)cursor.ObtenhaInteiro("tipo_separacao");
                        parametro.TrabalhacomSubCodigo = (Byte)cursor.ObtenhaInteiro("sub_codigos");
                        // The replication flag is read as a short; only exactly 1 turns it on, so
                        // 2 gives false.
                        parametro.UtilizaReplicacaoCadastros = cursor.ObtenhaShort("replica_informacoes_cadastro") == 1;
                        parametro.BaixaEstoqueNegativo = cursor.ObtenhaInteiro("estoque_negativo") == 1;
                        parametro.UtilizaEnderecoEstoque = cursor.ObtenhaInteiro("utiliza_estoque_deposito") == 1;
                    }
                }
                return parametro;
            }
            catch (Exception Err)
            {
                // The new Exception carries only the message, so the original exception type and
                // stack trace are not passed on.
                throw new Exception(Err.Message);
            }
        }
    }
}
