using System;
using System.Collections.Generic;
using GalraRex.PrototipoCriador.Interfaces.Fachada;
using GalraRex.PrototipoCriador.Criadores.Fachada;
using JalteTia.Utilitarios;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.DTO;
using GalraRex.Controle.Interfaces.Controladores.PaineisGerenciais;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.DTO.Venda;

namespace GalraRex.Controle.Controladores.PaineisGerenciais
{
    /// <summary>
    /// Classe do Controlador de Painel de Análise de Compras feitas por determinado cliente.
    /// </summary>
    public class ControladorPainelAnaliseComprasCliente : IControladorPainelAnaliseComprasCliente
    {

        /// <summary>
        /// Implementa o método para obter os dados utilizados no gráfico de pizza, conforme os parâmetros passados.
        /// </summary>
        /// <param name="itens"> Lista com os itens que serão apresentados no gráfico. </param>
        /// <returns> A lista de itens. </returns>
        public dtoDadosGraficos ObtenhaDadosGraficoPizza(IList<dtoItemVendido> itens)
        {
            // Only the first 8 items are used, both for the total and for the slices, so the
            // percentages of the shown slices add up to about 100.
            int cont = 1;
            double total = 0;
            dtoDadosGraficos dados = new dtoDadosGraficos();
            dados.Nome = "MaisVendidos";
            dados.Tipo = "PIE";
            dados.MembroX = "Produtos";
            dados.MembroY = "Quantidade";

            foreach (var item in itens)
            {
                // With quantities 50, 30 and 20 the total is 100, and the labels become "50%",
                // "30%" and "20%".
                total = total + item.QuantidadeCompras;
                // cont starts at 1, so the break comes after the eighth item has been added.
                if (cont.Equals(8))
                    break;
                cont++;
            }
            cont = 1;
            foreach (var item in itens)
            {
                dtoValoresGrafico valores = new dtoValoresGrafico();
                valores.Valor = item.QuantidadeCompras;
                // If the total is 0 the division gives NaN and the label formats it as such;
                // format "##" prints no digits for a value that rounds to zero, so a tiny share
                // shows just "%".
                valores.Label = ((item.QuantidadeCompras / total) * 100).ToString("##") + "%";
                valores.Legenda = item.NomeProduto;
                dados.Valores.Add(valores);
                if (cont.Equals(8))
                    break;
                cont++;
            }
            return dados;
        }

        /// <summary>
        /// Implementa o método para obter os dados utilizados no gráfico de barras, conforme os parâmetros passados.
        /// </summary>
        /// <param name="itens"> Lista com os itens que serão apresentados no gráfico. </param>
        /// <returns> A lista de itens. </returns>
        public dtoDadosGraficos ObtenhaDadosGraficoBarras(IList<dtoItemVendido> itens)
        {
            // This is the same computation as the pie chart, with Tipo "COL"; both methods must
            // change together to keep the labels consistent.
            double total = 0;
            int cont = 1;
            dtoDadosGraficos dados = new dtoDadosGraficos();
            dados.Nome = "MaisVendidos";
            dados.Tipo = "COL";
            dados.MembroX = "Produtos";
            dados.MembroY = "Quantidade";

            foreach (var item in itens)
            {
                total = total + item.QuantidadeCompras;
                if (cont.Equals(8))
                    break;
                cont++;
            }
            cont = 1;
            foreach (var item in itens)
            {
                dtoValoresGrafico valores = new dtoValoresGrafico();
                valores.Valor = item.QuantidadeCompras;
                // The label is the item's share of the first eight items' total, rounded to a
                // whole percent by the "##" format.
                valores.Label = ((item.QuantidadeCompras / total)*100).ToString("##")+"%";
                valores.Legenda = item.NomeProduto;
                dados.Valores.Add(valores);
                if (cont.Equals(8))
                    break;
                cont++;
            }
           
            return dados;
        }

        /// <summary>
        /// Método responsável por obter os dados  do grid, de acordo com os parametros informados.
        /// </summary>
        /// <param name="cliente"> Código do cliente indicado na tela. </param>
        /// <param name="analiseComprasQtsMes">Quantidade de meses indicados na conslata (Últimos 6 meses, últimos 12 meses)</param>
        /// <param name="quantidade">Quantidade de registros a serem retornados com base na consulta.</param> 
        /// <param name="considerarJanela">Booleano para indicar se os itens retornados levam em conta a quantidade de meses a partir da data atual.</param>
        /// <returns> A lista de itens vendidos. </returns>
        public IList<dtoItemVendido> ObtenhaDadosGradePainel(long cliente, long analiseComprasQtsMes, int quantidade, bool considerarJanela)
        {    
            IFachadaMovimentacao fachada = CriadorFachadaMovimentacao.CrieFachadaMovimentacao();
            // The month window is applied by the movement facade only when considerarJanela is
            // true.
            return fachada.ConsulteMaisVendidosGrade(cliente,analiseComprasQtsMes,quantidade,considerarJanela);
        }
    }
}
