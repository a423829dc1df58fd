/*
 * Drives a screen that edits attribute categories and the attributes inside each one, keeping the
 * loaded data in memory between calls. CarregaListaCategorias fills the category cache from the
 * facades and attaches each category's attributes to it. The screen then picks a category and an
 * attribute by code through SetCatetoriaAtual and SetAtributoAtual, and the Apresenta methods copy
 * them into the fields. Saves and deletes go through facades created for each call, then update
 * the cache and redraw the lists. A current category must be set before any attribute operation,
 * because attributes are read from and added to its Atributos list.
 */
using System.Collections.Generic;
using JalteTia.Apresentacao.Interfaces;
using JalreDex.Controle.Interfaces.CIH;
using JalreDex.Controle.Interfaces.Controladores;
using JalreDex.PrototipoCriador.Criadores.DominioProblema;
using JalreDex.PrototipoCriador.Criadores.Fachada;
using JalreDex.PrototipoCriador.Interfaces.DominioProblema;
using JalreDex.PrototipoCriador.Interfaces.Fachada;


using System.Windows.Forms;

namespace JalreDex.Controle.Controladores
{
    public class ControladorCadastroAtributosDetalhe : IControladorCadastroAtributosDetalhes
    {
        /// <summary>
        /// The screen, cast from the generic ITela once in the constructor; every field read and
        /// every list refresh goes through it.
        /// </summary>
        private ICadastroAtributosDetalhe _tela;
        /// <summary>
        /// Category cache: an empty list means it has not been loaded, which is what
        /// CarregaListaCategorias checks. Saves and deletes keep it in step with the database.
        /// </summary>
        private IList<ICategoriaAtributos> _categorias;
        /// <summary>
        /// Flat list of every attribute the facade returns; it is only used while loading, to split
        /// the attributes among the categories.
        /// </summary>
        private IList<IAtributo> _atributos;
        /// <summary>
        /// Selection shared by all operations: a null category makes SalvarCategoria create a new
        /// one, and attribute operations read this category's Atributos list.
        /// </summary>
        private ICategoriaAtributos _categoriaAtual;
        /// <summary>
        /// When this is null, SalvarAtributo creates a new attribute and ApresentaAtributo clears
        /// the fields.
        /// </summary>
        private IAtributo _atributoAtual;
        /// <summary>
        /// Validation messages, rebuilt on each call to DadosCategoriaOK or DadosAtributoOK.
        /// </summary>
        private IList<string> _inconsistencias;

        public ControladorCadastroAtributosDetalhe(ITela tela)
        {
            // The cast requires the screen passed in to implement ICadastroAtributosDetalhe, so
            // any other screen fails here at construction.
            _tela = (ICadastroAtributosDetalhe)tela;

            // Starting empty marks the cache as not loaded, so the first CarregaListaCategorias
            // call reads from the facades.
            _categorias = new List<ICategoriaAtributos>();
        }

        #region Implementação de IControladorCadastroAtributosDetalhes
        public ICategoriaAtributos CategoriaAtual
        {
            get { return _categoriaAtual; }
            set { _categoriaAtual = value; }
        }

        public void SetCatetoriaAtual(string codigoCategoria)
        {
            // Find returns null when no code matches. The code string is parsed inside the
            // predicate, once for each category checked, so a non-numeric value throws a
            // FormatException, but only when the cache holds at least one category. Example: "12"
            // selects the category whose Codigo is 12.
            _categoriaAtual = ((List<ICategoriaAtributos>)_categorias).Find(delegate(ICategoriaAtributos cat) { return cat.Codigo == long.Parse(codigoCategoria); });
        }

        public IAtributo AtributoAtual
        {
            get { return _atributoAtual; }
            set { _atributoAtual = value; }
        }

        public void SetAtributoAtual(string codigoAtributo)
        {
            // Searches only the attributes of the current category, so a category must be selected
            // first. The cast needs Atributos to be a List<IAtributo>, which holds for the lists
            // assigned by FindAll in CarregaListaCategorias. A code that is not found leaves the
            // attribute null.
            _atributoAtual = ((List<IAtributo>)_categoriaAtual.Atributos).Find(delegate(IAtributo atrib) { return atrib.Codigo == long.Parse(codigoAtributo); });
        }

        /// <summary>
        /// Apresenta os dados da categoria atual
        /// </summary>
        public void ApresentaCategoria()
        {
            // With no category selected, the fields keep whatever they were showing.
            if (_categoriaAtual == null)
                return;

            _tela.CodigoCategoria = _categoriaAtual.Codigo;
            _tela.DescricaoCategoria = _categoriaAtual.Descricao;
        }

        /// <summary>
        /// Apresenta os dados do atributo atual
        /// </summary>
        public void ApresentaAtributo()
        {
            // Atributo

            if (_atributoAtual == null)
            {
                // No attribute selected: the fields are cleared instead of keeping stale values.
                LimparAtributos();
            }
            else
            {
                _tela.CodigoAtributo = _atributoAtual.Codigo;
                _tela.DescricaoAtributo = _atributoAtual.Descricao;
                _tela.TipoAtributo = _atributoAtual.TipoAtributo;
            }
        }

        /// <summary>
        /// Carrega list view com as categorias existentes
        /// </summary>
        public void CarregaListaCategorias()
        {
            // An empty cache means nothing has been loaded yet. If the database has no categories,
            // the facades are queried again on every call.
            if (_categorias.Count == 0)
            {
                IFachadaCategoriaAtributos _fachadaCat = CriadorFachadaAtributo.CrieFachadaCategoriaAtributos();
                _categorias = _fachadaCat.ObtemListaCategoriaAtributos();

                IFachadaAtributo _fachadaAtrib = CriadorFachadaAtributo.CrieFachadaAtributos();
                _atributos = _fachadaAtrib.ObtemListaAtributos();

                foreach (ICategoriaAtributos cat in _categorias)
                {
                    // Each category gets its own list of the attributes whose Categoria.Codigo
                    // equals its Codigo; for example, attributes pointing at category 3 end up in
                    // category 3's list. Attributes that match no loaded category stay only in
                    // _atributos. The cast needs the facade to return a List<IAtributo>.
                    cat.Atributos = ((List<IAtributo>)_atributos).FindAll(delegate(IAtributo a) { return a.Categoria.Codigo == cat.Codigo; });
                }

                // Both branches end by handing the cache to the screen, so a repeat call only
                // redraws the list.
                _tela.CarregueListaCategorias(_categorias);
            }
            else
                _tela.CarregueListaCategorias(_categorias);
        }

        /// <summary>
        /// Carrega list view com os atributos da categoria atual
        /// </summary>
        public void CarregaListaAtributos()
        {
            // Shows the current category's own list, which is the same list that saves and deletes
            // edit; a category must be selected first.
            _tela.CarregueListaAtributos(_categoriaAtual.Atributos);
        }

        /// <summary>
        /// Salva os dados da categoria
        /// </summary>
        public void SalvarCategoria()
        {
            // DadosCategoriaOK has already shown any validation failures, so this method just
            // stops.
            if (!DadosCategoriaOK())
                return;

            IFachadaCategoriaAtributos _fachadaCat = CriadorFachadaAtributo.CrieFachadaCategoriaAtributos();

            // No current category means the screen holds a new one: it is built from the fields,
            // persisted, and the object the facade returns is added to the cache.
            if (_categoriaAtual == null)
            {
                AjudanteCaracterizacaoBPOCategoria();
                _categoriaAtual = _fachadaCat.SalvarCategoriaAtributos(_categoriaAtual);
                _categorias.Add(_categoriaAtual);
            }
            else
            {
                // The position is read before the fields are copied. The helper edits this same
                // object in place, so the index still points at it.
                int index = _categorias.IndexOf(_categoriaAtual);
                AjudanteCaracterizacaoBPOCategoria();
                _categorias[index] = _categoriaAtual;
                // The object returned by the update becomes the current category.
                _categoriaAtual = _fachadaCat.AtualizarCategoriaAtributo(_categoriaAtual);
            }

            _tela.CarregueListaCategorias(_categorias);
            // Selects the last list entry, which is where a newly added category appears after the
            // reload.
            _tela.ListaCategorias().SelectedIndex = (_tela.ListaCategorias().Items.Count - 1);
            ApresentaCategoria();
        }

        /// <summary>
        /// Salva os dados do atributo
        /// </summary>
        public void SalvarAtributo()
        {
            // Attributes are stored in a category's list and linked to that category, so saving
            // without one is refused with a message.
            if (_categoriaAtual == null)
            {
                MessageBox.Show("Favor selecionar uma categoria para definir seus atributos.", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }


            if (!DadosAtributoOK())
                return;

            IFachadaAtributo _fachadaAtrib = CriadorFachadaAtributo.CrieFachadaAtributos();

            // New attribute: the helper builds it from the fields, the facade persists it, and the
            // saved object is appended to the current category's list.
            if (_atributoAtual == null)
            {
                AjudanteCaracterizacaoBPOAtributo();
                _atributoAtual = _fachadaAtrib.SalvarAtributo(_atributoAtual);
                _categoriaAtual.Atributos.Add(_atributoAtual);
                _tela.CarregueListaAtributos(_categoriaAtual.Atributos);
            }
            else
            {
                // The index must be read before the helper replaces _atributoAtual with a fresh
                // object built from the fields. Read afterwards, IndexOf would search for the new
                // object.
                int index = _categoriaAtual.Atributos.IndexOf(_atributoAtual);
                AjudanteCaracterizacaoBPOAtributo();
                _categoriaAtual.Atributos[index] = _atributoAtual;
                // The object the facade returns after the update becomes the current attribute.
                _atributoAtual = _fachadaAtrib.AtualizarAtributo(_atributoAtual);
            }

            _tela.CarregueListaAtributos(_categoriaAtual.Atributos);
            // As with categories, the last entry in the list is selected.
            _tela.ListaAtributos().SelectedIndex = (_tela.ListaAtributos().Items.Count - 1);

            ApresentaAtributo();
        }

        /// <summary>
        /// Excluir a categoria informada e seus atributos associados
        /// </summary>
        public void ExcluirCategoria()
        {
            if (_categoriaAtual == null)
                return;

            // Nothing changes if the user answers No.
            if (MessageBox.Show("Confirma exclusão desta categoria e de TODOS seus atributos?", "Alerta", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                return;

            // Attributes are deleted first, in a single facade call. If the facade reports
            // failure, the category itself is not deleted.
            if (_categoriaAtual.Atributos != null && _categoriaAtual.Atributos.Count > 0)
            {
                if (!ExcluirAtributosCategoria(_categoriaAtual.Atributos))
                {
                    MessageBox.Show("Categoria não pode ser excluída, pois seus atributos estão associados com outras entidades.", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
            }

            IFachadaCategoriaAtributos _fachadaCat = CriadorFachadaAtributo.CrieFachadaCategoriaAtributos();

            // A false result means the category is still referenced elsewhere, so the cache and
            // the screen stay as they are.
            if (!_fachadaCat.ExcluirCategoriaAtributos(_categoriaAtual))
            {
                MessageBox.Show("Categoria não pode ser excluída, pois está associada com outras entidades.", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            else
            {
                // On success, the cache entry, both lists, the fields and the selection are all
                // reset, so nothing still points at the deleted category.
                _categorias.Remove(_categoriaAtual);
                _tela.CarregueListaCategorias(_categorias);
                _tela.CarregueListaAtributos(new List<IAtributo>());
                LimparCategorias();
                LimparAtributos();
                _categoriaAtual = null;
                _atributoAtual = null;
            }
        }

        /// <summary>
        /// Excluir todos os atributos informados
        /// </summary>
        /// <param name="atributos">IList<IAtributo></param>
        private bool ExcluirAtributosCategoria(IList<IAtributo> atributos)
        {
            // All the given attributes go to the facade in one call, and its boolean result is
            // returned unchanged.
            IFachadaAtributo _fachadaAtrib = CriadorFachadaAtributo.CrieFachadaAtributos();
            return _fachadaAtrib.ExcluirAtributos(atributos);
        }

        /// <summary>
        /// Exclui a informação contida no atributo atual
        /// </summary>
        public void ExcluirAtributo()
        {
            // Needs a selected attribute and then a Yes answer to the confirmation.
            if (_atributoAtual == null)
                return;

            if (MessageBox.Show("Confirma exclusão deste atributo?", "Alerta", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                return;

            IFachadaAtributo _fachadaAtrib = CriadorFachadaAtributo.CrieFachadaAtributos();

            if (!_fachadaAtrib.ExcluirAtributo(_atributoAtual))
            {
                MessageBox.Show("Atributo não pode ser excluído, pois está associado com outras entidades.", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            else
            {
                // Only after the database delete succeeds does the attribute leave the current
                // category's list; the fields keep their values.
                _categoriaAtual.Atributos.Remove(_atributoAtual);
                _tela.CarregueListaAtributos(_categoriaAtual.Atributos);
                _atributoAtual = null;
            }
        }

        /// <summary>
        /// Limpa os campos de categoria
        /// </summary>
        public void LimparCategorias()
        {
            // Zero and an empty description are the blank state; the current selection is not
            // reset here.
            _tela.CodigoCategoria = 0;
            _tela.DescricaoCategoria = string.Empty;
        }

        /// <summary>
        /// Limpa os campos de atributos
        /// </summary>
        public void LimparAtributos()
        {
            // Only the code and description are reset; the type field keeps its last value.
            _tela.CodigoAtributo = 0;
            _tela.DescricaoAtributo = string.Empty;
        }
        #endregion

        /// <summary>
        /// Copies the category fields into the current category, creating it through the domain
        /// creator when none is selected. SalvarCategoria relies on an existing object being edited
        /// in place so that its cache index stays valid.
        /// </summary>
        private void AjudanteCaracterizacaoBPOCategoria()
        {
            if (_categoriaAtual != null)
            {
                _categoriaAtual.Codigo = _tela.CodigoCategoria;
                _categoriaAtual.Descricao = _tela.DescricaoCategoria;
            }
            else
            {
                _categoriaAtual = CriadorAtributosPaciente.CrieCategoriaAtributo();
                _categoriaAtual.Codigo = _tela.CodigoCategoria;
                _categoriaAtual.Descricao = _tela.DescricaoCategoria;
            }
        }

        /// <summary>
        /// Unlike the category helper, this always builds a new attribute object, even when one is
        /// selected, and ties it to the current category through Categoria.
        /// </summary>
        private void AjudanteCaracterizacaoBPOAtributo()
        {
            _atributoAtual = CriadorAtributosPaciente.CrieAtributo();
            _atributoAtual.Codigo = _tela.CodigoAtributo;
            _atributoAtual.Descricao = _tela.DescricaoAtributo;
            _atributoAtual.TipoAtributo = _tela.TipoAtributo;
            _atributoAtual.Categoria = _categoriaAtual;
        }

        /// <summary>
        /// Only an exactly empty description is rejected; a description made only of spaces passes.
        /// The messages go to the screen before false is returned.
        /// </summary>
        private bool DadosCategoriaOK()
        {
            _inconsistencias = new List<string>();

            if (_tela.DescricaoCategoria == string.Empty)
            {
                _inconsistencias.Add("Descrição da categoria não informada.");
            }

            if (_inconsistencias.Count > 0)
            {
                _tela.ExibaInconsistencias(_inconsistencias);
                return false;
            }
            else
                return true;
        }

        /// <summary>
        /// Applies the same rule as DadosCategoriaOK, to the attribute description.
        /// </summary>
        private bool DadosAtributoOK()
        {
            _inconsistencias = new List<string>();

            if (_tela.DescricaoAtributo == string.Empty)
            {
                _inconsistencias.Add("Descrição do atributo não informada.");
            }

            if (_inconsistencias.Count > 0)
            {
                _tela.ExibaInconsistencias(_inconsistencias);
                return false;
            }
            else
                return true;
        }
    }
}
