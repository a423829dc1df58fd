/*
 * Drives the prescriber registration screen, holding the current prescriber in _medico.
 * BuscaPrescritor loads one by typed code or through a search form and copies it onto the screen.
 * SalvarPrescritor validates, rebuilds a prescriber from the screen, and inserts it when nothing
 * was loaded or alters it otherwise. ExcluirPrescritor deletes the loaded prescriber after
 * confirmation. The search field doubles as the record's code: loading writes the code into it and
 * saving reads it back.
 */
using JalteTia.Apresentacao.Interfaces;
using JalreDex.Controle.Interfaces.CIH;
using JalreDex.Controle.Interfaces.Controladores;
using JalreDex.PrototipoCriador.Criadores.DominioProblema;
using JalreDex.PrototipoCriador.Criadores.Fachada;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using JalreDex.PrototipoCriador.Interfaces.DominioProblema;
using JalreDex.PrototipoCriador.Interfaces.Fachada;

namespace JalreDex.Controle.Controladores
{
   /// <summary>
   /// Classe que controla eventos da tela CIH Cadastro Prescritor
   /// </summary>
   public class ControladorCadastroPrescritor : IControladorCadastroPrescritor
   {
      private ICadastroPrescritor _tela;
      private IPrescritor _medico;
      private IList<string> _inconsistenciasPrescritor;
      private IList<string> _inconsistenciasPessoa;

      /// <summary>
      /// Construtor
      /// </summary>
      /// <param name="tela">Tela que está utilizando esta classe</param>
      public ControladorCadastroPrescritor(ITela tela)
      {
         _tela = (ICadastroPrescritor)tela;
      }

      public IPrescritor Prescritor
      {
         get { return _medico; }
      }

      /// <summary>
      /// Método resposável por buscar um prescritor específico
      /// </summary>
      public void BuscaPrescritor(IPesquisaPrescritor formPesquisa)
      {
         // Set only on the search-form path, so a cancelled form stays silent while an unknown
         // typed code gets a message.
         bool informouPesquisa = false;
         if (!String.IsNullOrEmpty(_tela.CodigoPesquisaPrescritor))
         {
            long codigo;
            if (!long.TryParse(_tela.CodigoPesquisaPrescritor, out codigo))
            {
               MessageBox.Show("Código inválido.", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
               return;
            }
            _medico = CriadorPapeisPessoa.CriePrescritor();
            // Non-numeric text in the search field shows a message above instead of searching.
            _medico.Codigo = codigo;
            IFachadaPrescritor fachadaPrescritor = CriadorFachadaPrescritor.CrieFachadaPrescritor();
            // An unknown code leaves _medico null, so a save right after inserts instead of
            // altering.
            _medico = fachadaPrescritor.ObtenhaPrescritor(_medico);
         }
         else
         {
            formPesquisa.Apresentar();
            _medico = formPesquisa.ObtemResultado();
            informouPesquisa = true;
         }

         if (_medico != null)
         {
            AjudanteCaracterizacaoCIH();
         }
         else
         {
            if (!informouPesquisa)
               MessageBox.Show("Prescritor não cadastrado.", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
         }
      }

      /// <summary>
      /// Salvar o prescritor
      /// </summary>
      public void SalvarPrescritor()
      {
         if (!DadosTelaOK()) return;

         IFachadaPrescritor fachadaPrescritor = CriadorFachadaPrescritor.CrieFachadaPrescritor();

         // Decided before AjudanteCaracterizacaoBPO, which replaces _medico in both branches.
         if (_medico == null)
         {
            AjudanteCaracterizacaoBPO();
            fachadaPrescritor.SalvarPrescritor(_medico);
         }
         else
         {
            AjudanteCaracterizacaoBPO();
            fachadaPrescritor.AlterarPrescritor(_medico);
         }

         LimparTela();
      }

      /// <summary>
      /// Método responsável por limpar a tela, voltando ao seu estado inicial
      /// </summary>
      public void LimparTela()
      {
         // Emptying the search field makes the next new record get code 0 in
         // AjudanteCaracterizacaoBPO.
         _tela.CodigoPesquisaPrescritor = "";
         _tela.Orgao = string.Empty;
         _tela.Especialidade = string.Empty;
         _tela.Estabelecimento = string.Empty;

         _tela.TelaPessoa.Limpar();

         // With no held prescriber, a save inserts and a delete does nothing.
         _medico = null;

         _inconsistenciasPrescritor = null;
         _inconsistenciasPessoa = null;
      }

      /// <summary>
      /// Estratégia de excluir somente o prescritor.
      /// </summary>
      public void ExcluirPrescritor()
      {
         if (_medico == null || MessageBox.Show("Deseja realmente excluir este prescritor?", "Alerta", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return;

         IFachadaPrescritor fachadaPrescritor = CriadorFachadaPrescritor.CrieFachadaPrescritor();
         // A false result keeps the screen filled, so the user still sees the prescriber.
         if (!fachadaPrescritor.ExcluirPrescritor(_medico))
         {
            MessageBox.Show("Prescritor não pode ser excluído, pois está associado com outras entidades.", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return;
         }
         LimparTela();
      }

      /// <summary>
      /// Ajudante responsável por caracterizar um BPO a partir de um objeto de interface.
      /// </summary>
      private void AjudanteCaracterizacaoBPO()
      {
         _medico = CriadorPapeisPessoa.CriePrescritor();
         // An empty search field gives 0, as for a new record, while "57" gives 57; long.Parse
         // throws FormatException on text that is not a number.
         _medico.Codigo = String.IsNullOrEmpty(_tela.CodigoPesquisaPrescritor) ? 0 : long.Parse(_tela.CodigoPesquisaPrescritor);
         _medico.Especialidade = _tela.Especialidade;
         _medico.Estabeleciemnto = _tela.Estabelecimento;
         _medico.RegOrgao = _tela.Orgao;
         _medico.Pessoa = _tela.Pessoa;
      }

      /// <summary>
      /// Ajudante responsável por caracterizar um objeto de interface a partir de um BPO
      /// </summary>
      private void AjudanteCaracterizacaoCIH()
      {
         // Writing the code into the search field is what lets a later save carry the same code
         // back.
         _tela.CodigoPesquisaPrescritor = _medico.Codigo.ToString();
         _tela.Orgao = _medico.RegOrgao;
         _tela.Especialidade = _medico.Especialidade;
         _tela.Estabelecimento = _medico.Estabeleciemnto;
         _tela.Pessoa = _medico.Pessoa;
      }

      /// <summary>
      /// Método que verifica se os dados obtidos da tela foram todos preenchidos
      /// </summary>
      /// <returns>True- Dados OK, False-Dados faltando</returns>
      private bool DadosTelaOK()
      {
         _inconsistenciasPrescritor = new List<string>();
         _inconsistenciasPessoa = new List<string>();

         // A field counts as missing only when it equals the empty string.
         if (_tela.Orgao == string.Empty)
         {
            _inconsistenciasPrescritor.Add("Reg/Órgão não informado.");
         }

         if (_tela.Especialidade == string.Empty)
         {
            _inconsistenciasPrescritor.Add("Especialidade não informada.");
         }

         if (_tela.Estabelecimento == string.Empty)
         {
            _inconsistenciasPrescritor.Add("Estabelecimento não informado.");
         }

         if (_tela.TelaPessoa.Inconsistencias.Count > 0)
         {
            foreach (string inconsistenciaPessoa in _tela.TelaPessoa.Inconsistencias)
            {
               _inconsistenciasPessoa.Add(inconsistenciaPessoa);
            }
         }

         // Prescriber and person messages stay in separate lists so the screen can show them
         // apart.
         if (_inconsistenciasPrescritor.Count > 0 || _inconsistenciasPessoa.Count > 0)
         {
            _tela.ExibaInconsistencias(_inconsistenciasPrescritor, _inconsistenciasPessoa);
            return false;
         }
         return true;
      }
   }
}
