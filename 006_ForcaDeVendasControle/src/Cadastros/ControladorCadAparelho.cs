/*
 * Manages device records. Reads go through FachadaConsultaGenerica, creation, editing and deletion
 * through FachadaCadastros, and the license count through FachadaFonteDados, with a new facade
 * built on each call. Salvar calls neither VerificarCampos nor VerificaQuantidadeLicencas, so any
 * checking is a separate step taken before saving.
 */
using ForcaDeVendas.Controle.Interfaces;
using ForcaDeVendas.DominioProblema.Mobilidade;
using ForcaDeVendas.FachadaPersistencia.Fachadas;
using JalteTia.DominioProblema;

namespace ForcaDeVendas.Controle.Cadastros
{
    public class ControladorCadAparelho : IControladorGenerico
    {
        #region Propriedades

        /// <summary>
        /// Holds the device last passed to Salvar or VerificarCampos; each call overwrites it, and
        /// no other member reads it.
        /// </summary>
        private Aparelho _aparelho;

        #endregion

        #region Métodos Públicos

        public object Pesquisar(long codigo)
        {
            FachadaConsultaGenerica fachada = new FachadaConsultaGenerica();
            return fachada.ObterCadAparelho(codigo);
        }//Pesquisar

        public Retorno Excluir(long codigo)
        {            
            return new FachadaCadastros().DestruirCadAparelho(codigo);
        }//Excluir

        public Retorno Salvar(object objeto)
        {
            _aparelho = (Aparelho)objeto;
            FachadaCadastros fachada = new FachadaCadastros();

            // A Codigo of 0 marks a device not yet stored, so it is created; any other value, such
            // as 15, edits the stored record.
            if (_aparelho.Codigo == 0)
            {
                return fachada.CriarCadAparelho(_aparelho);                
            }
            else
            {
                return fachada.EditarCadAparelho(_aparelho);
            }
        }//Salvar

        public Retorno VerificarCampos(object objeto)
        {
            _aparelho = (Aparelho)objeto;

            // Checks run in order and the first empty field decides the message; only the exact
            // empty string is rejected.
            if (_aparelho.Descricao == "") return new Retorno(false, "A descrição do aparelho deve ser informada!");
            else if (_aparelho.Modelo == "") return new Retorno(false, "O modelo do aparelho deve ser informado!");
            else if (_aparelho.ChaveAutenticacao == "") return new Retorno(false, "A chave de autenticação deve ser informada!");
            else return new Retorno(true);
            
        }//VerificarCampos

        public Retorno VerificaQuantidadeLicencas()
        {
            // Starts as a failure whose message is filled in by whichever check stops the method.
            Retorno retLicencas = new Retorno(false);
            FachadaFonteDados fachada = new FachadaFonteDados();

            //obtem qtd de licenças
            long qtdLicencas = fachada.ObtenhaQuantidadeLicencasForcaDeVendas();
            // With zero licenses the method returns at once, and the active-device count is never
            // read.
            if (qtdLicencas == 0)
            {
                retLicencas.Mensagem = "Licenças não liberadas, entre em contato com o nosso suporte técnico!";
                return retLicencas;
            }

            //obtem qtd de aparelhos ativos
            long qtdAparelhosAtivos = fachada.ObtenhaQuantidadeAparelhosAtivos();
            // Fails when the active devices already match the licensed count: 5 licenses with 5
            // active devices gives false, and 5 licenses with 3 active gives true.
            if (qtdAparelhosAtivos == qtdLicencas)
            {
                retLicencas.Mensagem = "Quantidade de licenças/aparelhos ativos excedidos!";
                return retLicencas;
            }

            return new Retorno(true);
        }

        #endregion
    }
}
