using System;
using System.Xml;
using System.Collections.Generic;
using JalteTia.Enumeradores.DominioProblema;
using JalteTia.DominioProblema.Sistema;
using JalteTia.Distribuicao;
using JalteTia.Globalizacao;
using JalteTia.Utilitarios.Parametrizacao;
using SO = JalteTia.Persistencia.Entidades;

namespace JalteTia.Utilitarios
{
    public class PropriedadesAplicacao
    {
        /// <summary>
        /// Built during static initialization, so a missing configuration variable or file surfaces
        /// as a TypeInitializationException on first use of the class.
        /// </summary>
        private static PropriedadesAplicacao _instancia = new PropriedadesAplicacao(new UtilitarioDeXML(UtilitarioSistema.PastaConfiguracao, @"Propriedades.SistemaSabre.xml"));

        private UtilitarioDeXML _xmlConfiguracoes;
        private ConfiguracoesBasicasAplicacao _configuracoes = new ConfiguracoesBasicasAplicacao();

        public static PropriedadesAplicacao Instancia
        {
            // When the instance has been set to null, each get builds and returns a new instance
            // from the file without storing it.
            get { return _instancia ?? new PropriedadesAplicacao(new UtilitarioDeXML(UtilitarioSistema.PastaConfiguracao, @"Propriedades.SistemaSabre.xml")); }
            set { _instancia = value; }
        }

        public ConfiguracoesBasicasAplicacao Configuracoes
        {
            get { return _configuracoes; }
            set { _configuracoes = value; }
        }

        internal bool Carregado { get; set; }
        
        protected PropriedadesAplicacao(UtilitarioDeXML xmlConfiguracoes)
        {
            _xmlConfiguracoes = xmlConfiguracoes;
            // Loading runs inside the constructor, so the UtilitarioDeXML passed in must already
            // hold its document.
            CarregarConfiguracoes();
        }

        private void CarregarConfiguracoes()
        {
            // The culture is read first and is also assigned to Cultura.Local before the other
            // values are read.
            Cultura.Local = _configuracoes.Cultura = ObtenhaCultura();
            _configuracoes.Nome = ObtenhaIdentificadorModulo();
            _configuracoes.Versao = ObtenhaVersaoAtual();
            _configuracoes.ObjetosDistribuidos = ObtenhaDistribuicaoServidor();
            _configuracoes.ListaIdentificadores = ObtenhaIDConexao();
            _configuracoes.DicionarioAssmblies = ObtenhaListaAssemblies();
            _configuracoes.UrlAplicacao = ObtenhaCaminhoDaAplicacao();
            _configuracoes.ArquivoConfigServidor = ObtenhaArquivoConfiguracaoServidor();
            _configuracoes.DicionarioParametros = ObtenhaParametrosAplicacao();
        }

        private SinalizadorVersao ObtenhaVersaoAtual()
        {
            const string caminho = @"//PropriedadesSistema/Versao";

            XmlNode node = _xmlConfiguracoes.XmlDoc.SelectSingleNode(caminho);

            return new SinalizadorVersao(node != null ? node.InnerText : "0.0.0.0");
        }

        public SinalizadorVersao ObtenhaNovaVersao()
        {
            const string caminho = @"//AtualizadorSabre/AtualizacaoBancoDados/ScriptsPorVersao/Scripts";

            XmlNode node = _xmlConfiguracoes.XmlDoc.SelectSingleNode(caminho);

            return new SinalizadorVersao(node != null ? node.InnerText : "0.0.0.0");
        }

        private string ObtenhaArquivoConfiguracaoServidor()
        {
            const string caminho = @"//PropriedadesSistema/ServidorAplicacao";

            XmlNode node = _xmlConfiguracoes.XmlDoc.SelectSingleNode(caminho);

            return node != null ? node.InnerText : "";
        }

        private IDictionary<string, ParametroAplicacao> ObtenhaParametrosAplicacao()
        {
            IDictionary<string, ParametroAplicacao> parametros = new Dictionary<string, ParametroAplicacao>();

            const string caminho = @"//PropriedadesSistema/ParametrosAplicacao/Parametro";

            XmlNodeList nodes = _xmlConfiguracoes.XmlDoc.SelectNodes(caminho);

            foreach (XmlNode node in nodes)
            {
                // Each Parametro needs nome and descricao attributes, and each child needs id,
                // valor and tipo. The tipo text is mapped through
                // EnumeradorTipoValorParametro.ObtenhaItem.
                ParametroAplicacao parametro = new ParametroAplicacao(node.Attributes["nome"].Value, node.Attributes["descricao"].Value);

                foreach (XmlNode filho in node.ChildNodes)
                    GerenteParametrizacao.AdicioneValorParametro(parametro, filho.Attributes["id"].Value, filho.Attributes["valor"].Value, EnumeradorTipoValorParametro.ObtenhaItem(filho.Attributes["tipo"].Value));

                // Parameters are keyed by name; a repeated name makes Dictionary.Add throw
                // ArgumentException.
                parametros.Add(parametro.Nome, parametro);
            }

            return parametros;
        }

        private string ObtenhaCultura()
        {
            const string caminho = @"//PropriedadesSistema/Cultura";

            XmlNode node = _xmlConfiguracoes.XmlDoc.SelectSingleNode(caminho);

            // Unlike the other readers there is no fallback here: the Cultura element and its
            // local attribute must exist.
            return node.Attributes["local"].Value;
        }

        private string ObtenhaCaminhoDaAplicacao()
        {
            const string caminho = @"//PropriedadesSistema/Localizacao";

            XmlNode node = _xmlConfiguracoes.XmlDoc.SelectSingleNode(caminho);

            return node != null ? node.InnerText : "";
        }

        private bool ObtenhaDistribuicaoServidor()
        {
            // The predicate selects only a Servidor element that has an estahRemoto attribute. Its
            // value goes through Convert.ToBoolean, which accepts "true" or "false" in any letter
            // case.
            const string caminho = @"//PropriedadesSistema/Distribuicao/Servidor[@estahRemoto]";

            XmlNode node = _xmlConfiguracoes.XmlDoc.SelectSingleNode(caminho);

            return Convert.ToBoolean(node.Attributes["estahRemoto"].Value);
        }

        private bool AssemblyEstahNoCliente(XmlNode asm)
        {
            return Convert.ToBoolean(asm.Attributes["cliente"].Value);
        }

        private bool AssemblyEstahNoServer(XmlNode asm)
        {
            return Convert.ToBoolean(asm.Attributes["server"].Value);
        }

        private IDictionary<string, IList<AssemblyModulo>> ObtenhaListaAssemblies()
        {
            IDictionary<string, IList<AssemblyModulo>> dicionario = new Dictionary<string, IList<AssemblyModulo>>();

            XmlNodeList nodeMoludlos = _xmlConfiguracoes.XmlDoc.SelectNodes(@"//PropriedadesSistema/AssembliesSistema/Modulo");

            foreach (XmlNode nodeModulo in nodeMoludlos)
            {
                // Module ids become dictionary keys, so two modules with the same id make Add
                // throw.
                string idmodulo = nodeModulo.Attributes.GetNamedItem("id").Value;

                XmlNodeList nodeAssemblies = nodeModulo.ChildNodes;

                IList<AssemblyModulo> assemblies = new List<AssemblyModulo>();

                foreach (XmlNode nodeAssembly in nodeAssemblies)
                {
                    string nomeAssembly = nodeAssembly.Attributes.GetNamedItem("nome").Value;

                    // The assembly name is passed twice, and the cliente and server attributes
                    // become the two placement flags.
                    AssemblyModulo asm = new AssemblyModulo(AssemblyEstahNoCliente(nodeAssembly), AssemblyEstahNoServer(nodeAssembly), nomeAssembly, nomeAssembly);

                    assemblies.Add(asm);
                }

                dicionario.Add(idmodulo, assemblies);
            }

            return dicionario;
        }

        private IList<SO.IdentificadorDadosConexao> ObtenhaIDConexao()
        {
            IList<SO.IdentificadorDadosConexao> identificadores = new List<SO.IdentificadorDadosConexao>();

            const string caminho = @"//PropriedadesSistema/Conexao/IDBancoDados";

            XmlNodeList nodes = _xmlConfiguracoes.XmlDoc.SelectNodes(caminho);

            // Despite its name, primeiro turns true once the first identifier has been read, so
            // only the first IDBancoDados gets EhPadrao true. For three nodes the flags are true,
            // false, false.
            Boolean primeiro = false;

            foreach (XmlNode node in nodes)
            {
                SO.IdentificadorDadosConexao id = new SO.IdentificadorDadosConexao();
                id.EhPadrao = (!primeiro);
                primeiro = true;
                // InnerXml keeps any markup inside the element, not only its text.
                id.Identificador = node.InnerXml;

                identificadores.Add(id);
            }
                        
            return identificadores;
        }

        private void IniciarCultura()
        {
            Cultura.Local = ObtenhaCultura();
        }

        private string ObtenhaIdentificadorModulo()
        {
            const string caminho = @"//PropriedadesSistema/NomeSistema";

            XmlNode node = _xmlConfiguracoes.XmlDoc.SelectSingleNode(caminho);

            // A missing NomeSistema element gives an empty name.
            return node != null && node.InnerText != null ? node.InnerText : "";
        }
    }
}
