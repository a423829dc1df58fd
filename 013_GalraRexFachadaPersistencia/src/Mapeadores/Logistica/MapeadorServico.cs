/*
 * Lists service entries, stored as produto rows marked 'Serviço' and optionally narrowed by
 * description or code. Each row is mapped to a service object with code, description, and retail
 * price as the unit value.
 */
using System;
using System.Collections.Generic;
using JalteTia.Persistencia.ConexaoBancoDados;
using JalteTia.Persistencia.Interfaces;
using GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Logistica;
using GalraRex.PrototipoCriador.Criadores.DominioProblema;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using DradaRix.PrototipoCriador.Uteis.Enumeradores;

namespace GalraRex.FachadaPersistencia.Mapeadores.Logistica
{
    public class MapeadorServico : MapeadorAbstrato, IMapeadorServico
    {
        protected override void iniciar() { }

        /// <summary>
        /// Doubles apostrophes for quoted literals; null gives an empty string, so a null valor
        /// turns the LIKE patterns below into '%%', which match every non-null value.
        /// </summary>
        private static string EscapeTexto(string texto)
        {
            return texto == null ? string.Empty : texto.Replace("'", "''");
        }

        public IList<IServicoGrade> ObtenhaServicos(string valor, EFiltrosPesquisa filtro)
        {
            // The clause from ObtenhaClausulaWherePorFiltro is appended straight after the fixed
            // condition, so it must start with AND or be empty.
            string textoSql = "SELECT codigo,descricao,preco_varejo FROM produto WHERE servico_produto = 'Serviço'" + ObtenhaClausulaWherePorFiltro(filtro, valor);
            using (ICursor cursor = base.ObtenhaComando(textoSql).ObtenhaCursor())
            {
                List<IServicoGrade> lista = new List<IServicoGrade>();
                
                while (cursor.Proximo()) 
                {
                    lista.Add(PreenchaServicoGrade(cursor));
                }
                
                return lista;
            }
        }

        /// <summary>
        /// Description search lowercases both sides and so ignores case, while code search compares
        /// the text as written. Any other filter returns an empty clause, which lists all services.
        /// </summary>
        private string ObtenhaClausulaWherePorFiltro(EFiltrosPesquisa filtro, string valor)
        {
            if (filtro.Equals(EFiltrosPesquisa.Descricao))
            {
                return "AND LOWER(descricao) LIKE '%" + EscapeTexto(valor).ToLower() + "%'";
            }
            else if (filtro.Equals(EFiltrosPesquisa.Codigo))
            {
                return "AND codigo LIKE '%" + EscapeTexto(valor) + "%'";    
            }

            return "";
        }
        
        /// <summary>
        /// Reads only the current row, so the caller must have called Proximo; preco_varejo becomes
        /// ValorUnitario.
        /// </summary>
        public IServicoGrade PreenchaServicoGrade(ICursor dr)
        {

            IServicoGrade servicoGrade = CriadorServico.CrieServicoGrade();

            servicoGrade.Codigo = dr.ObtenhaString("codigo");
            servicoGrade.Descricao = dr.ObtenhaString("descricao");

            servicoGrade.ValorUnitario = dr.ObtenhaDecimal("preco_varejo");

            return servicoGrade;
        }
    }
}
