/*
 * Saves and reads product-characteristic movements through FachadaMovimentoCaracteristica and
 * checks that a movement's quantities add up to an approval quantity. Salvar inserts entries whose
 * code is 0 and updates the rest, creating a new facade for each call. It keeps the first failed
 * Retorno to build the final message.
 */
using System.Collections.Generic;
using GalraRex.DominioProblema.Logistica;
using GalraRex.DominioProblema.Movimentacao;
using GalraRex.FachadaPersistencia.Fachadas.Movimentacao;
using JalteTia.DominioProblema;
using GalraRex.Controle.Interfaces.Controladores.Movimentacao;


namespace GalraRex.Controle.Controladores.Logistica
{
    public class ControladorCaracteristicaProduto
    {
        /// <summary>
        /// The first insert's CodigoRegistro becomes the code of every later new entry and is set
        /// on the caller's object before its Incluir. For example, codes 0, 0, 7 with the first
        /// insert returning 42: the second entry is inserted with code 42 and the third is updated.
        /// If an insert returns 0, the next new entry is inserted without a code and sets it
        /// instead.
        /// </summary>
        public Retorno Salvar(List<MovimentoCaracteristicaProduto> movimento)
        {
            long codigoPai = 0;
            Retorno retorno = new Retorno();
            Retorno falha = null;

            foreach (MovimentoCaracteristicaProduto item in movimento)
            {
                if (item.Codigo == 0)
                {
                    if (codigoPai > 0)
                        item.Codigo = codigoPai;
                    retorno = new FachadaMovimentoCaracteristica().Incluir(item);

                    if (codigoPai == 0)
                        codigoPai = retorno.CodigoRegistro;
                }
                else
                    retorno = new FachadaMovimentoCaracteristica().Alterar(item);

                if (!retorno.Status && falha == null)
                    falha = retorno;
                

            }

            // The first failed entry, if any, decides the message; otherwise the result of the last
            // entry does. An empty list reports the status of a new Retorno.
            if (falha != null)
                retorno = falha;
            if (retorno.Status)
                retorno.Mensagem = "Movimento grade salvo com sucesso!";
            else
                retorno.Mensagem = "Houve um problema ao salvar o movimento grade: " + retorno.Mensagem;

            return retorno;
        }

        public CaracteristicaProduto OterCaracteristicaProdutoPorProduto(string CodigoProduto)
        {
            return new FachadaMovimentoCaracteristica().ObterCaracteristicaProdutoPorProduto(CodigoProduto);
        }

        /// <summary>
        /// Sums the quantities and requires exact equality: 3, 2 and 5 against 10 is valid, but
        /// against 9 or 11 it is not. A null list is invalid, and an empty list is valid only when
        /// the approval quantity is 0.
        /// </summary>
        public bool ValidarQuantidadeParaConfirmar(List<MovimentoCaracteristicaProduto> movimento, decimal QtdeAprovacao)
        {
            decimal qtd = 0;
            bool Valido = false;

            if (movimento != null)
            {
                foreach (MovimentoCaracteristicaProduto item in movimento)
                {
                    qtd += item.Quantidade;
                }

                if (qtd == QtdeAprovacao)
                    Valido = true;
            }

            return Valido;
        }

    }
}
