/*
 * Reads manufacturers of the logged-in company from cadastro_fabricante. ObtenhaFabricante looks
 * one up by code on top of ConsultaBase. ObtenhaMarcasPorPedido finds the distinct manufacturers
 * of the products in a list of orders by joining orders, order items, products and product
 * characteristics. Both build each result with MontarFabricante, and both use the company code
 * held in the session under "EmpresaLogada".
 */
using System.Collections.Generic;
using JalteTia.Persistencia.ConexaoBancoDados;
using JalteTia.Persistencia.Interfaces;
using GalraRex.PrototipoCriador.Criadores.Metadados.Papel;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Papel;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Financeiro;
using System.Text;
using GalraRex.PrototipoCriador.Interfaces.Fachada.Papel;
using GalraRex.PrototipoCriador.Criadores.DominioProblema.Movimentacao;
using GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Papel;
using JalteTia.Seguranca.Contexto;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;

namespace GalraRex.FachadaPersistencia.Mapeadores.Papel
{
    public class MapeadorFabricante : MapeadorAbstrato, IMapeadorFabricante
    {
        protected override void iniciar()
        { }

        /// <summary>
        /// The text ends with the WHERE clause, so callers append conditions starting with AND.
        /// </summary>
        private string ConsultaBase()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(" SELECT codigo, nome_fabricante ");
            sb.Append(" FROM cadastro_fabricante ");
            sb.Append(string.Format(" WHERE empresa = {0} ",
                                 ContextoPrincipal.
                                    Principal.Sessao.
                                    ObtenhaItem<IEmpresa>("EmpresaLogada").Codigo));
            return sb.ToString();
        }

        public IFabricante ObtenhaFabricante(long codigo)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(ConsultaBase());
            sb.Append(string.Format(" AND codigo = {0} ",codigo));
            // Only the first row is read, so if several rows share the code, the one whose name
            // sorts first is returned.
            sb.Append(" ORDER BY nome_fabricante ASC ");
            
            ICursor cursor = base.ObtenhaComando(sb.ToString()).ObtenhaCursor(500);

             IFabricante fabricante = null;

            using (cursor)
            {
                if (cursor.Proximo())
                {
                   fabricante = MontarFabricante(cursor); 
                }
            }

            // Null is returned when no manufacturer has the code in the logged-in company.
            return fabricante;
        }

        public IList<IFabricante> ObtenhaMarcasPorPedido(IList<IPedido> pedidos)
        {
            IList<IFabricante> fabricantes = new List<IFabricante>();
            // Returns an empty list without building a query. Count is read first, so pedidos must
            // not be null.
            if (pedidos.Count == 0)
                return fabricantes;
            IFabricante f = null;
            GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Movimentacao.Representacao.IMapeadorPedido mapeadorPedido =
                GalraRex.FachadaPersistencia.Mapeadores.Criadores.Movimentacao.CriadorMapeadoresPedido.CrieMapeadorPedido();

            StringBuilder sb = new StringBuilder();
            // DISTINCT makes a manufacturer appear once even if many items across the orders use
            // its products; for example, two orders that each contain a product of manufacturer 7
            // give one entry for 7.
            sb.Append(" SELECT DISTINCT FAB.codigo, FAB.nome_fabricante  ");
            sb.Append(" FROM  pedidos PED ");
            sb.Append(" INNER JOIN itens_de_pedido IDP ");
            sb.Append(" 	ON 	 ped.id = IDP.id_pedido ");
            sb.Append(" INNER JOIN produto PROD ");
            sb.Append(" 	ON	 PROD.codigo = idp.codigo_produto ");
            sb.Append(" INNER JOIN cadastro_caracteristica CAR ");
            sb.Append(" 	ON	 car.codigo_produto = PROD.codigo ");
            sb.Append(" INNER JOIN cadastro_fabricante FAB ");
            sb.Append(" 	ON	 fab.codigo = CAR.codigo_fabricante  ");
            // The company restriction applies to the orders table, not to cadastro_fabricante.
            sb.Append(string.Format(" WHERE PED.empresa = {0} ",
                                 ContextoPrincipal.
                                    Principal.Sessao.
                                    ObtenhaItem<IEmpresa>("EmpresaLogada").Codigo));
            // The IN list text comes from the order mapper; an empty order list returns early
            // above, so the list is never empty here.
            sb.Append(string.Format(" AND PED.Id in({0}) ", mapeadorPedido.ObtemListaCodigosDePedidos(pedidos)));
            // The results come back sorted by manufacturer name.
            sb.Append(" ORDER BY FAB.nome_fabricante ASC ");
        
            using (ICursor cursor = base.ObtenhaComando(sb.ToString()).ObtenhaCursor(500))
            {
                while (cursor.Proximo())
                {
                    f = MontarFabricante(cursor);
                    fabricantes.Add(f);
                }
            }

            return fabricantes;
        }
        /// <summary>
        /// Reads only the two columns that both queries select. The aliased FAB.codigo and
        /// FAB.nome_fabricante come back under the plain names used here. The code is read with
        /// ObtenhaInteiro, although ObtenhaFabricante takes a long.
        /// </summary>
        private static IFabricante MontarFabricante(ICursor cursor)
        {
            IFabricante fabricante = null;
            fabricante = CriadorFabricante.Crie();
            fabricante.Codigo = cursor.ObtenhaInteiro("codigo");
            fabricante.Nome = cursor.ObtenhaString("nome_fabricante");
            return fabricante;
        }
    }
}
