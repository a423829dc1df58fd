using DradaRix.Controle.Interfaces.CIH;
using DradaRix.PrototipoCriador.Criadores.DominioProblema;
using DradaRix.PrototipoCriador.Criadores.Fachada;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using DradaRix.PrototipoCriador.Interfaces.Fachada;
using JalteTia.Apresentacao.Interfaces;
using JalreDex.Controle.Interfaces;
using JalreDex.Controle.Interfaces.CIH;
using JalreDex.Controle.Interfaces.Controladores;
using JalreDex.PrototipoCriador.Criadores.DominioProblema;
using JalreDex.PrototipoCriador.Criadores.Fachada;
using JalreDex.PrototipoCriador.Interfaces.Fachada;
using System.Collections.Generic;
using System.Windows.Forms;

namespace JalreDex.Controle.Controladores
{
   /// <summary>
   /// Classe que controla eventos da tela CIH Cadastro Laboratório
   /// </summary>
   public class ControladorCadastroLaboratorio : IControladorCadastroLaboratorio
   {
      /// <summary>
      /// Filled by DadosTelaOK on each save attempt and reset to null by LimparTela, so they only
      /// hold the messages from the latest failed save.
      /// </summary>
      private IList<string> _inconsistenciasLaboratorio;
      private IList<string> _inconsistenciasPessoa;
      private ICadastroLaboratorio _tela;
      private PrototipoCriador.Interfaces.DominioProblema.ILaboratorio _laboratorio;
      private IPessoa _responsavel;

      /// <summary>
      /// Construtor
      /// </summary>
      /// <param name="tela">Tela que está utilizando esta classe</param>
      public ControladorCadastroLaboratorio(ITela tela)
      {
         // The cast throws if the screen passed in does not implement ICadastroLaboratorio, so
         // this controller works only with that screen.
         _tela = (ICadastroLaboratorio)tela;
      }

      /// <summary>
      /// Método resposável por buscar um laboratório específico
      /// </summary>
      public void BuscaLaboratorio(IPesquisaLaboratorio formPesquisa)
      {
         // A typed code takes priority over the search form; non-numeric text shows a message
         // instead of searching.
         PrototipoCriador.Interfaces.DominioProblema.ILaboratorio laboratorio;
         long codigo;
         if (!string.IsNullOrEmpty(_tela.CodigoPesquisaLaboratorio))
         {
            if (!long.TryParse(_tela.CodigoPesquisaLaboratorio, out codigo))
            {
               MessageBox.Show("Código inválido.", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
               return;
            }
            laboratorio = CriadorPapeisPessoa.CrieLaboratorio();
            laboratorio.Codigo = codigo;
            IFachadaLaboratorio fachadaLaboratorio = CriadorFachadaLaboratorio.CrieFachadaLaboratorio();
            // The facade result replaces the probe object, so a code with no record leaves
            // the result null and the screen is not filled.
            laboratorio = fachadaLaboratorio.ObtenhaLaboratorio(laboratorio);
         }
         else
         {
            formPesquisa.Apresentar();
            laboratorio = formPesquisa.ObtemResultado();
         }

         // A null here means either no record for the code or the search form closed without a
         // choice; in both cases the screen keeps its current content.
         if (laboratorio != null)
         {
            _laboratorio = laboratorio;
            AjudanteCaracterizacaoCIH();
         }

      }

      /// <summary>
      /// Salvar o laboratório
      /// </summary>
      public void SalvarLaboratorio()
      {
         // Validation runs before anything is built, so a failed check leaves _laboratorio
         // untouched and the insert-or-update choice unchanged.
         if (!DadosTelaOK()) return;

         IFachadaLaboratorio fachadaLaboratorio = CriadorFachadaLaboratorio.CrieFachadaLaboratorio();

         // A null _laboratorio means nothing was loaded, so this is an insert; once a lab has been
         // loaded, saving always goes through the update path.
         if (_laboratorio == null)
         {
            AjudanteCaracterizacaoBPO();
            fachadaLaboratorio.SalvarLaboratorio(_laboratorio);
         }
         else
         {
            // The BPO is rebuilt from the screen before the update, so the loaded object is
            // replaced and only the fields copied in AjudanteCaracterizacaoBPO reach the facade.
            AjudanteCaracterizacaoBPO();
            fachadaLaboratorio.AlterarLaboratorio(_laboratorio);
         }

         LimparTela();
      }

      /// <summary>
      /// Estratégia de excluir somente o laboratorio.
      /// </summary>
      public void ExcluirLaboratorio()
      {
         // With no loaded lab the call returns without asking; otherwise the confirmation dialog
         // must be answered Yes.
         if (_laboratorio == null || MessageBox.Show("Deseja realmente excluir este laboratório?", "Alerta", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return;

         IFachadaLaboratorio fachadaLaboratorio = CriadorFachadaLaboratorio.CrieFachadaLaboratorio();
         // A false result means the facade refused the delete; the screen is kept so the user
         // still sees the lab.
         if (!fachadaLaboratorio.ExcluirLaboratorio(_laboratorio))
         {
            MessageBox.Show("Laboratório não pode ser excluído, pois está associado com outras entidades.", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return;
         }
         LimparTela();
      }

      public void BuscaResponsavel(IPesquisaPessoa formPesquisa)
      {
         // Unlike the lab code, a null here is not treated as empty and is reported as invalid.
         if (_tela.CodigoResponsavel != string.Empty)
         {
            long codigo;
            if (!long.TryParse(_tela.CodigoResponsavel, out codigo))
            {
               MessageBox.Show("Código inválido.", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
               return;
            }
            _responsavel = CriadorConceitosPessoa.CriePessoaFisica();
            _responsavel.Codigo = codigo;
            IFachadaPessoa fachadaPessoa = DradaRix.PrototipoCriador.Criadores.Fachada.CriadorFachadaPessoa.CrieFachadaPessoa();
            // Only the code from the probe is passed to ObtenhaPessoa; a missing person leaves
            // _responsavel null.
            _responsavel = fachadaPessoa.ObtenhaPessoa(_responsavel.Codigo);
         }
         else
         {
            formPesquisa.Apresentar();
            _responsavel = formPesquisa.ObtemResultado();
         }

         if (_responsavel != null)
         {
            ExibeResponsavel(_responsavel);
         }

      }

      public PrototipoCriador.Interfaces.DominioProblema.ILaboratorio Laboratorio
      {
         get { return _laboratorio; }
         set { _laboratorio = value; }
      }

      /// <summary>
      /// Método responsável por limpar a tela, voltando ao seu estado inicial
      /// </summary>
      public void LimparTela()
      {
         _tela.CodigoPesquisaLaboratorio = string.Empty;
         _tela.CodigoLaboratorio = 0;
         _tela.RamoAtividade = string.Empty;
         _tela.TelaPessoa.Limpar();
         _tela.CodigoResponsavel = string.Empty;
         _tela.NomeResponsavel = string.Empty;
         _laboratorio = null;
         _responsavel = null;

         // Clearing these lists keeps messages from an earlier save from carrying over to the next
         // screen.
         _inconsistenciasLaboratorio = null;
         _inconsistenciasPessoa = null;

      }

      /// <summary>
      /// Ajudante responsável por caracterizar um BPO a partir de um objeto de interface.
      /// </summary>
      private void AjudanteCaracterizacaoBPO()
      {
         // A new object is built on every save, so any state on the previously loaded lab that the
         // screen does not show is not carried over.
         _laboratorio = CriadorPapeisPessoa.CrieLaboratorio();

         // The code comes from the hidden CodigoLaboratorio set when a lab is loaded, not from the
         // search field the user types into.
         _laboratorio.Codigo = _tela.CodigoLaboratorio;
         _laboratorio.RamoAtividade = _tela.RamoAtividade;
         _laboratorio.Pessoa = _tela.Pessoa;
         _laboratorio.Responsavel = _responsavel;

      }

      /// <summary>
      /// Ajudante responsável por caracterizar um objeto de interface a partir de um BPO
      /// </summary>
      private void AjudanteCaracterizacaoCIH()
      {
         _tela.CodigoLaboratorio = _laboratorio.Codigo;
         _tela.CodigoPesquisaLaboratorio = _laboratorio.Codigo.ToString();
         _tela.RamoAtividade = _laboratorio.RamoAtividade;
         // The person-type controls are enabled before Pessoa is assigned so the loaded person's
         // fields can be shown.
         _tela.TelaPessoa.HabilitaControlesTipoPessoa();
         _tela.Pessoa = _laboratorio.Pessoa;
         // Assumes every stored lab has a responsible person; a null Responsavel throws in
         // ExibeResponsavel.
         ExibeResponsavel(_laboratorio.Responsavel);
      }

      private void ExibeResponsavel(IPessoa responsavel)
      {
         // Also stores the person, so a later save links whoever is displayed as the responsible
         // person.
         _responsavel = responsavel;
         _tela.CodigoResponsavel = responsavel.Codigo.ToString();
         _tela.NomeResponsavel = responsavel.Nome;
      }

      /// <summary>
      /// Método que verifica se os dados obtidos da tela foram todos preenchidos
      /// </summary>
      /// <returns>True- Dados OK, False-Dados faltando</returns>
      private bool DadosTelaOK()
      {
         _inconsistenciasLaboratorio = new List<string>();
         _inconsistenciasPessoa = new List<string>();

         // The check compares against string.Empty only, so a null value is not reported.
         if (_tela.RamoAtividade == string.Empty)
         {
            _inconsistenciasLaboratorio.Add("Ramo de Atividade não informado.");
         }

         if (_responsavel == null)
         {
            _inconsistenciasLaboratorio.Add("Responsável não informado.");
         }

         // Person-form messages go in their own list so the screen can show them apart from lab
         // messages.
         if (_tela.TelaPessoa.Inconsistencias.Count > 0)
         {
            foreach (string inconsistenciaPessoa in _tela.TelaPessoa.Inconsistencias)
            {
               _inconsistenciasPessoa.Add(inconsistenciaPessoa);
            }
         }

         if (_inconsistenciasLaboratorio.Count > 0 || _inconsistenciasPessoa.Count > 0)
         {
            _tela.ExibaInconsistencias(_inconsistenciasLaboratorio, _inconsistenciasPessoa);
            return false;
         }
         return true;
      }
   }
}
