/*
 * Reads a layout XML into blocks, records and fields. CarregueBlocos creates one block per Bloco
 * element, then loads that block's Registro children as a tree. CarregueRegistrosRecursivo walks
 * siblings with an iterator, builds each record with its Campo fields, and recurses into nested
 * Registro elements with that record as parent. Attribute codes are mapped to enums by the static
 * switch methods. Formatters and the separator come from a strategy that the factory supplies for
 * T.
 */
using BRIREVAN.Ajudantes.Estrategias;
using BRIREVAN.Ajudantes.Interfaces;
using BRIREVAN.Constantes;
using BRIREVAN.Enumeradores;
using BRIREVAN.Fabricas;
using BRIREVAN.Interfaces;
using BRIREVAN.InterfacesNegocio;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace BRIREVAN.Ajudantes.PreparadorDeDocumento
{
    public class ParserLayoutDocumento<T> : IParserLayoutDocumento<T>
    {
        IList<IBloco> IParserLayoutDocumento<T>.CarregueBlocos(XmlDocument xml)
        {
            var lstBlocos = new List<IBloco>();
            // //Bloco matches Bloco elements anywhere in the file, in document order. Each one
            // needs idx, descricao and ordenacao attributes, because a missing attribute is null
            // and reading .Value on it throws.
            var objeto = xml.SelectNodes("//Bloco").Cast<XmlNode>();
            // The projection is deferred and runs when ToList builds the aggregate on the next
            // line.
            var lstBloc = objeto.Select(node => FabricaDeEntidadeNegocio.ObtenhaInstancia().CrieBloco(node.Attributes["idx"].Value, node.Attributes["descricao"].Value,ObtenhaTipoOrdenacao(node.Attributes["ordenacao"].Value)));
            var iterBloco = new AgregadoConcreto<IBloco>(lstBloc.ToList()).CreateIterator();
            var blc = iterBloco.First();

            // First has already taken index 0, so the body handles the current block and then Next
            // advances. Example: with 3 blocks the body runs for indexes 0, 1 and 2, then Next
            // moves to 3 and IsDone ends the loop.
            for (; !iterBloco.IsDone(); blc = iterBloco.Next())
            {
                lstBlocos.Add(blc);
                // Records are matched by the block's idx, so each Bloco needs a unique idx for its
                // records to stay separate.
                blc.Registros = CarregueRegistros(xml, blc.Identificador,blc);
            }
            return lstBlocos;
        }

        public IList<IRegistro> CarregueRegistros(XmlDocument xml, string idxBloco, IBloco bloco)
        {
            var lstRegistros = new List<IRegistro>();
            var nodeLst = xml.SelectNodes(string.Format("//Bloco[@idx='{0}']/Registro", idxBloco));
            return nodeLst == null ? lstRegistros : CarregeArvoreRegistros(nodeLst.Cast<XmlNode>().ToList(), bloco);
        }

        private IList<IRegistro> CarregeArvoreRegistros(IList<XmlNode> lista, IBloco bloco)
        {
            var itr =
                new AgregadoConcreto<XmlNode>(lista.ToList()).CreateIterator();

            // A block's top-level records get a null parent.
            return CarregueRegistrosRecursivo(itr.First(), null, bloco, itr);
        }

        /// <summary>
        /// Builds the current node's record and its subtree, then recurses with Next for the
        /// remaining siblings. Each level inserts its record at position 0, which keeps document
        /// order. Example: for nodes R1 and R2, the R2 call gets an empty list once Next passes the
        /// end and inserts R2, then the R1 call puts R1 in front. Recursion depth grows with the
        /// number of siblings.
        /// </summary>
        private IList<IRegistro> CarregueRegistrosRecursivo(XmlNode item, IRegistro pai, IBloco bloco, IteradorAbstrato<XmlNode> itr)
        {
            // Ends the sibling chain once Next has moved past the last node.
            if (itr.IsDone()) return new List<IRegistro>();


            var registro = MonteRegistro(item, bloco, pai);

            if (!itr.IsDone())
            {
                // Nested Registro elements are found by this record's idx through a root-based
                // search, not by position under this node.
                var lstGrandFilhos = ObtenhaNosRegistroFilhos(item, registro.Identificador);
                if (lstGrandFilhos.Count > 0)
                {
                    var subitr = new AgregadoConcreto<XmlNode>(lstGrandFilhos).CreateIterator();
                    // Children get this record as Ancestral and their own iterator, so this
                    // level's sibling walk is unaffected.
                    registro.Descendentes = CarregueRegistrosRecursivo(subitr.First(), registro, bloco, subitr);
                }

                // Later siblings share the same parent, pai.
                var lstRegistros = CarregueRegistrosRecursivo(itr.Next(), pai, bloco, itr);
                lstRegistros.Insert(0, registro);
                return lstRegistros;
            }
            return new List<IRegistro>();
        }

        private IList<XmlNode> ObtenhaNosRegistroFilhos(XmlNode node, string registroref)
        {

            // An XPath starting with // selects from the document root even when evaluated on a
            // node, so this covers every Registro with this idx anywhere in the file.
            string xpath = string.Format("//Registro[@idx='{0}']/Registro", registroref);
            var nodelst = node.SelectNodes(xpath);
            return nodelst != null ? nodelst.Cast<XmlNode>().ToList() : new List<XmlNode>();
        }

        /// <summary>
        /// Requires the idx, descricao, nivel and multiplicidade attributes. nivel goes through
        /// int.Parse, so a non-integer value throws FormatException.
        /// </summary>
        private IRegistro MonteRegistro(XmlNode node, IBloco bloco, IRegistro pai)
        {
            IRegistro registro = FabricaDeEntidadeNegocio.ObtenhaInstancia().CrieRegistro(node.Attributes["idx"].Value,
                                                                              node.Attributes["descricao"].Value,
                                                                              int.Parse(
                                                                                  node.Attributes["nivel"].Value),
                                                                              ObtenhaMultiplicidade(
                                                                                  node.Attributes["multiplicidade"]
                                                                                      .Value),
                                                                              bloco);
            registro.Campos = CarregueCampos(node, registro.Identificador);
            registro.Ancestral = pai;
            return registro;
        }

        /// <summary>
        /// The XPath starts with //, so this collects, in document order, the Campo children of
        /// every Registro with this idx anywhere in the file.
        /// </summary>
        public IList<ICampo> CarregueCampos(XmlNode xml, string idxRegistro)
        {
            var lstCampos = new List<ICampo>();
            var nodeLst = xml.SelectNodes("//Registro[@idx='" + idxRegistro + "']/Campo");
            if (nodeLst == null) return lstCampos;
            var objeto = nodeLst.Cast<XmlNode>();
            // Each field needs all ten attributes read here. formato is read twice: once mapped to
            // the enum, and once passed raw to the strategy for the formatter. The cast of this is
            // needed because ObtenhaFormatador is implemented explicitly.
            var lstCamp = objeto.Select(node => FabricaDeEntidadeNegocio.ObtenhaInstancia().CrieCampo(node.Attributes["nro"].Value, node.Attributes["mnemonico"].Value, node.Attributes["descricao"].Value, ObtenhaFormato(node.Attributes["formato"].Value), node.Attributes["tamanho"].Value, node.Attributes["posicaoInicial"].Value, node.Attributes["posicaoFinal"].Value, node.Attributes["decimais"].Value, ObtenhaObrigatoriedade(node.Attributes["entrada"].Value), ObtenhaObrigatoriedade(node.Attributes["obrigatoriedade"].Value), ((IParserLayoutDocumento<T>)this).ObtenhaFormatador(node.Attributes["formato"].Value), idxRegistro));
            var iterBloco =
                new AgregadoConcreto<ICampo>(lstCamp.ToList()).CreateIterator();
            // The same First-then-Next walk as in CarregueBlocos, copying the fields in their
            // original order.
            var camp = iterBloco.First();

            for (; !iterBloco.IsDone(); camp = iterBloco.Next())
            {
                lstCampos.Add(camp);
            }

            return lstCampos;
        }

        Formatacao.DelagateFromatacao.DelegateSeparador IParserLayoutDocumento<T>.ObtenhaSeparador()
        {
            // The strategy is obtained from the factory for T on every call; the parser keeps none
            // of its own.
            var estrategia = FabricaDeConceitosBRIREVAN<T>.CrieEstrategiaDefinicaoFormatador<T>();
            return estrategia.ObtenhaSeparador();
        }

        Formatacao.DelagateFromatacao.DelegateFormatador IParserLayoutDocumento<T>.ObtenhaFormatador(string formato)
        {
            // Called once per Campo node with the raw formato code, such as TF or DT.
            var estrategia = FabricaDeConceitosBRIREVAN<T>.CrieEstrategiaDefinicaoFormatador<T>();
            return estrategia.ObtenhaFormatador(formato);
        }
        #region Metodosestaticos

        /// <summary>
        /// Unknown codes fall back to AlfaNumerico, and both NR and N give Numerico.
        /// </summary>
        private static JalteTia.Enumeradores.Apresentacao.EnumeradorFormato ObtenhaFormato(string formato)
        {
            switch (formato)
            {
                case "TF":
                    return JalteTia.Enumeradores.Apresentacao.EnumeradorFormato.TextoFormatado;
                case "AN":
                    return JalteTia.Enumeradores.Apresentacao.EnumeradorFormato.AlfaNumerico;
                case "DT":
                    return JalteTia.Enumeradores.Apresentacao.EnumeradorFormato.Data;
                case "HR":
                    return JalteTia.Enumeradores.Apresentacao.EnumeradorFormato.Hora;
                case "NR":
                    return JalteTia.Enumeradores.Apresentacao.EnumeradorFormato.Numerico;
                case "ND":
                    return JalteTia.Enumeradores.Apresentacao.EnumeradorFormato.NumeroDocumento;
                case "PR":
                    return JalteTia.Enumeradores.Apresentacao.EnumeradorFormato.Periodo;
                case "PF":
                    return JalteTia.Enumeradores.Apresentacao.EnumeradorFormato.PontoFlutuante;
                case "N":
                    return JalteTia.Enumeradores.Apresentacao.EnumeradorFormato.Numerico;
                default:
                    return JalteTia.Enumeradores.Apresentacao.EnumeradorFormato.AlfaNumerico;
            }
        }

        /// <summary>
        /// Unknown codes, including an empty attribute, fall back to Obrigatorio, the same as O.
        /// </summary>
        private static JalteTia.Enumeradores.DominioProblema.EnumeradorObrigatoriedade ObtenhaObrigatoriedade(string obrigatoriedade)
        {
            switch (obrigatoriedade)
            {
                case "O":
                    return JalteTia.Enumeradores.DominioProblema.EnumeradorObrigatoriedade.Obrigatorio;
                case "F":
                    return JalteTia.Enumeradores.DominioProblema.EnumeradorObrigatoriedade.Facultativo;
                case "OC":
                    return JalteTia.Enumeradores.DominioProblema.EnumeradorObrigatoriedade.ObrigatorioCondicionado;
                case "N":
                    return JalteTia.Enumeradores.DominioProblema.EnumeradorObrigatoriedade.NaoSeAplica;
                default:
                    return JalteTia.Enumeradores.DominioProblema.EnumeradorObrigatoriedade.Obrigatorio;
            }
        }

        /// <summary>
        /// Unknown codes fall back to Unico, so AdicioneInformacao accepts only single-row batches
        /// for such a record.
        /// </summary>
        private static EnumeradorMultiplicidade ObtenhaMultiplicidade(string multiplicidade)
        {
            switch (multiplicidade)
            {
                case "U":
                    return EnumeradorMultiplicidade.Unico;
                case "V":
                    return EnumeradorMultiplicidade.Varios;
                case "1:N":
                    return EnumeradorMultiplicidade.UmParaN;
                case "I":
                    return EnumeradorMultiplicidade.Indefinido;
                case "1:1":
                    return EnumeradorMultiplicidade.UmParaUm;
                default:
                    return EnumeradorMultiplicidade.Unico;
            }
        }

        /// <summary>
        /// Unknown codes fall back to NENHUMA, the same as N.
        /// </summary>
        private static EnumeradorOrdenacao ObtenhaTipoOrdenacao(string ordenacao)
        {
            switch (ordenacao)
            {

                case "N": return EnumeradorOrdenacao.NENHUMA;
                case "A": return EnumeradorOrdenacao.ASCENDENTE;
                case "D": return EnumeradorOrdenacao.DESCENDENTE;
            }

            return EnumeradorOrdenacao.NENHUMA;
        }
        #endregion
    }
}
