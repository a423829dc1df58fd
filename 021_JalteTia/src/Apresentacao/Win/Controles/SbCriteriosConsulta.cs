/*
 * Lets the user build query criteria one characteristic at a time. Choosing a characteristic in
 * cbxCamposParaCriterio loads its operators into cbxCriterio and has its editor accept
 * _visitanteEditorDados. The ApresentarEditor overloads, one per editor type, put the matching
 * input into column 2 of the layout. Incluir has the editor accept _visitanteObtecaoDados, and the
 * result is stored on the characteristic's ValorCriterio; the ObtenhaValorAplicacaoConsulta
 * overloads are the per-type readers that package the input, operator and literal flag. The grid
 * then lists every characteristic with a value in all added concepts, and Excluir clears the
 * focused row's value and rebuilds that list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using JalteTia.Apresentacao.ControleCriteriosConsulta;
using JalteTia.Apresentacao.ControleCriteriosConsulta.Editores;
using JalteTia.Apresentacao.Win.Controles.Agrupadores;
using JalteTia.DominioProblema.AjudanteConsulta;
using JalteTia.DominioProblema.Interfaces;

namespace JalteTia.Apresentacao.Win.Controles
{ 
    public partial class SbCriteriosConsulta : UserControl
    {
        #region Atributos
        /// <summary>
        /// Created in the constructor with this control. Accepted by an editor when a
        /// characteristic is selected, so its input is shown.
        /// </summary>
        private VisitanteConcretoEditorDados _visitanteEditorDados;
        /// <summary>
        /// Accepted by the selected editor on Incluir; what it returns becomes the characteristic's
        /// ValorCriterio.
        /// </summary>
        private VisitanteConcretoObtecaoDados _visitanteObtecaoDados;
        /// <summary>
        /// Last list built by ObtenhaCriteriosDaconsulta and bound to the grid; replaced by a new
        /// list on each rebuild.
        /// </summary>
        private IList<CaracteristicasAplicacaoConsulta> _caracteristicasDefinidas;

        # region Componentes adicionados na hora da Exibição
        /// <summary>
        /// One instance per editor kind, created once and reused. RemovaEditores only detaches
        /// them, so they are never disposed between selections.
        /// </summary>
        private SbTextEdit txtAlfanumerico = new SbTextEdit();
        private SbMaskedEdit txtNumerico = new SbMaskedEdit();
        /// <summary>
        /// Nested two-column table that holds the start and end date pickers for a date range.
        /// </summary>
        private SbLayoutPainelTabela painelIntevaloDatas = new SbLayoutPainelTabela();
        private SbDateEdit txtDataInicio = new SbDateEdit();
        private SbDateEdit txtDataTermino = new SbDateEdit();
        private SbDateEdit txtDataHora = new SbDateEdit();
        #endregion
        #endregion
        #region Propriedades
        /// <summary>
        /// Conceitos inseridos na consulta
        /// </summary>
        private IList<ConceitoMontagemCriterio> _conceitosCriterios = new List<ConceitoMontagemCriterio>();
        #endregion

        #region Métodos de Interação Padronizados
        /// <summary>
        /// Concepts accumulate, but the dropdown shows only the characteristics of the concept
        /// added last. Characteristics of earlier concepts stay in _conceitosCriterios and still
        /// reach the grid once they have a value.
        /// </summary>
        public void AdicioneConceitoCriterio(ConceitoMontagemCriterio conceito)
        {
            _conceitosCriterios.Add(conceito);
            
            // The identity Select plus ToList builds a new list, so the binding source does not
            // hold the concept's own collection.
            var source = conceito.Caracteristicas.Select(caracteristica => caracteristica).ToList();
            bsCaracteristicaAplicacaoConsulta.DataSource = source;
            // false means only the list items changed, not the item type's properties.
            bsCaracteristicaAplicacaoConsulta.ResetBindings(false);
        } 
        #endregion

        #region Construtores 
        public SbCriteriosConsulta()
        {
            // Must run first, so the designer controls exist before the visitors are given this
            // control.
            InitializeComponent();
            _visitanteEditorDados = new VisitanteConcretoEditorDados(this);
            _visitanteObtecaoDados = new VisitanteConcretoObtecaoDados(this);
        }
        #endregion
        #region ImplementaçãoDaInterface

        
        /// <summary>
        /// DefaultValue only tells the designer which value counts as the default; it does not
        /// assign the group box text.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DefaultValue("Critérios Consulta:")]
        public string CabecalhoConsulta
        {
            get { return gbxCriteriosConsulta.Text; }
            set { gbxCriteriosConsulta.Text = value; }
        }

        /// <summary>
        /// Write-only. It bypasses bsCaracteristicaAplicacaoConsulta and binds the combo directly.
        /// The selection handlers cast SelectedItem to CaracteristicasAplicacaoConsulta, so the
        /// items must be of that concrete type or the cast throws.
        /// </summary>
        public IList<ICaracteristicaAplicacaoConsulta> DataSourceCamposParaCretrio { set { cbxCamposParaCriterio.DataSource = value; } }

        #endregion
        #region Métodos
        /// <summary>
        /// Adiciona o editor (personalizado) em tela
        /// </summary>
        /// <param name="editor">Componente de edição de tela</param>
        public void ApresentarEditor(EditorAlfanumerico editor)
        {
            sbLayoutPainelTabela1.AutoScroll = false;
            //Adiciona o componente de eição
            RemovaEditores();
            // Column 2 is the 50% column to the right of the characteristic and operator combos.
            // RemovaEditores runs first, so at most one editor sits in that cell.
            sbLayoutPainelTabela1.Controls.Add(txtAlfanumerico, 2, 0);
            txtAlfanumerico.Conteudo = null;
            txtAlfanumerico.Dock = System.Windows.Forms.DockStyle.Fill;
            txtAlfanumerico.ID = null;
            txtAlfanumerico.Location = new System.Drawing.Point(312, 3);
            txtAlfanumerico.Marcado = false;
            txtAlfanumerico.Name = "txtAlfanumerico";
            txtAlfanumerico.Nome = "txtAlfanumerico";
            txtAlfanumerico.Size = new System.Drawing.Size(257, 20);
            txtAlfanumerico.TabIndex = 2;
            txtAlfanumerico.Valor = "";
            txtAlfanumerico.ValorInteiro = 0;
            txtAlfanumerico.ValorObjeto = null;
            txtAlfanumerico.Visible = true;
        }
        /// <summary>
        /// Same steps as the text editor, but with a right-aligned masked box.
        /// </summary>
        public void ApresentarEditor(EditorNumerico editor)
        {
            sbLayoutPainelTabela1.AutoScroll = false;
            //Adiciona o componente de eição
            RemovaEditores();
            sbLayoutPainelTabela1.Controls.Add(txtNumerico, 2, 0);
            txtNumerico.Dock = System.Windows.Forms.DockStyle.Fill;
            txtNumerico.ID = null;
            txtNumerico.Location = new System.Drawing.Point(310, 3);
            txtNumerico.Marcado = false;
            txtNumerico.Name = "txtAlfanumerico";
            txtNumerico.Nome = "txtAlfanumerico";
            txtNumerico.Size = new System.Drawing.Size(257, 20);
            txtNumerico.TabIndex = 2;
            txtNumerico.Valor = "";
            txtNumerico.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            txtNumerico.ValorInteiro = 0;
            txtNumerico.ValorObjeto = " .";
            // Up to nine digits and no group separator, so the text is the plain number the query
            // takes.
            txtNumerico.Mask = "999999999";
        }
        public void ApresentarEditor(EditorDataHora editor)
        {
            sbLayoutPainelTabela1.AutoScroll = false;
            //Adiciona o componente de eição
            RemovaEditores();
            // Anchored top-right instead of docked, so the picker keeps its 200-pixel width at the
            // right edge of the cell.
            sbLayoutPainelTabela1.Controls.Add(txtDataHora, 2, 0);
            txtDataHora.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            txtDataHora.Habilitado = true;
            txtDataHora.ID = null;
            txtDataHora.Location = new System.Drawing.Point(369, 3);
            txtDataHora.Marcado = false;
            txtDataHora.Name = "txtDataHora";
            txtDataHora.Nome = "txtDataHora";
            txtDataHora.Size = new System.Drawing.Size(200, 20);
            txtDataHora.TabIndex = 2;
            txtDataHora.Valor = "quarta-feira, 4 de março de 2015";
            txtDataHora.ValorInteiro = 0;
            txtDataHora.ValorObjeto = new System.DateTime(2015, 3, 4, 0, 0, 0, 0);
        }
        /// <summary>
        /// Unlike the other overloads, the outer layout's AutoScroll is left unchanged here.
        /// </summary>
        public void ApresentarEditor(EditorIntervaloDatas editor)
        {
            RemovaEditores();
            sbLayoutPainelTabela1.Controls.Add(painelIntevaloDatas, 2, 0);
            painelIntevaloDatas.Bloqueavel = true;
            painelIntevaloDatas.ColumnCount = 2;
            painelIntevaloDatas.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            painelIntevaloDatas.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            // Start goes in column 0 and end in column 1, each taking half of the editor cell.
            // ObtenhaValorAplicacaoConsulta reads them in that order.
            painelIntevaloDatas.Controls.Add(txtDataInicio, 0, 0);
            painelIntevaloDatas.Controls.Add(txtDataTermino, 1, 0);
            painelIntevaloDatas.Dock = System.Windows.Forms.DockStyle.Fill;
            painelIntevaloDatas.Habilitavel = true;
            painelIntevaloDatas.ID = null;
            painelIntevaloDatas.Location = new System.Drawing.Point(409, 3);
            painelIntevaloDatas.Marcado = false;
            painelIntevaloDatas.AutoScroll = false;
            painelIntevaloDatas.Name = "painelIntevaloDatas";
            painelIntevaloDatas.Nome = "painelIntevaloDatas";
            painelIntevaloDatas.RowCount = 1;
            painelIntevaloDatas.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            painelIntevaloDatas.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            painelIntevaloDatas.Size = new System.Drawing.Size(402, 23);
            painelIntevaloDatas.TabIndex = 2;
            painelIntevaloDatas.Valor = "";
            painelIntevaloDatas.ValorInteiro = -1;
            painelIntevaloDatas.ValorObjeto = "";
            // 
            // txtDataInicio
            // 
            txtDataInicio.Dock = System.Windows.Forms.DockStyle.Fill;
            txtDataInicio.Habilitado = true;
            txtDataInicio.ID = null;
            txtDataInicio.Location = new System.Drawing.Point(3, 3);
            txtDataInicio.Marcado = false;
            txtDataInicio.Name = "txtDataInicio";
            txtDataInicio.Nome = "txtDataInicio";
            txtDataInicio.Size = new System.Drawing.Size(195, 20);
            txtDataInicio.TabIndex = 0;
            txtDataInicio.ValorInteiro = 0;
            txtDataInicio.ValorObjeto = new System.DateTime(2015, 3, 4, 0, 0, 0, 0);
            // 
            // txtDataTermino
            // 
            txtDataTermino.Dock = System.Windows.Forms.DockStyle.Fill;
            txtDataTermino.Habilitado = true;
            txtDataTermino.ID = null;
            txtDataTermino.Location = new System.Drawing.Point(204, 3);
            txtDataTermino.Marcado = false;
            txtDataTermino.Name = "txtDataTermino";
            txtDataTermino.Nome = "txtDataTermino";
            txtDataTermino.Size = new System.Drawing.Size(195, 20);
            txtDataTermino.TabIndex = 1;
            txtDataTermino.ValorInteiro = 0;
            txtDataTermino.ValorObjeto = new System.DateTime(2015, 3, 4, 0, 0, 0, 0);

        }
        /// <summary>
        /// Takes the value editors out of the layout so only one occupies column 2.
        /// </summary>
        private void RemovaEditores()
        {
            // Removing a control that is not in the collection does nothing, so all four calls are
            // made without checking which editor is shown.
            sbLayoutPainelTabela1.Controls.Remove(txtAlfanumerico);
            sbLayoutPainelTabela1.Controls.Remove(txtNumerico);
            sbLayoutPainelTabela1.Controls.Remove(txtDataHora);
            sbLayoutPainelTabela1.Controls.Remove(painelIntevaloDatas);
        }
        #endregion
        #region EventosDeTela
        /// <summary>
        /// Returns early when nothing is selected, for example while the bound list is empty.
        /// </summary>
        private void cbxCamposParaCriterio_SelectedIndexChanged(object sender, EventArgs e)
        {
            //Pega o item do critérios selecionado
            var cpac = (CaracteristicasAplicacaoConsulta) cbxCamposParaCriterio.SelectedItem;
            if (cpac == null) return;

            //Altera os critérios válidos
            cbxCriterio.DataSource = cbxCamposParaCriterio.SelectedItem != null ? cpac.EditorDados.OperadoresAssociados : null;
            //Aceita Visita para executar o método
            cpac.EditorDados.AceiteVisita(_visitanteEditorDados);
        }

        /// <summary>
        /// Needs both a characteristic and an operator selected, because the value readers unbox
        /// cbxCriterio.SelectedItem to EOperadorCriterio. The value is written on the same
        /// characteristic instance the concept holds, so the rebuild below finds it. Including the
        /// same characteristic again overwrites its value, so each characteristic carries at most
        /// one criterion.
        /// </summary>
        private void sbSimpleButton1_Click(object sender, EventArgs e)
        {
            //Pega o item do critérios selecionado
            var cpac = (CaracteristicasAplicacaoConsulta)cbxCamposParaCriterio.SelectedItem;
            if (cpac == null) return;
            //Aceita uma visita

            cpac.ValorCriterio = cpac.EditorDados.AceiteVisita(_visitanteObtecaoDados);

            //Adiciona a uma coleção
            _caracteristicasDefinidas = ObtenhaCriteriosDaconsulta();

            //Carrega o object Datasource
            caracteristicasAplicacaoConsultaBindingSource.DataSource = _caracteristicasDefinidas;

        }
        #endregion

        /// <summary>
        /// Reads the text box as typed, with one value.
        /// </summary>
        public ObjetoValorCriterio ObtenhaValorAplicacaoConsulta(EditorAlfanumerico editor)
        {
            ObjetoValorCriterio valorObjeto = new ObjetoValorCriterio();

            valorObjeto.ListaValores = new List<object>();
            valorObjeto.ListaValores.Add(txtAlfanumerico.Text);
            //Operador aplicado à consulta
            valorObjeto.Operador = (EOperadorCriterio)cbxCriterio.SelectedItem;

            //Verifica se a caracterítica é associado a um literal
            valorObjeto.EhLiteral = ((CaracteristicasAplicacaoConsulta)cbxCamposParaCriterio.SelectedItem).EhLiteral;

            // Matches the single entry in ListaValores.
            valorObjeto.QuantidadeValores = 1;

            return valorObjeto;
        }
        public ObjetoValorCriterio ObtenhaValorAplicacaoConsulta(EditorNumerico editor)
        {
            ObjetoValorCriterio valorObjeto = new ObjetoValorCriterio();

            valorObjeto.ListaValores = new List<object>();
            // Text of the masked box, the digits as typed, not a parsed number.
            valorObjeto.ListaValores.Add(txtNumerico.Text);
            //Operador aplicado à consulta
            valorObjeto.Operador = (EOperadorCriterio)cbxCriterio.SelectedItem;

            //Verifica se a caracterítica é associado a um literal
            valorObjeto.EhLiteral = ((CaracteristicasAplicacaoConsulta)cbxCamposParaCriterio.SelectedItem).EhLiteral;

            valorObjeto.QuantidadeValores = 1;

            return valorObjeto;
        }
        public ObjetoValorCriterio ObtenhaValorAplicacaoConsulta(EditorDataHora editor)
        {
            ObjetoValorCriterio valorObjeto = new ObjetoValorCriterio();

            valorObjeto.ListaValores = new List<object>();
            // Valor of the picker is stored as-is, with no conversion.
            valorObjeto.ListaValores.Add(txtDataHora.Valor);
            //Operador aplicado à consulta
            valorObjeto.Operador = (EOperadorCriterio)cbxCriterio.SelectedItem;

            //Verifica se a caracterítica é associado a um literal
            valorObjeto.EhLiteral = ((CaracteristicasAplicacaoConsulta)cbxCamposParaCriterio.SelectedItem).EhLiteral;

            valorObjeto.QuantidadeValores = 1;

            return valorObjeto;
        }
        /// <summary>
        /// Builds a two-value criterion with start first and end second; QuantidadeValores 2
        /// matches the list count.
        /// </summary>
        public ObjetoValorCriterio ObtenhaValorAplicacaoConsulta(EditorIntervaloDatas editor)
        {
            ObjetoValorCriterio valorObjeto = new ObjetoValorCriterio();
            
            valorObjeto.ListaValores = new List<object>();
            valorObjeto.ListaValores.Add(txtDataInicio.Valor);
            valorObjeto.ListaValores.Add(txtDataTermino.Valor);
            //Operador aplicado à consulta
            valorObjeto.Operador = (EOperadorCriterio)cbxCriterio.SelectedItem;

            //Verifica se a caracterítica é associado a um literal
            valorObjeto.EhLiteral = ((CaracteristicasAplicacaoConsulta)cbxCamposParaCriterio.SelectedItem).EhLiteral;

            valorObjeto.QuantidadeValores = 2;

            return valorObjeto;
        }
        /// <summary>
        /// Método para percorrer os conceitos criterios definidos, cada conceito criterio possui um conjunto de caracteristicas dessa forma percorresse esse conjunto
        /// verificando todas as caracteristicas que foram definidas valor, caracteristicas com valor país são jogadas em uma lista de caracteristicasAplicacaoConsulta e retornado.
        /// O Método é utilizado para garantir a atulização da lista de caracteristicas que foram definidas valor e é utilizado no destaque das caracteristicas do objeto e na exclusão
        /// de caracteristicas.
        /// </summary>
        public IList<CaracteristicasAplicacaoConsulta> ObtenhaCriteriosDaconsulta()
        {
            // A fresh list rather than a cleared one, so the list the grid currently holds is
            // never changed in place.
            _caracteristicasDefinidas = new List<CaracteristicasAplicacaoConsulta>();

            //Popula a coleção para atualizar grid
            foreach (ConceitoMontagemCriterio conceito in _conceitosCriterios)
                foreach (var caracteristica in conceito.Caracteristicas)
                    if (caracteristica.ValorCriterio != null) _caracteristicasDefinidas.Add(caracteristica);

            // Order follows concepts in insertion order, then each concept's characteristics, not
            // the order of inclusion. Example: one concept with characteristics A, B and C, where
            // A and C have values; including B yields A, B, C. With no concepts or no values, the
            // list is empty.
            return _caracteristicasDefinidas;
        }

        private void sbSimpleButton2_Click(object sender, EventArgs e)
        {
            // Current is the item under the grid's focused row. It is null when the grid is empty,
            // so the click does nothing then.
            var cpac = caracteristicasAplicacaoConsultaBindingSource.Current as CaracteristicasAplicacaoConsulta;
            if (cpac == null) return;
            // Clearing the value is what removes the row: the rebuild skips characteristics whose
            // ValorCriterio is null. The characteristic stays selectable in the dropdown.
            cpac.ValorCriterio = null;

            _caracteristicasDefinidas = ObtenhaCriteriosDaconsulta();

            //Carrega o object Datasource
            caracteristicasAplicacaoConsultaBindingSource.DataSource = _caracteristicasDefinidas;
        }
    }
}
