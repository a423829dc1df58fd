/*
 * Exposes logistics traceability operations to the presentation layer, mostly by forwarding each
 * call to a newly created persistence facade, so no state survives between calls. Product lookups
 * go through the general registry query controller or facade, while stock checks, traceability
 * postings and the address lookup go through the traceability movement facade. Only two methods do
 * their own work: one builds a numeric format string from the session's legacy parameter, and the
 * other checks that every traceability quantity is positive.
 */
using System;
using System.Collections.Generic;
using GalraRex.DominioProblema.Logistica;
using GalraRex.FachadaPersistencia.Fachadas.Movimentacao;
using GalraRex.DominioProblema.Consultas;
using GalraRex.FachadaPersistencia.Fachadas;
using JalteTia.DominioProblema;
using SylaLix.GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica;
using GalraRex.DominioProblema.Enumeradores;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using System.Windows.Forms;
using JalteTia.Seguranca.Contexto;

namespace GalraRex.Controle.Controladores.Logistica
{
    public class ControladorLancamentoRastreabilidade
    {

        public RetornoConsulta<Produto> ConsultarProduto(ConsultaCadastros consulta)
        {
            return new Consultas.ControladorConsultaCadastroGeral().ConsultarProduto(consulta);
        }

        public string FormatoCasasDecimais()
        {
            PrototipoCriador.Interfaces.DominioProblema.IParametroLegado casasDecimais;

            // Reads the legacy parameter from the current session under the key ParametroLegado;
            // the session must already hold an item under that key for the next line to succeed.
            casasDecimais = ContextoPrincipal.Principal.Sessao.ObtenhaItem<PrototipoCriador.Interfaces.DominioProblema.IParametroLegado>("ParametroLegado");

            // Builds a .NET standard numeric format string; for example, 3 stock decimal places
            // gives "N3", which prints values with group separators and three decimals.
            return "N" + casasDecimais.CasasDecimaisEstoque.ToString();

        }

        public Produto ObterProdutoComUnidade(string codigo)
        {
            return new FachadaConsultaCadastroGeral().ObterProdutoComUnidade(codigo);
        }

        public Boolean VerificarEstoque(string codigoProduto, long qtdRastreabilidades, decimal qtdUnidades)
        {
            return new FachadaMovimentoRastreabilidade().VerificarEstoque(codigoProduto, qtdRastreabilidades, qtdUnidades);
        }

        public List<IRastreabilidade> SalvarLancamentos(List<IRastreabilidade> rastreabilidades, long item, ETipoMovimento eTipo)
        {
            // Posts the list through the facade's entry posting method, passing the item and
            // movement type, and returns the list the facade gives back.
            return new FachadaMovimentoRastreabilidade().LancarRastreabilidadeEntrada(rastreabilidades, item, eTipo);
        }

        public Retorno VerificarProdutoRastreabilidade(string codigo)
        {
            return new FachadaMovimentoRastreabilidade().VerificarProdutoRastreabilidade(codigo);
        }

        public Retorno VerificarUsoIdentificador(string Identificador)
        {
            return new FachadaMovimentoRastreabilidade().VerificarUsoIdentificador(Identificador);
        }

        public List<IRastreabilidade> ObterRastreabilidadesItem(long lngItem, ETipoMovimento eTipo)
        {
            return new FachadaMovimentoRastreabilidade().ObterRastreabilidadesItem(lngItem, eTipo);
        }

        public Retorno VerificarSeparacaoAberta(long lngSequenciaMovimento)
        {
            return new FachadaMovimentoRastreabilidade().VerificarSeparacaoAberta(lngSequenciaMovimento);
        }

        public long ObterCodigoItemOR(long lngItem)
        {
            return new FachadaMovimentoRastreabilidade().ObterCodigoItemOR(lngItem);
        }

        public List<IRastreabilidade> ObterRastreabilidades(string strCodigoProduto)
        {
            // Only the product code varies; the two further facade arguments are fixed to an empty
            // string and false.
            return new FachadaMovimentoRastreabilidade().ObterRastreabilidades(strCodigoProduto, "" , false );    
        }

        public Rastreabilidade ObterRastreabilidade(long Item, string strIdentificador)
        {
            return new FachadaMovimentoRastreabilidade().ObterRastreabilidade(Item, strIdentificador);
        }

        public Retorno VerificarAutorizacaoVendaRastreabilidadeFechada(int codigoUsuario)
        {
            return new FachadaMovimentoRastreabilidade().VerificarAutorizacaoVendaRastreabilidadeFechada(codigoUsuario);
        }

        public Retorno UsarRastreabilidade(long codigoRast, decimal quantidade)
        {
            return new FachadaMovimentoRastreabilidade().UsarRastreabilidade(codigoRast, quantidade);
        }

        public Retorno AcertarRastreabilidade(long item, decimal qtdeAcertada, decimal qtdeAlterada)
        {
            return new FachadaMovimentoRastreabilidade().AcertarRastreabilidade(item, qtdeAcertada, qtdeAlterada);  
        }

        public Retorno RetornarRastreabilidade()
        {
            return new FachadaMovimentoRastreabilidade().RetornarRastreabilidade();
        }

        public SylaLix.GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica.IEnderecoEstoque ObterEnderecoEstoque(long Codigo)
        {
            return new FachadaMovimentoRastreabilidade().ObterEnderecoEstoque(Codigo);
        }

        /// <summary>
        /// Returns Status true for an empty list; any item whose QuantidadeInicial is zero or
        /// negative, for example 0 or -2, sets Status to false and sets the message.
        /// </summary>
        public Retorno ValidaCampos(List<IRastreabilidade> rastreabilidades)
        {
            Retorno retorno = new Retorno();
            retorno.Status = true;
            // The loop does not stop at the first failure, and a later valid item never resets
            // Status to true, so one bad entry fails the whole list.
            foreach (IRastreabilidade Rastreabilidade in rastreabilidades)
            {
                if (Rastreabilidade.QuantidadeInicial <= 0)
                {
                    retorno.Status = false;
                    retorno.Mensagem = "A Quantidade da Rastreabilidade deve ser maior do que 0";
                }
            }

            return retorno;
        }

    }
}
