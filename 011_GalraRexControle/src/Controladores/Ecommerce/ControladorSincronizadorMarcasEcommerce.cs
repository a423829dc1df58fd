/*
 * Runs the e-commerce brand synchronization screen. It loads the brands already synchronized, lets
 * the user add or remove brands in the grid, and records each change as a pending insert or a
 * pending deletion relative to the last synchronized set. SincronizarMarcas sends the grid's
 * brands and both pending lists to the facade, then clears the pending lists. IniciaDados or
 * CarregarMarcasSincronizadas must run before any add or remove, because both read _sincronizadas.
 */
using GalraRex.Controle.Interfaces.CIH.Ecommerce;
using GalraRex.Controle.Interfaces.Controladores.Ecommerce;
using GalraRex.PrototipoCriador.Criadores.Fachada.Ecommerce;
using GalraRex.PrototipoCriador.Criadores.Metadados.Ecommerce;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica;
using GalraRex.PrototipoCriador.Interfaces.Fachada.Ecommerce;
using JalteTia.Apresentacao;
using JalteTia.Apresentacao.Gerenciadores;
using JalteTia.Apresentacao.Interfaces;
using JalteTia.Enumeradores.Apresentacao;
using System.Collections.Generic;

namespace GalraRex.Controle.Controladores.Ecommerce
{
public class ControladorSincronizadorMarcasEcommerce : ControladorAbstratoApresentacao, IControladorSincronizadorMarcasEcommerce
{
    private IMarca _marca;
    /// <summary>
    /// Setting the brand also fills the name and logo fields on the screen.
    /// </summary>
    public IMarca Marca
    {
        get { return _marca; }
        set
        {
            _marca = value;
            ApresentarDadosMarca();
        }
    }

    /// <summary>
    /// _sincronizadas is a copy of the last loaded or sent set and decides insert versus delete;
    /// _atuais holds the list itself.
    /// </summary>
    private IList<IMarca> _atuais;
    private IList<IMarca> _sincronizadas;
    private IList<IMarca> _excluidas = new List<IMarca>();
    private IList<IMarca> _inseridas = new List<IMarca>();


    public ControladorSincronizadorMarcasEcommerce(ITela tela) : base(tela)
    {
    }

    public ControladorSincronizadorMarcasEcommerce(ITela tela, bool EhControladorPadrao) : base(tela, EhControladorPadrao)
    {
    }

    public void SincronizarMarcas()
    {
        IList<IMarca> marcas = ((IFormularioSicrinizadorMarcasEcommerce)_tela).ObtenhaMarcas();
        ObtenhaFachadaSinconizacoesEcommerce().SincronizarMarcas(marcas, _inseridas, _excluidas);
        _inseridas = new List<IMarca>();
        _excluidas = new List<IMarca>();
        _sincronizadas = new List<IMarca>(marcas);
        _atuais = marcas;

        GerenciadorMensagem.Instancia.PubliqueMensagem
            ("Sincronização das Marcas Selecionadas", "As marcas selecionadas foram sincronizadas com sucesso!", EnumeradorTipoMensagem.INFORMATIVA);
    }

    public IList<IMarca> CarregarMarcasSincronizadas()
    {
        IFachadaSincronizacoesEcommerce fachada = ObtenhaFachadaSinconizacoesEcommerce();
        _atuais = fachada.ObtenhaMarcasSincronizadas();
        _sincronizadas = new List<IMarca>(_atuais);
        return _atuais;
    }

    public void IniciaDados()
    {
        ((IFormularioSicrinizadorMarcasEcommerce)_tela).AtualizaGrid(CarregarMarcasSincronizadas());
    }

    public void RemoveMarcaGrid()
    {
        // An already synchronized brand becomes a pending deletion. A brand added since the last
        // sync is simply dropped from the pending inserts, so nothing is sent for it.
        if (_sincronizadas.Contains(Marca))
            _excluidas.Add(Marca);
        else
            _inseridas.Remove(Marca);

        IList<IMarca> objetos = ((IFormularioSicrinizadorMarcasEcommerce)_tela).ObtenhaMarcas();
        // The grid receives a new copy of the list after the removal, and an empty grid clears the
        // controls.
        objetos.Remove(_marca);
        ((IFormularioSicrinizadorMarcasEcommerce)_tela).AtualizaGrid(new List<IMarca>(objetos));
        if (objetos.Count == 0)
            LimpeControles();
    }

    public void AdicioneMarcaGrid()
    {
        IList<IMarca> marcas = ((IFormularioSicrinizadorMarcasEcommerce)_tela).ObtenhaMarcas();
        string logomarca = ObtenhaComponente("txtNomeImagemLogomarca").Valor;
        // Contains and IndexOf rely on IMarca equality. When an equal brand is already in the
        // grid, that grid instance becomes the current brand and is the one updated.
        if (!marcas.Contains(Marca))
            marcas.Add(Marca);
        else
            Marca = marcas[marcas.IndexOf(Marca)];

        Marca.Logomarca = logomarca;
        Marca.Status = true;
        ((IFormularioSicrinizadorMarcasEcommerce)_tela).AtualizaGrid(new List<IMarca>(marcas));

        // Adding back a brand that was removed earlier cancels its pending deletion.
        if (_excluidas.Contains(Marca))
            _excluidas.Remove(Marca);

        // Only brands missing from the last synced set are queued as inserts, and each only once.
        if (!_sincronizadas.Contains(Marca) && !_inseridas.Contains(Marca))
            _inseridas.Add(Marca);
    }

    public void SetDadosMarca(IFornecedor fabricante)
    {
        Marca = CriadorConceitosEcommerce.CrieMarca();
        // The supplier's corporate name goes to both the name field and the new brand; setting
        // Marca has already shown the new brand's empty values.
        Marca.Nome = ObtenhaComponente("txtNomeMarca").Valor = fabricante.RazaoSocial;
        Marca.Codigo = fabricante.Codigo.ToString();            
    }

    public void ApresentarDadosMarca()
    {
        if (_marca != null)
        {
            ObtenhaComponente("txtNomeMarca").Valor = _marca.Nome;
            ObtenhaComponente("txtNomeImagemLogomarca").Valor = _marca.Logomarca;
        }
    }

    private IFachadaSincronizacoesEcommerce ObtenhaFachadaSinconizacoesEcommerce()
    {
        return CriadorFachadaSincronizacoesEcommerce.CrieFachadaSincronizacoesEcommerce();
    }
}
}
