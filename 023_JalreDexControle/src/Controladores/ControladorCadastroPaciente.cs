/*
 * Drives the patient registration screen: it loads a patient by typed code or through a search
 * form, saves it as new or changed, deletes it, and builds the dynamic attribute controls.
 * DefineEstrategiaApresentacao must run before any patient is shown or saved, because it fills
 * _dicionarioAtributos. Loading, saving and clearing all walk that map from each attribute to its
 * on-screen control. _paciente holds the loaded patient: when it is null, saving inserts, and
 * otherwise it alters. AjudanteCaracterizacaoCIH copies a patient onto the screen, and
 * AjudanteCaracterizacaoBPO rebuilds a patient object from the screen just before it is persisted.
 */
using DradaRix.PrototipoCriador.Criadores.Fachada;
using JalteTia.Apresentacao.Interfaces;
using JalreDex.Controle.Interfaces.CIH;
using JalreDex.Controle.Interfaces.Controladores;
using JalreDex.PrototipoCriador.Criadores.DominioProblema;
using JalreDex.PrototipoCriador.Criadores.Fachada;
using JalreDex.PrototipoCriador.Interfaces.DominioProblema;
using JalreDex.PrototipoCriador.Interfaces.Fachada;
using JalreDex.PrototipoCriador.Uteis.Enumeradores;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace JalreDex.Controle.Controladores
{
   /// <summary>
   /// Classe que controla eventos da tela CIH Cadastro Paciente
   /// </summary>
   public class ControladorCadastroPaciente : IControladorCadastroPaciente
   {
      private ICadastroPaciente _tela;
      private IPaciente _paciente;
      private IList<string> _inconsistencias;
      /// <summary>
      /// Filled only by PopulaCategoria; an attribute whose type matches neither handled kind gets
      /// no entry, so it is never shown, saved or cleared.
      /// </summary>
      private IDictionary<IAtributo, Control> _dicionarioAtributos = new Dictionary<IAtributo, Control>();

      /// <summary>
      /// Construtor
      /// </summary>
      /// <param name="tela">Tela que está utilizando esta classe</param>
      public ControladorCadastroPaciente(ITela tela)
      {
         _tela = (ICadastroPaciente)tela;
      }

      public IPaciente Paciente
      {
         get { return _paciente; }
      }

      /// <summary>
      /// Método resposável por buscar um Paciente específico
      /// </summary>
      public void BuscaPaciente(IPesquisaPaciente formPesquisa)
      {
         // Tells a search-form result from a typed code, so a cancelled or empty search form shows
         // no "not registered" message.
         bool informouPesquisa = false;
         if (!String.IsNullOrEmpty(_tela.CodigoPesquisaPaciente))
         {
            long codigo;
            if (!long.TryParse(_tela.CodigoPesquisaPaciente, out codigo))
            {
               MessageBox.Show("Código inválido.", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
               return;
            }
            _paciente = CriadorPapeisPessoa.CriePaciente();
            _paciente.Codigo = codigo;
            IFachadaPaciente fachadaPaciente = CriadorFachadaPaciente.CrieFachadaPaciente();
            // The facade's result replaces the probe object; an unknown code leaves _paciente
            // null, so a save right after takes the insert path.
            _paciente = fachadaPaciente.ObtenhaPaciente(_paciente);
         }
         else
         {
            formPesquisa.Apresentar();
            _paciente = formPesquisa.ObtemResultado();
            informouPesquisa = true;
         }

         if (_paciente != null)
         {
            AjudanteCaracterizacaoCIH();
         }
         else
         {
            if (!informouPesquisa)
               MessageBox.Show("Paciente não cadastrado.", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
         }
      }

      /// <summary>
      /// Salvar o Paciente
      /// </summary>
      public void SalvarPaciente()
      {
         if (!DadosTelaOK()) return;

         IFachadaPaciente fachadaPaciente = CriadorFachadaPaciente.CrieFachadaPaciente();

         // The insert-or-alter choice is made before AjudanteCaracterizacaoBPO, because that step
         // replaces _paciente with a new object in both branches.
         if (_paciente == null)
         {
            AjudanteCaracterizacaoBPO();
            fachadaPaciente.SalvarPaciente(_paciente);
         }
         else
         {
            AjudanteCaracterizacaoBPO();
            fachadaPaciente.AlterarPaciente(_paciente);
         }

         LimparTela();
      }

      /// <summary>
      /// Método responsável por limpar a tela, voltando ao seu estado inicial
      /// </summary>
      public void LimparTela()
      {
         // The search field is emptied, so the next search with an untouched field opens the
         // search form.
         _tela.CodigoPaciente = 0;
         _tela.CodigoPesquisaPaciente = string.Empty;
         _tela.Nome = string.Empty;

         // Clearing the held patient makes the next save an insert and the next delete do nothing.
         _paciente = null;

         _tela.TelaPessoa.Limpar();

         LimparAtributos();
      }

      private void LimparAtributos()
      {
         foreach (var item in _dicionarioAtributos)
         {
            // Controls that are not ISBControle are left as they are.
            if (item.Value is ISBControle)
               (item.Value as ISBControle).Limpar();
         }
      }

      /// <summary>
      /// Estratégia de excluir somente o Paciente.
      /// </summary>
      public void ExcluirPaciente()
      {
         if (_paciente == null || MessageBox.Show("Deseja realmente excluir este paciente?", "Alerta", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return;

         IFachadaPaciente fachadaPaciente = CriadorFachadaPaciente.CrieFachadaPaciente();
         if (!fachadaPaciente.ExcluirPaciente(_paciente))
         {
            MessageBox.Show("Paciente não pode ser excluído, pois está associado com outras entidades.", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return;
         }
         LimparTela();
      }

      /// <summary>
      /// Método para definir a estratégia de apresentacao das containers e atributos dinamicos.
      /// </summary>
      public void DefineEstrategiaApresentacao()
      {
         IFachadaCategoriaAtributos fachadaCategoiraAtributos = CriadorFachadaAtributo.CrieFachadaCategoriaAtributos();

         List<ICategoriaAtributos> categorias = fachadaCategoiraAtributos.ObtemListaCategoriaAtributos();

         IFachadaAtributo fachadaAtributo = CriadorFachadaAtributo.CrieFachadaAtributos();

         IList<IAtributo> atributos = fachadaAtributo.ObtemListaAtributos();

         foreach (ICategoriaAtributos categoria in categorias)
         {
            JalteTia.Apresentacao.Win.Controles.Agrupadores.ContainerDinamico container = new JalteTia.Apresentacao.Win.Controles.Agrupadores.ContainerDinamico();
            container.Name = categoria.Descricao;
            container.Text = categoria.Descricao;
            container.Dock = DockStyle.Top;
            // Each category gets its own container docked at the top, named and titled with the
            // category description; PopulaCategoria later matches attributes to it by that name.
            container.Size = new Size(690, 127);

            // The cast requires the facade to return a List<IAtributo>. Attributes are matched to
            // the category by code here and again by description in PopulaCategoria, so both must
            // agree for a control to appear.
            List<IAtributo> atributosPopulacao = ((List<IAtributo>)atributos).FindAll(a => a.Categoria.Codigo == categoria.Codigo);

            PopulaCategoria(container, atributosPopulacao);

            _tela.ApresentaContainers(container);
         }
      }

      public void PopulaCategoria(JalteTia.Apresentacao.Win.Controles.Agrupadores.ContainerDinamico container, List<IAtributo> lista)
      {
         foreach (IAtributo atributo in lista)
         {
            if (atributo.Categoria.Descricao == container.Name)
            {
               // Only check-box and information-list attribute types get a control; any other type
               // is skipped.
               if (atributo.TipoAtributo.Identificador.Equals(ETipoAtributo.CaixaSelecao.Identificador))
               {
                  JalteTia.Apresentacao.Win.Controles.SbCheckBox clb = new JalteTia.Apresentacao.Win.Controles.SbCheckBox();
                  clb.Width = 250;
                  clb.Text = atributo.Descricao;

                  // Dictionary.Add throws ArgumentException when an equal attribute key is already
                  // present.
                  _dicionarioAtributos.Add(atributo, clb);
                  container.AdicioneControle(clb);
               }
               else if (atributo.TipoAtributo.Identificador.Equals(ETipoAtributo.ListaInfomacoes.Identificador))
               {
                  JalteTia.Apresentacao.Win.Controles.SbListaInformacao lbInfo = new JalteTia.Apresentacao.Win.Controles.SbListaInformacao();
                  lbInfo.Width = 250;
                  lbInfo.Text = atributo.Descricao;

                  _dicionarioAtributos.Add(atributo, lbInfo);
                  container.AdicioneControle(lbInfo);
               }
            }
         }
      }


      /// <summary>
      /// Ajudante responsável por caracterizar um BPO a partir de um objeto de interface.
      /// </summary>
      private void AjudanteCaracterizacaoBPO()
      {

         // A new object is built on every save; it carries the code from CodigoPaciente, and
         // nothing else from the loaded patient object is kept.
         _paciente = CriadorPapeisPessoa.CriePaciente();

         _paciente.Codigo = _tela.CodigoPaciente;
         _paciente.Pessoa = _tela.Pessoa;
         // Runs after _paciente is replaced above, so each attribute link points at this new
         // patient.
         _paciente.Atributos = ObtemAtributosPaciente();
      }

      /// <summary>
      /// Ajudante responsável por caracterizar um objeto de interface a partir de um BPO
      /// </summary>
      private void AjudanteCaracterizacaoCIH()
      {
         if (_paciente != null)
         {
            _tela.CodigoPaciente = _paciente.Codigo;
            _tela.CodigoPesquisaPaciente = _paciente.Codigo.ToString();
            _tela.Pessoa = _paciente.Pessoa;
            _tela.Nome = _paciente.Nome;
            // The previous patient's attributes are unticked before this one's are ticked.
            LimparAtributos();
            foreach (IAtributoPaciente attPac in _paciente.Atributos)
            {
               // The indexer throws KeyNotFoundException for an attribute with no control, so
               // DefineEstrategiaApresentacao must have built controls for every attribute the
               // patient carries.
               Control tmp = _dicionarioAtributos[attPac.Atributo];
               // A collection control also receives the stored values, while a plain control is
               // only ticked.
               if (tmp is ISBControleColecao)
               {
                  tmp.Text = attPac.Atributo.Descricao;
                  (tmp as ISBControleColecao).Marcado = true;
                  (tmp as ISBControleColecao).Valores = attPac.Valores.ToList();
               }
               else
                  if (tmp is ISBControle)
                  {
                     tmp.Text = attPac.Atributo.Descricao;
                     (tmp as ISBControle).Marcado = true;
                  }
            }
         }
      }

      private IList<IAtributoPaciente> ObtemAtributosPaciente()
      {
         IList<IAtributoPaciente> atributos = new List<IAtributoPaciente>();
         foreach (IAtributo chaveAtt in _dicionarioAtributos.Keys)
         {
            Control valor = _dicionarioAtributos[chaveAtt];
            // Only ticked controls yield an attribute; an unticked one is left out of the list
            // entirely.
            if (valor is ISBControle && (valor as ISBControle).Marcado)
            {
               IAtributoPaciente attPac = CriadorAtributosPaciente.CrieAtributoPaciente();
               attPac.Atributo = chaveAtt;
               attPac.Paciente = _paciente;
               // Only collection controls carry values; a plain check box saves the attribute
               // alone.
               if (valor is ISBControleColecao)
                  attPac.Valores = ObtenhaValores(attPac, (valor as ISBControleColecao).Valores);
               atributos.Add(attPac);
            }
         }
         return atributos;
      }

      private IList<IValorAtributo> ObtenhaValores(IAtributoPaciente att, System.Collections.IList itens)
      {
         IList<IValorAtributo> valores = new List<IValorAtributo>();
         foreach (var item in itens)
         {
            IValorAtributo val = CriadorAtributosPaciente.CrieValorAtributo();
            val.Atributo = att.Atributo;
            val.Paciente = att.Paciente;
            // Each item is stored as its ToString text; for example, a list holding 3 and "ok"
            // gives the values "3" and "ok".
            val.Valor = item.ToString();
            valores.Add(val);
         }
         return valores;
      }

      /// <summary>
      /// Método que verifica se os dados obtidos da tela foram todos preenchidos
      /// </summary>
      /// <returns>True- Dados OK, False-Dados faltando</returns>
      private bool DadosTelaOK()
      {
         _inconsistencias = new List<String>();
         // Only the person sub-screen's own inconsistencies are checked; no patient attribute is
         // required.
         if (_tela.TelaPessoa.Inconsistencias.Count > 0)
         {
            foreach (string inconsistenciaPessoa in _tela.TelaPessoa.Inconsistencias)
            {
               _inconsistencias.Add(inconsistenciaPessoa);
            }
         }
         if (_inconsistencias.Count > 0)
         {
            _tela.ExibaInconsistencias(_inconsistencias);
            return false;
         }
         return true;
      }
   }
}
