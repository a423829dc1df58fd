/*
 * Drives the screen for creating, editing and deleting a no-sale reason, moving values between the
 * screen's code and description fields and an IMotivoNaoVenda. Save, edit and delete each fetch a
 * fresh sales facade, persist through it and then update the screen's grid. Assigning
 * MotivoNaoVenda pushes its values to the fields, while the private model helper copies field
 * values back before each save or edit.
 */
using GalraRex.Controle.Interfaces.CIH.Movimentacao.Venda;
using GalraRex.Controle.Interfaces.Controladores.Movimentacao.Venda;
using GalraRex.PrototipoCriador.Criadores.Fachada;
using GalraRex.PrototipoCriador.Criadores.Metadados;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao;
using GalraRex.PrototipoCriador.Interfaces.Fachada.Movimentacao;
using JalteTia.Apresentacao;
using JalteTia.Apresentacao.Interfaces;
using System;

namespace GalraRex.Controle.Controladores.Movimentacao
{
    public class ControladorCadastroMotivoNaoVenda : ControladorAbstratoApresentacao, IControladorCadastroMotivoNaoVenda
    {
        #region Construtores
        public ControladorCadastroMotivoNaoVenda(ITela tela) : base(tela) { }

        public ControladorCadastroMotivoNaoVenda(ITela tela, bool EhControladorPadrao) : base(tela, EhControladorPadrao) { }
        #endregion
        #region Atributos
        IMotivoNaoVenda _motivoNaoVenda;
        #endregion
        #region Encapsulamento
        public IMotivoNaoVenda MotivoNaoVenda
        {
            get { return _motivoNaoVenda; }
            // Setting the object immediately refreshes the code and description fields, so
            // whichever record is assigned here is what Alterar and Excluir act on.
            set { _motivoNaoVenda = value; AjudanteCaraterizacaoVisao(); }
        }
        #endregion
        #region Métodos Publicos
        public override void Salvar()
        {
            // Save always starts from a new object, so a blank code field leaves Codigo at
            // whatever the creator gives it and fields not read from the screen are not carried
            // over.
            _motivoNaoVenda = CriadorConceitosVenda.CrieMotivoNaoVenda();
            IFachadaVenda fachadaVenda = CriadorFachadasVenda.CrieFachadaVenda();

            AjudanteCaracterizacaoModelo();
            fachadaVenda.Salvar(MotivoNaoVenda);
            // Writing back after persisting lets any code set during the facade's Salvar appear in
            // the code field.
            AjudanteCaraterizacaoVisao();

            (_tela as IFrmCadastroMotivoNaoVenda).IncluirAlterar(MotivoNaoVenda);
            base.Salvar();
        }

        public void IniciaDados()
        {
            IFachadaVenda fachadaVenda = CriadorFachadasVenda.CrieFachadaVenda();

            (_tela as IFrmCadastroMotivoNaoVenda).DadosGrade = fachadaVenda.ObtenhaTodos();
        }

        public override void Alterar()
        {
            IFachadaVenda fachadaVenda = CriadorFachadasVenda.CrieFachadaVenda();

            // Unlike Salvar, this fills the object already held, so MotivoNaoVenda must have been
            // assigned before Alterar is called.
            AjudanteCaracterizacaoModelo();
            fachadaVenda.Alterar(MotivoNaoVenda);

            (_tela as IFrmCadastroMotivoNaoVenda).IncluirAlterar(MotivoNaoVenda);

            base.Alterar();
        }

        public override void Excluir()
        {
            // The base deletion step runs before the record is removed through the facade and
            // dropped from the grid.
            base.Excluir();

            IFachadaVenda fachadaVenda = CriadorFachadasVenda.CrieFachadaVenda();

            fachadaVenda.Excluir(MotivoNaoVenda);

            (_tela as IFrmCadastroMotivoNaoVenda).ExcluirGrade(MotivoNaoVenda);
        }
        #endregion
        #region Métodos Privados
        private void AjudanteCaracterizacaoModelo()
        {
            var codigo = ObtenhaComponente("txtCodigo").Valor;
            // An empty code keeps the object's current Codigo; non-numeric text makes Int64.Parse
            // throw a FormatException.
            if (!string.IsNullOrEmpty(codigo)) MotivoNaoVenda.Codigo = Int64.Parse(codigo);
            MotivoNaoVenda.Descricao = ObtenhaComponente("txtDescricao").Valor;
        }

        private void AjudanteCaraterizacaoVisao()
        {
            ObtenhaComponente("txtCodigo").Valor = MotivoNaoVenda.Codigo.ToString();
            ObtenhaComponente("txtDescricao").Valor = MotivoNaoVenda.Descricao;
        }
        #endregion
    }
}
