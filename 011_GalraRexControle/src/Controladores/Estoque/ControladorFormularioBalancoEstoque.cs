/*
 * Drives a stock-balance form. It keeps one current balance in `balanco`, reads screen input
 * through `_tela` cast to IFormularioBalancoEstoque, and hands persistence to facades created
 * fresh for each call. Picking a balance in the combo reloads its counts, items and barcode counts
 * into the grids. Opening, saving, closing and deleting a balance or a count each validate state,
 * ask the user to confirm, call a facade and refresh the screen, often through LimpaTela.
 * Importing a collector file detects a separator, parses barcode and quantity per line, loads the
 * matching items, adds the quantities to the chosen count and writes unmatched codes to a text
 * file.
 */
using GalraRex.Controle.Interfaces.CIH.Autenticacao;
using GalraRex.Controle.Interfaces.CIH.Estoque;
using GalraRex.Controle.Interfaces.Controladores.Estoque;
using GalraRex.DominioProblema.Estoque;
using GalraRex.PrototipoCriador.Criadores.Fachada;
using GalraRex.PrototipoCriador.Criadores.Metadados.Logistica;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Estoque;
using GalraRex.PrototipoCriador.Interfaces.Fachada.Estoque;
using GalraRex.PrototipoCriador.Uteis.Enumeradores;
using GalraRex.PrototipoCriador.Uteis.Utilitários;
using DradaRix.PrototipoCriador.Criadores.Fachada;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using DradaRix.PrototipoCriador.Interfaces.Fachada;
using DradaRix.PrototipoCriador.Uteis.Enumeradores;
using JalteTia.Apresentacao;
using JalteTia.Apresentacao.Gerenciadores;
using JalteTia.Apresentacao.Interfaces;
using JalteTia.Distribuicao;
using JalteTia.Enumeradores;
using JalteTia.Enumeradores.Apresentacao;
using JalteTia.Seguranca.Contexto;
using JalteTia.Utilitarios;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;

namespace GalraRex.Controle.Controladores.Estoque
{
    /// <summary>
    /// Holds mutable state that is shared across calls, so most methods assume `balanco` was
    /// already set by a constructor, LimpaTela, CriaNovoObjeto or RecuperaBalancoCombo.
    /// </summary>
    public class ControladorFormularioBalancoEstoque : ControladorAbstratoApresentacao, IControladorFormularioBalancoEstoque
    {
        /// <summary>
        /// Barcode counts of the selected balance. RecuperaBalancoCombo fills it and
        /// PreencheSourceCodigoBarras pushes it to the screen.
        /// </summary>
        public IList<IContagemPorCodigoBarras> listcodbarrasgeral = new List<IContagemPorCodigoBarras>();
        /// <summary>
        /// Current balance that every operation reads. It is replaced by LimpaTela, CriaNovoObjeto
        /// and RecuperaBalancoCombo, and it may become null when the combo has no selection.
        /// </summary>
        public IBalancoEstoque balanco;
        /// <summary>
        /// Set at the start of each import. True keeps codes as raw text. False normalizes numeric
        /// codes through double parsing, both when reading the file and when building the lookup
        /// dictionaries, so file keys and registered keys take the same form.
        /// </summary>
        private Boolean tipoComboCodigoBarras;

        /// <summary>
        /// Starts with an empty balance bound to the logged company, so RetornaBalanco can be
        /// called before any balance is selected.
        /// </summary>
        public ControladorFormularioBalancoEstoque(ITela tela)
            :base(tela)
        {
            balanco = CriadorConceitosLogistica.CrieBalancoEstoque();
            balanco.Empresa = ObtemEmpresa();
        }        

        /// <summary>
        /// This constructor leaves `balanco` null, so it must be assigned before calling any method
        /// that reads it.
        /// </summary>
        public ControladorFormularioBalancoEstoque(JalteTia.Apresentacao.Interfaces.ITela tela, Boolean EhControladorPadrao)
            : base(tela, EhControladorPadrao)
        {
        }

        /// <summary>
        /// Passes the current balance to the facade and sorts the returned list by DataInicial,
        /// newest first, for the selection combo.
        /// </summary>
        public IList<IBalancoEstoque> RetornaBalanco()
        {
            IFachadaBalancoEstoque fachadaBalancoEstoque = CriadorFachadaEstoque.CrieFachadaBalancoEstoque();
            return fachadaBalancoEstoque.ObtemListaBalanco(balanco).OrderByDescending(x => x.DataInicial).ToList();
        }

        private IEmpresa ObtemEmpresa()
        {
            // The company is read from the session item stored under the key "EmpresaLogada".
            return ContextoPrincipal.Principal.Sessao.ObtenhaItem<IEmpresa>("EmpresaLogada");
        }

        /// <summary>
        /// Loads the balance chosen in the combo. It copies its status text and stock-update flag
        /// to the screen, clears the item grid and refreshes the count grid. Only when the balance
        /// has at least one count does it also fetch per-item counts and barcode counts.
        /// </summary>
        public void RecuperaBalancoCombo()
        {
            balanco = ((IFormularioBalancoEstoque)_tela).BalancoSelecionado;
            // With no selection `balanco` stays null and the screen is left as it was.
            if (balanco == null)
                return;
            ((IFormularioBalancoEstoque)_tela).AbertoFechado = balanco.Situacao.Descricao;
            ((IFormularioBalancoEstoque)_tela).chkAtualizaEstoque = balanco.AtualizaEstoque;

            ((IFormularioBalancoEstoque)_tela).ItensBalanco = new List<IItemBalanco>();
            // The count grid and the count combos are refreshed before the count-dependent grids
            // below are filled.
            AtualizeContagemnaGrid();
            // With zero counts, the item-count and barcode-count grids are not reassigned here.
            if (balanco.Contagembalanco.Count > 0)
            {
                ((IFormularioBalancoEstoque)_tela).ContagemItemBalanco = CriadorFachadaEstoque.CrieFachadaContagemItemBalanco().RetornaListaContagem(balanco, null);

                // The barcode-count facade takes an item, so a temporary item linked to the
                // balance is built only to carry the balance into the query.
                IItemBalanco balancoAux = CriadorConceitosLogistica.CrieItemBalancoEstoque();
                balancoAux.Balancoestoque = balanco;
               
                // Replaces the shared barcode list with the one just fetched for this balance.
                listcodbarrasgeral = CriadorFachadaEstoque.CrieFachadaContagemItemCodBarras().RetornaListaContagemCodigoBaras(balancoAux);               
                
                PreencheSourceCodigoBarras();
            }

        }

        /// <summary>
        /// Shows the shared list as it is, which may be the empty list created at construction.
        /// </summary>
        public void PreencheSourceCodigoBarras()
        {            
            ((IFormularioBalancoEstoque)_tela).ContagemPorCodigoBarras = listcodbarrasgeral;           
        }

        public IList<IContagemBalanco> ContagensBalancoSelecionado()
        {
            // Gives the open counts of the current balance as a new list, so later changes to the
            // balance's collection do not change the result.
            return balanco.Contagembalanco.Where(c => c.Status.Equals(EBalancoStatus.Aberto)).ToList();
        }

        /// <summary>
        /// Builds a search from the combo's metadata, the typed value and the chosen criterion. It
        /// then loads matching items into balanco.ItensBalanco, optionally only items that already
        /// have counts, and shows them.
        /// </summary>
        public void PesquisaItens() 
        {
            // The metadata object returned by the combo is changed in place, so its value and
            // criterion persist until the next search overwrites them.
            MetaDadosPesquisa pesquisa = ((IFormularioBalancoEstoque)_tela).RetornaComboPesquisa;
            pesquisa.ValordaPesquisa = ((IFormularioBalancoEstoque)_tela).Condicao;
            pesquisa.criteriopesquisa = ((IFormularioBalancoEstoque)_tela).RetornaCriterioPesquisa;
            balanco.CarregarItensBalanco(pesquisa, ((IFormularioBalancoEstoque)_tela).SomenteItensComContagem);
            ((IFormularioBalancoEstoque)_tela).ItensBalanco = balanco.ItensBalanco;
        }

        /// <summary>
        /// Fills the search-field combo that PesquisaItens reads. It must run before any search.
        /// </summary>
        public void DadosParaPesquisa()
        {
            IFachadaBalancoEstoque fachadaBalancoEstoque = CriadorFachadaEstoque.CrieFachadaBalancoEstoque();
            IList<MetaDadosPesquisa> listaCamposPesquisa = fachadaBalancoEstoque.PreencheDadosPesquisa();
            ((IFormularioBalancoEstoque)_tela).CarregaComboPesquisa = listaCamposPesquisa;
        }
        
        /// <summary>
        /// Chooses which count supplies the item's quantity. It clears Selecionado on every count
        /// of the current grid item, then selects the one whose count number equals codigo.
        /// Example: counts 1, 2 and 3 with codigo 2 select count 2 and copy its quantity and number
        /// to the item. With no match, all counts stay deselected and the old quantity and number
        /// remain. The item is flagged as changed either way.
        /// </summary>
        public void SelecionarProdutoPeloCampoReferencia(long codigo)
        {
            IItemBalanco balancoItem = ((IFormularioBalancoEstoque)_tela).RetornaItemBalancoAtual;
            // ToList gives a List so ForEach can run over the interface-typed collection.
            balancoItem.ContagemItemBalanco.ToList().ForEach(x => x.Selecionado = false);
            IContagemItemBalanco itemContagem = balancoItem.ContagemItemBalanco.FirstOrDefault(x => x.ContagemBalanco.Contagem == codigo);
            if(itemContagem != null)
            {
                itemContagem.Selecionado = true;
                balancoItem.QtdeContagemselecionada = itemContagem.QuantidadeContada;
                balancoItem.IdentificadorContagemSelecionada = itemContagem.ContagemBalanco.Contagem;
            }
            balancoItem.Alterado = true;
        }

        /// <summary>
        /// The item must be in balanco.ItensBalanco. Otherwise IndexOf returns -1 and the indexer
        /// throws.
        /// </summary>
        public void CarregaSubGridSelecionado(IItemBalanco itemBalanco)
        {
            ((IFormularioBalancoEstoque)_tela).ContagemItemBalanco = balanco.ItensBalanco[balanco.ItensBalanco.IndexOf(itemBalanco)].ContagemItemBalanco;
        }

        /// <summary>
        /// Same lookup as CarregaSubGridSelecionado, but it shows the item's barcode counts.
        /// </summary>
        public void CarregaSubGridCodBarras(IItemBalanco itemBalanco)
        {
            ((IFormularioBalancoEstoque)_tela).ContagemPorCodigoBarras = balanco.ItensBalanco[balanco.ItensBalanco.IndexOf(itemBalanco)].Contagemcodigobarras;
        }

        /// <summary>
        /// Steps in order: copy the stock-update checkbox, mark the balance changed, refuse a
        /// closed balance, stop silently when no items are loaded, add zero counts for uncounted
        /// items, confirm, then persist under the progress bar. Any failure, including a false from
        /// the facade, is rethrown wrapped with a generic message after the bar is closed.
        /// </summary>
        public override void Salvar()
        {
            balanco.AtualizaEstoque = ((IFormularioBalancoEstoque)_tela).chkAtualizaEstoque;
            // Set before the checks, so the flag stays true if the save is refused or cancelled.
            // It is cleared only after a successful save.
            balanco.Alterado = true;
            if (!ValidaDados())
                return;
            if (balanco.ItensBalanco == null || balanco.ItensBalanco.Count == 0)
                return;
            if (!LancaContagemAutomaticaParaItensMarcados())
                return;
            try
            {
                // Any dialog result other than Sim cancels before a facade is created.
                if (!GerenciadorMensagem.Instancia.PubliqueMensagem("Salvar!", "\n\r\n\r\n\r\n\rDeseja salvar alteração dos registros?", EnumeradorTipoMensagem.INTERROGATIVA).Equals(EnumeradorResultadoDialogo.RESULTADO_SIM)) return;
                IFachadaBalancoEstoque fachadaBalancoEstoque = CriadorFachadaEstoque.CrieFachadaBalancoEstoque();
                IniciaProgressBar(fachadaBalancoEstoque);
                // A false result becomes an exception, which the catch below closes the bar for
                // and wraps.
                if (!fachadaBalancoEstoque.SalvarBalanco(balanco))
                    throw new Exception("Não foi possível salvar o balanço");
                FecharProgressBar();
                balanco.Alterado = false;
                GerenciadorMensagem.Instancia.PubliqueMensagem("Salvar!", "\n\r\n\r\n\rRegistros atualizados com sucesso!", EnumeradorTipoMensagem.INFORMATIVA);
            }
            catch (Exception ex)
            {
                FecharProgressBar();
                throw new Exception("Inconsistencia ao salvar registros", ex);
            }
        }

        /// <summary>
        /// The single rule here is that a closed balance cannot change. It is used as a guard by
        /// save, delete, close, the count operations and the import.
        /// </summary>
        public bool ValidaDados()
        {
            if(balanco.Situacao == EBalancoStatus.Fechado)
            {
                GerenciadorMensagem.Instancia.PubliqueMensagem("Validação de Dados", "Balanço fechado não disponível para alteração ou exclusão", EnumeradorTipoMensagem.ADVERTENCIA);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Warns and returns true at the first open count. It returns false for an empty list or
        /// when every count is closed.
        /// </summary>
        private bool VerificarContagemAberta(IList<IContagemBalanco> contagens)
        {
            foreach (IContagemBalanco contagem in contagens)
                if (contagem.Status == EBalancoStatus.Aberto)
                {
                    GerenciadorMensagem.Instancia.PubliqueMensagem("Validação de Dados", "Ainda existe contagem aberta para esse balanço!", EnumeradorTipoMensagem.ADVERTENCIA);
                    return true;
                }
            return false;
        }
                
        /// <summary>
        /// Replaces `balanco` with a new open balance named and annotated from the screen and dated
        /// now. Any loaded balance is discarded from this controller.
        /// </summary>
        private void CriaNovoObjeto()
        {
            balanco = CriadorConceitosLogistica.CrieBalancoEstoque();
            balanco.Observacao = ((IFormularioBalancoEstoque)_tela).Observacoes;
            balanco.DataInicial = DateTime.Now;
            balanco.Situacao = EBalancoStatus.Aberto;
            balanco.Descricao = ((IFormularioBalancoEstoque)_tela).NomeBalanco;
            balanco.Empresa = ObtemEmpresa();
            balanco.Alterado = true;
        }

        /// <summary>
        /// Resets the screen: clears fields, empties the item grid, creates a fresh balance,
        /// refills the balance combo, reloads whatever the combo now selects, and finally empties
        /// the count grid that the reload just filled.
        /// </summary>
        public void LimpaTela()
        {
            try
            {
                ((IFormularioBalancoEstoque)_tela).LimpaCampos();
                ((IFormularioBalancoEstoque)_tela).DesabilitaNomeBalano();
                ((IFormularioBalancoEstoque)_tela).ItensBalanco = new List<IItemBalanco>();
                // PreencheComboBalanco runs while this fresh balance is current.
                // RecuperaBalancoCombo then replaces it with the combo's selection, which may be
                // null.
                balanco = CriadorConceitosLogistica.CrieBalancoEstoque();
                balanco.Empresa = ObtemEmpresa();
                ((IFormularioBalancoEstoque)_tela).HabilitaFlag = 1;
                ((IFormularioBalancoEstoque)_tela).PreencheComboBalanco();
                RecuperaBalancoCombo();
                ((IFormularioBalancoEstoque)_tela).PrencheGridContagem = new List<IContagemBalanco>();
            }
            catch (Exception)
            {
                // Rethrows with the original stack trace kept.
                throw;
            }
        }

        /// <summary>
        /// Refuses a closed balance, asks for confirmation, deletes through the facade, reports and
        /// resets the screen. Any exception is wrapped with a generic message.
        /// </summary>
        public override void Excluir()
        {
            if (!ValidaDados())
                return;
            try
            {
                if (!GerenciadorMensagem.Instancia.PubliqueMensagem("Excluir!", "\n\r\n\r\n\r\n\rConfirma exclusão dos registros?", EnumeradorTipoMensagem.INTERROGATIVA).Equals(EnumeradorResultadoDialogo.RESULTADO_SIM)) return;
                IFachadaBalancoEstoque fachadaBalancoEstoque = CriadorFachadaEstoque.CrieFachadaBalancoEstoque();
                fachadaBalancoEstoque.ExcluirBalanco(balanco);
                GerenciadorMensagem.Instancia.PubliqueMensagem("Excluir!", "Registros atualizados com sucesso!", EnumeradorTipoMensagem.INFORMATIVA);
                // LimpaTela reloads the combo, so the deleted balance drops out of the selection.
                LimpaTela();
            }
            catch (Exception ex)
            {
                throw new Exception("Inconsistencia ao excluir registros", ex);
            }
        }

        /// <summary>
        /// Steps in order: copy the checkbox, refuse a closed balance, refuse while any count is
        /// open, confirm, show the progress bar, add zero counts for uncounted items, check
        /// stock-update permission, then close through the facade.
        /// </summary>
        public void FecharBalanco()
        {            
            balanco.AtualizaEstoque = ((IFormularioBalancoEstoque)_tela).chkAtualizaEstoque;

            if (!ValidaDados())
                return;

            // Closing requires every count of the balance to be closed already.
            if (VerificarContagemAberta(balanco.Contagembalanco))
                return;

             if (!GerenciadorMensagem.Instancia.PubliqueMensagem("Fechar!", "\n\r\n\r\n\r\n\rDesejar efetuar o fechamento do balanço?", EnumeradorTipoMensagem.INTERROGATIVA).Equals(EnumeradorResultadoDialogo.RESULTADO_SIM)) return;

             IFachadaBalancoEstoque fachadaBalancoEstoque = CriadorFachadaEstoque.CrieFachadaBalancoEstoque();
             IniciaProgressBar(fachadaBalancoEstoque);

             // Items marked as in the balance but without any count get a zero count, so the close
             // sees a quantity for each of them.
             if (!LancaContagemAutomaticaParaItensMarcados())
                 return;

             // When AtualizaEstoque is set, the user must be granted permission through the screen
             // or closing stops here.
             if (!LiberaAtualizacaoEstoque()) return;

             // The success message is shown only when the facade returns true. The bar is closed
             // and the screen reset in both cases.
             if (fachadaBalancoEstoque.FecharBalanco(balanco))
                 GerenciadorMensagem.Instancia.PubliqueMensagem("Fechado!", "\n\r\n\r\n\r\n\rBalanço fechado com sucesso!", EnumeradorTipoMensagem.INFORMATIVA);
            FecharProgressBar();
            LimpaTela();
        }

        /// <summary>
        /// Builds a new balance from the screen, checks it, creates it through the facade under the
        /// progress bar and resets the screen. Exceptions are wrapped with a generic message.
        /// </summary>
        public void Novo()
        {
            try
            {
                CriaNovoObjeto();
                IFachadaBalancoEstoque fachadaBalancoEstoque = CriadorFachadaEstoque.CrieFachadaBalancoEstoque();
                if (!ValidaNovoBalanco(fachadaBalancoEstoque))
                    return;
                IniciaProgressBar(fachadaBalancoEstoque);
                fachadaBalancoEstoque.NovoBalanco(balanco);
                FecharProgressBar();
                GerenciadorMensagem.Instancia.PubliqueMensagem("Novo Balanço!", "Balanço aberto com sucesso!", EnumeradorTipoMensagem.INFORMATIVA);
                LimpaTela();
            }
            catch(Exception ex)
            {
                throw new Exception("Inconsistencia ao abrir novo balanço", ex);
            }
        }

        /// <summary>
        /// Checks in order: an existing open balance (message, screen reset, false), then an empty
        /// name (message, false).
        /// </summary>
        public bool ValidaNovoBalanco(IFachadaBalancoEstoque mapeadorbalanco)
        {
            if (mapeadorbalanco.VerificaBalancoAberto(balanco))
            {
                GerenciadorMensagem.Instancia.PubliqueMensagem("Novo Balanço!", "Já existe balanço em aberto!", EnumeradorTipoMensagem.INFORMATIVA);
                // Resetting here discards the balance built by CriaNovoObjeto and reloads the
                // current selection.
                LimpaTela();
                return false;
            }else if (balanco.Descricao == "")
            {              
                GerenciadorMensagem.Instancia.PubliqueMensagem("Novo Balanço!", "Informe um nome para o novo balanço!", EnumeradorTipoMensagem.INFORMATIVA);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Marks the grid's current item as changed. Salvar passes the whole balance, with these
        /// flags, to the facade.
        /// </summary>
        public void MarcaItemAlterado()
        {
            IItemBalanco itemAtual = ((IFormularioBalancoEstoque)_tela).RetornaItemBalancoAtual;
            itemAtual.Alterado = true;
        }

        public bool ValidaContagemAberto()
        {
            // Counts the open counts of the balance. Zero shows a warning and returns false.
            if(balanco.Contagembalanco.Where(p => p.Status == EBalancoStatus.Aberto).ToList().Count == 0)
            {
                GerenciadorMensagem.Instancia.PubliqueMensagem("Atenção", "Não existe contagem em aberto para o balanço.", EnumeradorTipoMensagem.ADVERTENCIA);
                return false;
            }
            return true;
        }

        /// <summary>
        /// For each item with ContidonoBalanco set and no counts, adds a count of quantity 0 that
        /// is selected and linked to the count the screen names in ContagemItensSemContagem, and
        /// marks the item changed. Example: A is in the balance with no counts, B has one count, C
        /// is not in the balance. Only A gets a zero entry. A null item list returns true with
        /// nothing done. Every return is true, and exceptions propagate.
        /// </summary>
        public bool LancaContagemAutomaticaParaItensMarcados()
        {         
            if (balanco.ItensBalanco == null)
                return true;
            // Items are collected first and changed in a second loop.
            IList<IItemBalanco> listaForaContagem = new List<IItemBalanco>();
            IFachadaContagemItemBalanco fachadaCidb = CriadorFachadaEstoque.CrieFachadaContagemItemBalanco();
            IniciaProgressBar(fachadaCidb);
            // The facade gets a copy from ClonarObjetoBalanco, not `balanco` itself, inside its
            // own progress-bar span.
            IList<IContagemItemBalanco> contagensSemItensForaDaContagem = fachadaCidb.RetornaListaContagem(ClonarObjetoBalanco(balanco), null);
            FecharProgressBar();
            foreach (IItemBalanco balancoitem in balanco.ItensBalanco)
                if(balancoitem.ContidonoBalanco && balancoitem.ContagemItemBalanco.Count == 0)    
                    listaForaContagem.Add(balancoitem);
            foreach (IItemBalanco item in listaForaContagem)
            {
                IContagemItemBalanco contagemItemBalanco = CriadorConceitosLogistica.CrieContagemItemBalanco();
                contagemItemBalanco.Itembalanco = item;
                contagemItemBalanco.QuantidadeContada = 0;
                contagemItemBalanco.Selecionado = true;
                contagemItemBalanco.ContagemBalanco = ((IFormularioBalancoEstoque)_tela).ContagemItensSemContagem;
                item.ContagemItemBalanco.Add(contagemItemBalanco);
                item.Alterado = true;                
            }
            return true;
        }

        /// <summary>
        /// No permission is needed when AtualizaEstoque is off. Otherwise it asks the screen for
        /// AtualizaEstoqueBalanco, with a message such as "Atualiza Estoque pelo Balanço 12 - Loja"
        /// built from the identifier and description.
        /// </summary>
        public bool LiberaAtualizacaoEstoque()
        {
            if (!balanco.AtualizaEstoque) return true;
            ETipoPermissao tipoPermissao = ETipoPermissao.AtualizaEstoqueBalanco;
            string msg = "Atualiza Estoque pelo Balanço " + balanco.Identificador.ToString() + " - " + balanco.Descricao;
            return ((IFormularioBalancoEstoque)_tela).ObterPermissao(tipoPermissao, msg);
        }

        /// <summary>
        /// Presents the given password screen, then returns its PermissaoConcedida value.
        /// </summary>
        public bool ObterPermissao(ITelaSenha telaSenha)
        {
            telaSenha.Apresentar();
            return telaSenha.PermissaoConcedida;
        }

        /// <summary>
        /// codigo selects the user credential for the new count. The count takes its name from the
        /// screen, the current time, Aberto status and the current balance. It is validated,
        /// confirmed, opened through the facade, appended to the local list and shown in the grids.
        /// </summary>
        public void IniciaNovaContagem(long codigo)
        {
            try
            {
                IContagemBalanco contagemBalanco = CriadorConceitosLogistica.CrieContagemBalanco();
                contagemBalanco.Descricao = ((IFormularioBalancoEstoque)_tela).NovaContagem;
                contagemBalanco.DataContagem = DateTime.Now;
                contagemBalanco.Status = EBalancoStatus.Aberto;
                contagemBalanco.BalancoEstoque = balanco;
                IFachadaCredencial fachadaCredencial = CriadorFachadaCredencial.Crie();
                contagemBalanco.Usuario = fachadaCredencial.ObtenhaCredencial(codigo);
                if (!ValidaNovaContagem(contagemBalanco))
                    return;
                // Unlike the other prompts, only an explicit Não cancels here. Any other dialog
                // result continues.
                if (GerenciadorMensagem.Instancia.PubliqueMensagem("Nova Contagem!", "\n\r\n\r\n\r\n\rDesejar abrir uma nova contagem?", EnumeradorTipoMensagem.INTERROGATIVA).Equals(EnumeradorResultadoDialogo.RESULTADO_NAO)) return;
                IFachadaContagemBalanco fachadaContagem = CriadorFachadaEstoque.CrieFachadaContagemBalanco();
                fachadaContagem.AbreContagem(contagemBalanco);
                // Added locally after the facade call, so the grid shows the new count without
                // reloading the balance.
                balanco.Contagembalanco.Add(contagemBalanco);
                AtualizeContagemnaGrid();
                GerenciadorMensagem.Instancia.PubliqueMensagem("Nova Contagem!", "Registros atualizados com sucesso!", EnumeradorTipoMensagem.INFORMATIVA);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Fills the count grid sorted by count number and refreshes the combos used to pick counts
        /// and the import target.
        /// </summary>
        private void AtualizeContagemnaGrid()
        {
            ((IFormularioBalancoEstoque)_tela).PrencheGridContagem = balanco.Contagembalanco.ToList().OrderBy(p => p.Contagem).ToList();
            ((IFormularioBalancoEstoque)_tela).AtualizeComboContagens();
            ((IFormularioBalancoEstoque)_tela).PreencheComboImportacaoContagem();
        }

        /// <summary>
        /// Rules in order: the balance is not closed; the user has no other open count in this
        /// balance, compared by Usuario.Codigo; the name is not empty; the user's login is not
        /// empty. The first failure warns and returns false.
        /// </summary>
        private bool ValidaNovaContagem(IContagemBalanco contagemBalanco)
        {
            if(balanco.Situacao == EBalancoStatus.Fechado)
            {
                GerenciadorMensagem.Instancia.PubliqueMensagem("Validação Nova Contagem", "Balanço fechado não disponível para alteração ou exclusão", EnumeradorTipoMensagem.ADVERTENCIA);
                return false;
            }

            // Each existing count needs a non-null Usuario for this comparison.
            if (balanco.Contagembalanco.Any(p => p.Status == EBalancoStatus.Aberto && p.Usuario.Codigo == contagemBalanco.Usuario.Codigo))
            {
                GerenciadorMensagem.Instancia.PubliqueMensagem("Validação Nova Contagem", "Já existe contagem em aberto para este usuário", EnumeradorTipoMensagem.ADVERTENCIA);
                return false;
            }
            
            if(string.IsNullOrEmpty(contagemBalanco.Descricao))
            {
                GerenciadorMensagem.Instancia.PubliqueMensagem("Validação Nova Contagem", "Nome da nova contagem não informado", EnumeradorTipoMensagem.ADVERTENCIA);
                return false;
            }

            if(string.IsNullOrEmpty(contagemBalanco.Usuario.Login))
            {
                GerenciadorMensagem.Instancia.PubliqueMensagem("Validação Nova Contagem", "Informe o nome do usuário relacionado a contagem", EnumeradorTipoMensagem.ADVERTENCIA);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Refuses a closed balance, returns when no count is selected, confirms, deletes through
        /// the facade, then removes the count locally and refreshes the grids.
        /// </summary>
        public void ExcluirContagem()
        {
            if (!ValidaDados())
                return;
            if (((IFormularioBalancoEstoque)_tela).RetornaContagemGrid.Equals(""))
                return;
            if (!GerenciadorMensagem.Instancia.PubliqueMensagem("Exclusão Contagem!", "\n\r\n\r\n\r\n\rConfirma exclusão da contagem selecionada?", EnumeradorTipoMensagem.INTERROGATIVA).Equals(EnumeradorResultadoDialogo.RESULTADO_SIM)) return;
            IFachadaContagemBalanco fachadaCb = CriadorFachadaEstoque.CrieFachadaContagemBalanco();
            IContagemBalanco contagem = ((IFormularioBalancoEstoque)_tela).RetornaContagemGrid;            
            fachadaCb.ExcluirContagemBalanco(contagem);
            GerenciadorMensagem.Instancia.PubliqueMensagem("Exclusão Contagem!", "Contagem excluída com sucesso!", EnumeradorTipoMensagem.INFORMATIVA);
            // Removal follows the facade call, so the local list changes only if deletion did not
            // throw.
            balanco.Contagembalanco.Remove(contagem);
            AtualizeContagemnaGrid();
        }

        /// <summary>
        /// Sets the selected count to Fechado in memory, saves only its status through the facade
        /// and refreshes the grids. The count stays in the balance.
        /// </summary>
        public void FecharContagem()
        {
            if (!ValidaDados())
                return;
            if (((IFormularioBalancoEstoque)_tela).RetornaContagemGrid.Equals(""))
                return;
            if (!GerenciadorMensagem.Instancia.PubliqueMensagem("Fechar Contagem!", "\n\r\n\r\n\r\n\rConfirma fechamento da contagem selecionada?", EnumeradorTipoMensagem.INTERROGATIVA).Equals(EnumeradorResultadoDialogo.RESULTADO_SIM)) return;
            IFachadaContagemBalanco fachadaCb = CriadorFachadaEstoque.CrieFachadaContagemBalanco();
            IContagemBalanco contagem = ((IFormularioBalancoEstoque)_tela).RetornaContagemGrid;
            contagem.Status = EBalancoStatus.Fechado;
            fachadaCb.SalvarStatusContagem(contagem);
            GerenciadorMensagem.Instancia.PubliqueMensagem("Fechar Contagem!", "Contagem fechada com sucesso!", EnumeradorTipoMensagem.INFORMATIVA);
            AtualizeContagemnaGrid();            
        }

        /// <summary>
        /// Reopening checks the selection, a closed balance and the one-open-count-per-user rule,
        /// then sets Aberto and saves the status.
        /// </summary>
        public void ReabrirContagem()
        {
            if (((IFormularioBalancoEstoque)_tela).RetornaContagemGrid.Equals(""))
                return;
            IContagemBalanco contagem = ((IFormularioBalancoEstoque)_tela).RetornaContagemGrid;
            if (!ValidaDados())
                return;
            if (!ValidaReabertura(contagem))
                return;

            if (!GerenciadorMensagem.Instancia.PubliqueMensagem("Reabrir Contagem!", "\n\r\n\r\n\r\n\rConfirma reabertura da contagem selecionada?", EnumeradorTipoMensagem.INTERROGATIVA).Equals(EnumeradorResultadoDialogo.RESULTADO_SIM)) return;
            IFachadaContagemBalanco fachadaCb = CriadorFachadaEstoque.CrieFachadaContagemBalanco();
            contagem.Status = EBalancoStatus.Aberto;
            fachadaCb.SalvarStatusContagem(contagem);
            GerenciadorMensagem.Instancia.PubliqueMensagem("Reabrir Contagem!", "Contagem reaberta com sucesso!", EnumeradorTipoMensagem.INFORMATIVA);
            AtualizeContagemnaGrid();            
        }

        /// <summary>
        /// Keeps each user to at most one open count per balance. If the selected count is itself
        /// already open, it matches itself and reopening is refused.
        /// </summary>
        private bool ValidaReabertura(IContagemBalanco contagemBalanco)
        {
            if (balanco.Contagembalanco.Where(p => p.Status == EBalancoStatus.Aberto && p.Usuario.Codigo == contagemBalanco.Usuario.Codigo).Count() > 0)
            {
                GerenciadorMensagem.Instancia.PubliqueMensagem("Validação Nova Contagem", "Já existe contagem em aberto para este usuário", EnumeradorTipoMensagem.ADVERTENCIA);
                return false;
            }
            return true;
        }

        public IList<IContagemBalanco> RetornaContagemImportacao()
        {
            // Null when no balance is current. Otherwise the open counts, which are the valid
            // import targets.
            if (balanco == null)
                return null;
            else
                return balanco.Contagembalanco.Where(x => x.Status == EBalancoStatus.Aberto).ToList();            
        }

        /// <summary>
        /// Import preconditions in order: a file path is given, the balance is not closed, and a
        /// target count is chosen. The first failure returns false.
        /// </summary>
        private bool ValidaDadosImportacao()
        {
            if(string.IsNullOrEmpty(((IFormularioBalancoEstoque)_tela).CaminhoArquivo.ToString()))
            {
                GerenciadorMensagem.Instancia.PubliqueMensagem("Atenção", "Informe o arquivo para importação!", EnumeradorTipoMensagem.INFORMATIVA);
                return false;
            }
            else if (!ValidaDados())
            {
                return false;
            }
            else if (((IFormularioBalancoEstoque)_tela).ContagemImportacao == null)
            {
                GerenciadorMensagem.Instancia.PubliqueMensagem("Atenção", "Selecione a contagem para importação!", EnumeradorTipoMensagem.INFORMATIVA);
                return false;
            }
            return true;
        }


        /// <summary>
        /// Import flow: store the code mode, validate, detect the separator (null stops), parse and
        /// apply the file (false stops, e.g. for an empty file), save the barcode import through
        /// the facade under the progress bar, report and reset the screen.
        /// </summary>
        public void AtualizaImportacaoColetor(Boolean tipoCodigoBarras = true)
        {
            tipoComboCodigoBarras = tipoCodigoBarras;
            if (!ValidaDadosImportacao())
                return;
            string separadorColetor = VerificaSeparadorArquivo("");
            if (separadorColetor == null)
                return;
            if (!LancaDadosImportacaoColetor(separadorColetor))
                return;
                        
            IFachadaItemBalanco fib = CriadorFachadaEstoque.CrieFachadaItemBalanco();
            IniciaProgressBar(fib);
            fib.SalvarImportacaoCodigoBarras(balanco.ItensBalanco);            
            // Blocks the calling thread for five seconds before the progress bar is closed.
            System.Threading.Thread.Sleep(5000);
            FecharProgressBar();
            GerenciadorMensagem.Instancia.PubliqueMensagem("Importação!", "Importação realizada com sucesso!", EnumeradorTipoMensagem.INFORMATIVA);
            LimpaTela();
        }

        /// <summary>
        /// Only the file's first line decides the format. A dot after position 0 means ".", unless
        /// the no-separator option is on. Otherwise the first of , - : ; | found is used, e.g.
        /// "0123;5" gives ";". When none is found, the passed value ("" from the caller) means
        /// fixed width, which requires a nonzero QtdeCaracteres or a message and null.
        /// </summary>
        private string VerificaSeparadorArquivo(string separadorcoletor)
        {
            IParametroLegado param = ContextoPrincipal.Principal.Sessao.ObtenhaItem<IParametroLegado>("ParametroLegado");
            // The option is on only when both legacy parameters equal 1, which stops the dot from
            // being taken as a separator.
            bool  HabilitaOpcaoSemSeparador = (param.TrabalhacomSubCodigo == 1 && param.SeparadorCodigoProduto == 1) ? true : false;
           
            StreamReader sr = new StreamReader(((IFormularioBalancoEstoque)_tela).CaminhoArquivo);
            string textoLinha0 = sr.ReadLine();
            // IndexOf greater than 0 ignores a dot at index 0, so ".5" does not pick ".".
            if (textoLinha0.IndexOf(".") > 0 && !HabilitaOpcaoSemSeparador)
                separadorcoletor = ".";
            else
            {
                char[] delimiterChars = { ',', '-', ':', ';', '|' };
                int indexSeparador = textoLinha0.IndexOfAny(delimiterChars);
                if (indexSeparador >= 0)
                    separadorcoletor = textoLinha0[indexSeparador].ToString();
            }

            if (string.IsNullOrEmpty(separadorcoletor) && ((IFormularioBalancoEstoque)_tela).QtdeCaracteres == 0)
            {
                GerenciadorMensagem.Instancia.PubliqueMensagem("Configuração - Arquivo coletor estoque!", "Informe o número de caracteres do campo quantidade configurado no arquivo coletor!", EnumeradorTipoMensagem.INFORMATIVA);
                return null;
            }
            else
                return separadorcoletor;
        }

        /// <summary>
        /// For each parsed entry, builds a probe with an empty product, the balance's company and
        /// the code, and asks the logistics facade for the registered barcode. Unknown codes are
        /// dropped. There is one facade call per file line, including repeated codes.
        /// </summary>
        private IList<ICodigoBarras> BuscaCodigosBarrasCadastrados(IList<IContagemPorCodigoBarras> codigosDeBarraDoArquivo)
        {
            IList<ICodigoBarras> listaCdArquivo = new List<ICodigoBarras>();
            foreach (IContagemPorCodigoBarras cdb in codigosDeBarraDoArquivo)
            {
                ICodigoBarras cdbarras = CriadorConceitosLogistica.CrieCodigoBarras();                
                cdbarras.produto = CriadorConceitosProduto.CrieProduto();
                cdbarras.Empresa = balanco.Empresa;
                cdbarras.Codigobarras = cdb.CodigoBarras.Codigobarras;

                ICodigoBarras itenBarraarquivo = CriadorFachadasLogistica.CrieFachadaLogistica().RetornaCodigoBarrasBalanco(cdbarras);
                if (itenBarraarquivo != null)
                    listaCdArquivo.Add(itenBarraarquivo);                
            }
            return listaCdArquivo;
        }

        /// <summary>
        /// Separator mode splits each line into code (field 0) and quantity (field 1). Fixed-width
        /// mode takes the last qtdeCaracteresQtde characters as quantity: width 3 and "0000123012"
        /// give code "0000123" and quantity 12. Each line goes into both lists, and the quoted
        /// codes load the balance items before the quantities are applied.
        /// </summary>
        private bool LancaDadosImportacaoColetor(string separadorcoletor)
        {
            int qtdeCaracteresQtde = ((IFormularioBalancoEstoque)_tela).QtdeCaracteres;
            IList<string> codigosDeProdutosDoArquivo = new List<string>();
            IList<IContagemPorCodigoBarras> codigosDeBarraDoArquivo = new List<IContagemPorCodigoBarras>();

            StreamReader stream = new StreamReader(((IFormularioBalancoEstoque)_tela).CaminhoArquivo);            
            while (!stream.EndOfStream)
            {
                IContagemPorCodigoBarras contagemPorCodigoBarras = CriadorConceitosLogistica.CrieContagemPorCodigoBarras();                

                string linha = stream.ReadLine();
                if (separadorcoletor != "")
                {
                    // Convert.ToChar needs a one-character string, which VerificaSeparadorArquivo
                    // returns in separator mode.
                    string[] dados = linha.Split(Convert.ToChar(separadorcoletor));
                    contagemPorCodigoBarras.CodigoBarras.Codigobarras = dados[0].ToString();
                    // Convert.ToDecimal parses with the current culture's number format.
                    contagemPorCodigoBarras.QuantidadeContada = Convert.ToDecimal(dados[1].ToString());
                }
                else
                {
                    int posqtde = linha.Length - qtdeCaracteresQtde;
                    if(tipoComboCodigoBarras)
                    {
                        contagemPorCodigoBarras.CodigoBarras.Codigobarras = linha.Substring(0, posqtde).Trim();
                    }
                    else
                    {
                        // In numeric mode, a code that is not numeric or has special characters is
                        // written to the not-found file and its code is left unset.
                        if(!UtilitarioNumerico.IsNumeric(linha.Substring(0, posqtde).Trim()) || UtilitarioNumerico.IsCaracterEspecial(linha.Substring(0, posqtde).ToString().Trim()))
                        {
                            StringBuilder codigosbarrasnaolocalizados = new StringBuilder();
                            codigosbarrasnaolocalizados.AppendLine(linha.Substring(0, posqtde));
                            GravaArquivoCodigoBarras(codigosbarrasnaolocalizados.ToString());
                        }
                        else
                        {
                            // Normalizes through double, so "000123" becomes "123", matching the
                            // keys built by the dictionary helpers.
                            contagemPorCodigoBarras.CodigoBarras.Codigobarras = ((double.Parse(linha.Substring(0, posqtde)))).ToString().Trim();
                        }                        
                    }
                    contagemPorCodigoBarras.QuantidadeContada = Convert.ToDecimal(linha.Substring(posqtde, qtdeCaracteresQtde));
                }
                // Codes are wrapped in single quotes, e.g. '123', for the item lookup by product
                // code.
                codigosDeProdutosDoArquivo.Add("'" + contagemPorCodigoBarras.CodigoBarras.Codigobarras + "'");
                codigosDeBarraDoArquivo.Add(contagemPorCodigoBarras);

            }

            // A file with no lines stops the import.
            if (codigosDeProdutosDoArquivo.Count == 0)
                return false;
            // Replaces any previously searched item list with the items matched by the file's
            // codes.
            balanco.ItensBalanco = CriadorFachadaEstoque.CrieFachadaItemBalanco().ObtensItensPorCodigoProduto(codigosDeProdutosDoArquivo, balanco);
            return LocalizaeLancaDadosnoObjeto(codigosDeBarraDoArquivo);
        }
        
        /// <summary>
        /// Zeroes every count and barcode count whose item and entry are persisted (Identificador
        /// &gt; 0), then adds the file's quantities, so a re-import replaces earlier numbers
        /// instead of adding to them. Each entry is matched by barcode, then by product code.
        /// Example: lines "123;2" and "123;3" give the import count and the barcode count 5 each.
        /// </summary>
        private bool LocalizaeLancaDadosnoObjeto(IList<IContagemPorCodigoBarras> codigosDeBarraDoArquivo)
        {
            StringBuilder codigosbarrasnaolocalizados = new StringBuilder();
            balanco.ItensBalanco.Where(w => w.Identificador > 0).ToList().ForEach(i => i.ContagemItemBalanco.Where(p => p.Identificador > 0).ToList().ForEach(z => z.QuantidadeContada = 0));
            balanco.ItensBalanco.Where(w => w.Identificador > 0).ToList().ForEach(i => i.Contagemcodigobarras.Where(p => p.Identificador > 0).ToList().ForEach(z => z.QuantidadeContada = 0));

            IList<ICodigoBarras> listCodigoBarrasBalanco = BuscaCodigosBarrasCadastrados(codigosDeBarraDoArquivo); //lista de codigos filtrada

            IDictionary<string, ICodigoBarras> codigosDeBarraCadastrados = ObtenhaDicionarioDeCodigosDeBarraPorLista(listCodigoBarrasBalanco);//HashTabela que trabalha com chave codigo e valor referencia
            // Keyed by product code, so a file code equal to a product's code still matches when
            // it is not a registered barcode.
            IDictionary<string, ICodigoBarras> codigosDeProdutosCadastrados = ObtenhaDicionarioDeCodigosDeProdutoPorLista(listCodigoBarrasBalanco);

            foreach (IContagemPorCodigoBarras contagemPorCodigoBarras in codigosDeBarraDoArquivo)
            {
                IItemBalanco itemBalanco = null;
                try
                {
                    // The barcode match wins. The product-code lookup runs only when the code is
                    // not a barcode key.
                    if (codigosDeBarraCadastrados.ContainsKey(contagemPorCodigoBarras.CodigoBarras.Codigobarras))
                    {
                        ICodigoBarras codigoDeBarraProduto = codigosDeBarraCadastrados[contagemPorCodigoBarras.CodigoBarras.Codigobarras];
                        // Linear scan for the item with the same product code. The first match is
                        // used.
                        foreach (IItemBalanco itemDoBalanco in balanco.ItensBalanco)
                        {
                            if (itemDoBalanco.Produto.Codigo.Equals(codigoDeBarraProduto.produto.Codigo))
                            {
                                itemBalanco = itemDoBalanco;
                                break;
                            }
                        }
                    }
                    else
                    {
                        if (codigosDeProdutosCadastrados.ContainsKey(contagemPorCodigoBarras.CodigoBarras.Codigobarras))
                        {
                            ICodigoBarras codigosDeProdutos = codigosDeProdutosCadastrados[contagemPorCodigoBarras.CodigoBarras.Codigobarras];
                            foreach (IItemBalanco itemDoBalanco in balanco.ItensBalanco)
                            {
                                if (itemDoBalanco.Produto.Codigo.Equals(codigosDeProdutos.produto.Codigo))
                                {
                                    itemBalanco = itemDoBalanco;
                                    break;
                                }
                            }
                        }

                    }
                }catch(Exception)
                {
                    // Any exception while matching is treated as a code not found.
                    itemBalanco = null;
                }
                if (itemBalanco == null)
                {
                    // Unmatched codes are collected one per line for the not-found file.
                    codigosbarrasnaolocalizados.AppendLine(contagemPorCodigoBarras.CodigoBarras.Codigobarras);
                    continue;
                }
                itemBalanco.Alterado = true;
                itemBalanco.ContidonoBalanco = true;
                // Only the import-target count stays selected on the item after this entry.
                itemBalanco.ContagemItemBalanco.ToList().ForEach(x => x.Selecionado = false);
                // ContagemImportacao is non-null here because ValidaDadosImportacao requires it.
                IContagemItemBalanco contagemItemBalancoAux = itemBalanco.ContagemItemBalanco.FirstOrDefault(x => x.ContagemBalanco.Identificador == ((IFormularioBalancoEstoque)_tela).ContagemImportacao.Identificador);
                if (contagemItemBalancoAux != null)
                {
                    contagemItemBalancoAux.Selecionado = true;
                    contagemItemBalancoAux.QuantidadeContada += contagemPorCodigoBarras.QuantidadeContada;
                }
                else
                {
                    IContagemItemBalanco contagemItemBalanco = CriadorConceitosLogistica.CrieContagemItemBalanco();
                    contagemItemBalanco.Itembalanco = itemBalanco;
                    contagemItemBalanco.QuantidadeContada = contagemPorCodigoBarras.QuantidadeContada;
                    contagemItemBalanco.Selecionado = true;
                    contagemItemBalanco.ContagemBalanco = ((IFormularioBalancoEstoque)_tela).ContagemImportacao;
                    itemBalanco.ContagemItemBalanco.Add(contagemItemBalanco);
                }
                // Matches on both code and import count, so the same code in another count stays a
                // separate entry.
                IContagemPorCodigoBarras contPorCodBarra = itemBalanco.Contagemcodigobarras.FirstOrDefault(p => p.CodigoBarras.Codigobarras == contagemPorCodigoBarras.CodigoBarras.Codigobarras && p.ContagemBalanco.Identificador == ((IFormularioBalancoEstoque)_tela).ContagemImportacao.Identificador);
                
                if(contPorCodBarra == null)
                {                    
                    // The parsed entry itself is attached to the item the first time. Later lines
                    // with the same code add to it.
                    contagemPorCodigoBarras.Itembalanco = itemBalanco;
                    contagemPorCodigoBarras.ContagemBalanco = ((IFormularioBalancoEstoque)_tela).ContagemImportacao;
                    itemBalanco.Contagemcodigobarras.Add(contagemPorCodigoBarras);
                }
                else
                {
                    contPorCodBarra.ContagemBalanco = ((IFormularioBalancoEstoque)_tela).ContagemImportacao;
                    contPorCodBarra.QuantidadeContada += contagemPorCodigoBarras.QuantidadeContada;
                }
                
                
            }
            // Writes the collected list, or an empty file when every code matched.
            GravaArquivoCodigoBarras(codigosbarrasnaolocalizados.ToString());
            return true;
        }

        /// <summary>
        /// In text mode the key is the raw barcode. In numeric mode only numeric codes without
        /// special characters are kept, keyed through double ("000123" gives "123"). On a duplicate
        /// key the first registration wins.
        /// </summary>
        private IDictionary<string, ICodigoBarras> ObtenhaDicionarioDeCodigosDeBarraPorLista(IList<ICodigoBarras> codigosDeBarraCadastrados)
        {
            Dictionary<string, ICodigoBarras> codigosDeBarra = new Dictionary<string, ICodigoBarras>();
            foreach (ICodigoBarras cdbar in codigosDeBarraCadastrados)
            {
                if(tipoComboCodigoBarras)
                {
                    if (!codigosDeBarra.ContainsKey(cdbar.Codigobarras))
                        codigosDeBarra.Add(cdbar.Codigobarras, cdbar);
                }
                else
                {
                    if((UtilitarioNumerico.IsNumeric(cdbar.Codigobarras.Trim())) && !(UtilitarioNumerico.IsCaracterEspecial(cdbar.Codigobarras.Trim())))
                    {
                        if (!codigosDeBarra.ContainsKey(((double.Parse(cdbar.Codigobarras.Trim()))).ToString()))
                        {
                            codigosDeBarra.Add(((double.Parse(cdbar.Codigobarras.Trim()))).ToString(), cdbar);
                        }
                    }
                }
                
            }
            return codigosDeBarra;
        }

        /// <summary>
        /// Same rules as the barcode dictionary, keyed by the product's code instead.
        /// </summary>
        private IDictionary<string, ICodigoBarras> ObtenhaDicionarioDeCodigosDeProdutoPorLista(IList<ICodigoBarras> codigosDeProdutosCadastrados)
        {
            Dictionary<string, ICodigoBarras> produto = new Dictionary<string, ICodigoBarras>();
            foreach (ICodigoBarras prod in codigosDeProdutosCadastrados)
            {
                if(tipoComboCodigoBarras)
                {
                    if (!produto.ContainsKey(prod.produto.Codigo))
                        produto.Add(prod.produto.Codigo, prod);
                }
                else
                {
                    if((UtilitarioNumerico.IsNumeric(prod.produto.Codigo.Trim()))&&!(UtilitarioNumerico.IsCaracterEspecial(prod.produto.Codigo.Trim())))
                    {
                        if (!produto.ContainsKey(((double.Parse(prod.produto.Codigo.Trim()))).ToString()))
                        {
                            produto.Add(((double.Parse(prod.produto.Codigo.Trim()))).ToString(), prod);
                        }
                    }
                }
                
            }
            return produto;
        }

        /// <summary>
        /// Each call replaces the file's content, since this StreamWriter constructor overwrites an
        /// existing file. Failures are wrapped with a generic message.
        /// </summary>
        private void GravaArquivoCodigoBarras(string texto)
        {            
            try
            {
                StreamWriter sw = new StreamWriter(@"c:/sabre/codigobarrasnaolocalizado.txt");
                sw.Write(texto);
                sw.Close();
            }
            catch (Exception ex)
            {
                throw new Exception("Inconsistência ao gravar códigos de barras não localizados", ex);
            }
        }
       
        /// <summary>
        /// These overrides forward progress values to the screen's progress bar. IniciaProgressBar
        /// gives each facade a proxy of this controller.
        /// </summary>
        public override void AtribuaValorMaximo(int valor)
        {
            ((IFormularioBalancoEstoque)_tela).BarraDeProgresso.AtribuaValorMaximo(valor);
        }

        public override void AtualizeContagemAtual(int valor)
        {
            ((IFormularioBalancoEstoque)_tela).BarraDeProgresso.AtualizeContagem(valor);
        }

        public override void AtualzeMensagem(string mensagem)
        {
            ((IFormularioBalancoEstoque)_tela).BarraDeProgresso.AtualizeMensagem(mensagem);
        }

        /// <summary>
        /// Inicia a progress bar
        /// </summary>
        /// <param name="fachada"></param>
        private void IniciaProgressBar(object fachada)
        {
            ((ObjetoRemotoAbstrato)fachada).ProxyControlador = CrieProxy(this); ;
            ((IFormularioBalancoEstoque)_tela).BarraDeProgresso.Apresentar();
        }

        /// <summary>
        /// Fecha a progress bar
        /// </summary>
        private void FecharProgressBar()
        {
            ((IFormularioBalancoEstoque)_tela).BarraDeProgresso.Fechar();
        }


        /// <summary>
        /// Copies the balance, its items and their item counts into new objects whose back
        /// references point to the copy. Empresa, Produto and ContagemBalanco stay shared
        /// references. The count list and barcode counts are not copied. ItensBalanco must be
        /// non-null.
        /// </summary>
        public IBalancoEstoque ClonarObjetoBalanco(IBalancoEstoque balancoOriginal)
        {
            BalancoEstoque objetoClone = new BalancoEstoque();
            List<IItemBalanco> lista = new List<IItemBalanco>();
            // atributos do objeto
            objetoClone.Alterado = balancoOriginal.Alterado;
            objetoClone.AtualizaEstoque = balancoOriginal.AtualizaEstoque;
            objetoClone.DataFinal = balancoOriginal.DataFinal;
            objetoClone.DataInicial = balancoOriginal.DataInicial;
            objetoClone.Descricao = balancoOriginal.Descricao;
            objetoClone.Empresa = balancoOriginal.Empresa;
            objetoClone.Identificador = balancoOriginal.Identificador;
            objetoClone.Observacao = balancoOriginal.Observacao;
            objetoClone.Situacao = balancoOriginal.Situacao;

            // lista de item balanco
           
            foreach (IItemBalanco item in balancoOriginal.ItensBalanco)
            {
                ItemBalanco itemclone = new ItemBalanco();
                // preenche atributos

                List<IContagemItemBalanco> listacontage = new List<IContagemItemBalanco>();
                itemclone.Alterado = item.Alterado;
                itemclone.ContidonoBalanco = item.ContidonoBalanco;
                itemclone.Diferencaestoque = item.Diferencaestoque;
                itemclone.EstoqueDia = item.EstoqueDia;
                itemclone.Identificador = item.Identificador;
                itemclone.IdentificadorContagemSelecionada = item.IdentificadorContagemSelecionada;
                itemclone.Produto = item.Produto;
                itemclone.QtdeContagemselecionada = item.QtdeContagemselecionada;

                // The copied item points to the copied balance, not the original.
                itemclone.Balancoestoque = objetoClone;
                //lista de contagem
                foreach (IContagemItemBalanco itemcont in item.ContagemItemBalanco)
                {
                    ContagemItemBalanco z = new ContagemItemBalanco();
                    z.ContagemBalanco = itemcont.ContagemBalanco;
                    z.Identificador = itemcont.Identificador;
                    // The copied count points to the copied item, so the copied graph does not
                    // reach back into the original items.
                    z.Itembalanco = itemclone;
                    z.QuantidadeContada = itemcont.QuantidadeContada;
                    z.Selecionado = itemcont.Selecionado;

                    listacontage.Add(z);
                }

                itemclone.ContagemItemBalanco = listacontage;

                lista.Add(itemclone);
            }

            objetoClone.ItensBalanco = lista;

            return objetoClone;
        }
    }
}
