/*
 * Builds and fills fiscal SPED documents in two stages: MontaSPEDFiscal loads the block and
 * register layout from XML through a parser chosen by document type, and PopularSPEDFiscal later
 * registers branch connections and picks a data strategy. PreencherRegistrosDocumento then
 * prepares connections for the session context and walks each block's register tree without
 * recursion, using InformacaoDaIteracao frames kept on an EstruturaPilha stack. Each frame pairs
 * an iterator over sibling registers with an iterator over the parent data rows, so child
 * registers are loaded against each parent row. The strategy instance and the connection context
 * are shared by the whole walk.
 */
using System;
using System.Collections.Generic;
using BRIREVAN.Ajudantes.PreparadorDeDocumento;
using static BRIREVAN.Ajudantes.PreparadorDeDocumento.MotorCargaDeDocumento;
using SPED.PrototipoCriador.Interfaces.Formatadores;
using BRIREVAN.Interfaces;
using BRIREVAN.InterfacesNegocio;
using JalteTia.Apresentacao.Dinamica.Intefaces;
using JalteTia.Utilitarios;
using JalteTia.Apresentacao.Dinamica;
using BRIREVAN.Constantes;
using JalteTia.Persistencia.ConexaoBancoDados;
using JalteTia.Persistencia.Entidades;
using JalteTia.Integracao.Contexto;
using BRIREVAN.Uteis;
using SPED.FachadaPersistencia.Fachadas.Estrategias;
using BRIREVAN.Fabricas;
using BRIREVAN.Enumeradores;
using BRIREVAN.Ajudantes.Estrategias;

namespace SPED.FachadaPersistencia.Fachadas.Ajudante
{
    public class MotorGeracaoSPEDFiscal : MotorCargaDeDocumento
    {
        public static IDocumento MontaSPEDFiscal(IDocumento doc
             , System.Xml.XmlDocument xml)

        {
            // ret and doc are the same reference, so the returned document carries the blocks
            // assigned below.
            IDocumento ret = doc;


            // The factory selects the parser from doc.TipoDocumento.
            IParserLayoutDocumento<IEstrategiaDefinicaoFormatadorSPED>
                parser = BRIREVAN.Fabricas.FabricaDeConceitosBRIREVAN<IEstrategiaDefinicaoFormatadorSPED>.CrieParserDocumento(doc.TipoDocumento);
            // Replaces any blocks the document already held with those read from the layout XML.
            doc.Blocos = parser.CarregueBlocos(xml);
            return ret;
        }


        /// <summary>
        /// Must run after the layout is loaded, because the fill below iterates doc.Blocks.
        /// </summary>
        public static IDocumento PopularSPEDFiscal(IDocumento doc)
        {
            IList<JalteTia.Persistencia.Entidades.IdentificadorDadosConexao> remoteIdentifierList = null;
            // Branch connection identifiers are optional: when the context holds none, no extra
            // connections are registered.
            if (BRIREVAN.Uteis.Contexto.Get(SPED.PrototipoCriador.Uteis.Enumeradores.EIdentificadoresContexto.CNX_FILIAIS) != null)
                remoteIdentifierList = (IList<JalteTia.Persistencia.Entidades.IdentificadorDadosConexao>)BRIREVAN.Uteis.Contexto.Get(SPED.PrototipoCriador.Uteis.Enumeradores.EIdentificadoresContexto.CNX_FILIAIS);

            if (remoteIdentifierList != null)
                foreach (IdentificadorDadosConexao idDC in remoteIdentifierList)
                    GerenteContexto.Instancia.AdicioneIdientificadorConexaoTodosContextos(idDC);

            // Only SPED_FISCAL_ICMS selects the ICMS strategy; every other document type falls to
            // the PIS/COFINS strategy.
            if (doc.TipoDocumento.Equals(EnumeradorTipoDocumento.SPED_FISCAL_ICMS))
            {
                EstrategiaObtencaoDadosSPEDFiscalICMS est = new EstrategiaObtencaoDadosSPEDFiscalICMS();

                PreencherRegistrosDocumento(doc, est);
            }
            else
            {
                EstrategiaObtencaoDadosSpedFiscalPiscofins est = new EstrategiaObtencaoDadosSpedFiscalPiscofins();
                PreencherRegistrosDocumento(doc, est);
            }
            
            return doc;
        }


        static void PreencherRegistrosDocumento(IDocumento documento, EstrategiaAbstrataObtencaoDados estrategia)
        {
            // Connections are prepared once for the session's module context and shared by every
            // block.
            ContextoModulo contexto = GerenteContexto.Instancia.ObtenhaContextoModuloSessao();
            GerenteConexao.PrepareContextoConexao(contexto);
            // Top-level registers of a block have no parent data, hence the null parent argument.
            foreach (IBloco bloco in documento.Blocos)
                PreencherInformacoesRegistrosDescendentes(documento, null, estrategia, bloco
                        , bloco.Registros, contexto);
            // Connections are closed only after all blocks are filled, since the walk keeps using
            // the same context.
            GerenteConexao.FecharConexoes(contexto);
        }


        /// <summary>
        /// Walks a register tree depth first with an explicit stack instead of recursion. The
        /// strategy loads rows for each register; when a register has descendants and yields rows,
        /// the current frame is pushed and a new frame iterates the descendants against those rows
        /// as parents. When a frame runs out, the previous frame is popped and resumed; the walk
        /// ends when Pop returns null on an empty stack.
        /// </summary>
        static void PreencherInformacoesRegistrosDescendentes(IDocumento documento
                        , IDadosInformacaoDigital dadoPai
                        , EstrategiaAbstrataObtencaoDados estrategia
                        , IBloco bloco, IList<IRegistro> lista, ContextoModulo contexto)
        {
            EstruturaPilha pilha = new EstruturaPilha();
            InformacaoDaIteracao inf = new InformacaoDaIteracao();
            // The root frame has no parent-data iterator, so ObtenhaRegistro simply steps through
            // the block's registers.
            inf.ItrRegs = new IteradorDeElemento<IRegistro>(new AgregadoConcreto<IRegistro>(lista));

            do
            {
                do
                {

                    IRegistro reg = inf.ObtenhaRegistro();

                    // A null register means the current frame has nothing left, so control drops
                    // to the pop below.
                    if (reg == null)
                    {
                        break;
                    }

                    // Reading ProximoDadoPai calls Next on the parent iterator, so each call pairs
                    // this register with the following parent row; at the root it yields null.
                    IList<IDadosInformacaoDigital> lstep = estrategia.CarregueRegistro(documento, bloco, reg, inf.ProximoDadoPai);

                    // Descending needs both child definitions and at least one loaded row; a
                    // register whose load returns no rows skips its whole subtree.
                    if (reg.Descendentes != null
                            && reg.Descendentes.Count > 0
                            && lstep != null && lstep.Count > 0)
                    {

                        // The current frame is saved before being replaced so its remaining
                        // siblings resume after the subtree.
                        pilha.Push(inf);
                        inf = new InformacaoDaIteracao();
                        inf.ItrDadosPai = new IteradorDeElemento<IDadosInformacaoDigital>(new AgregadoConcreto<IDadosInformacaoDigital>(lstep));
                        inf.ItrRegs = new IteradorDeElemento<IRegistro>(new AgregadoConcreto<IRegistro>(reg.Descendentes));

                    }
                } while (inf.Continuar());

                // Pop returns null once the stack is empty, which is the exit condition of the
                // outer loop.
                InformacaoDaIteracao inf2 = pilha.Pop();

                inf = inf2;

            } while (inf != null);

        }


    }

    /// <summary>
    /// One level of the tree walk: the sibling registers being visited and, below the root, the
    /// parent rows they are loaded against.
    /// </summary>
    public class InformacaoDaIteracao
    {
        IteradorDeElemento<IRegistro> _itrRegs;
        IteradorDeElemento<IDadosInformacaoDigital> _itrDadosPai;

        internal IteradorDeElemento<IRegistro> ItrRegs { get => _itrRegs; set => _itrRegs = value; }
        internal IteradorDeElemento<IDadosInformacaoDigital> ItrDadosPai { get => _itrDadosPai; set => _itrDadosPai = value; }
        internal IDadosInformacaoDigital DadoPai { get => _itrDadosPai != null ? _itrDadosPai.CurrentItem() : null; }
        /// <summary>
        /// Unlike DadoPai, each read calls Next and so moves the parent iterator; both are null at
        /// the root.
        /// </summary>
        internal IDadosInformacaoDigital ProximoDadoPai { get => _itrDadosPai != null ? _itrDadosPai.Next() : null; }

        /// <summary>
        /// While parent rows remain, the same register is returned again so it is loaded once per
        /// row; when they run out, the parent iterator is restarted for the next register and the
        /// register iterator moves on.
        /// </summary>
        internal IRegistro ObtenhaRegistro()
        {
            if (_itrDadosPai == null)
                return _itrRegs.Next();
            else if (_itrDadosPai.HasNext())
                return _itrRegs.CurrentItem();
            else
            {
                _itrDadosPai.Restart();
                return _itrRegs.Next();
            }
        }
        /// <summary>
        /// A frame continues while either registers or parent rows remain.
        /// </summary>
        internal Boolean Continuar()
        {
            return _itrRegs.HasNext() || (_itrDadosPai != null && _itrDadosPai.HasNext());
        }


    }

    /// <summary>
    /// Stack of iteration frames keyed by depth; topo is -1 when empty.
    /// </summary>
    public class EstruturaPilha
    {
        private IDictionary<int, InformacaoDaIteracao> _pilha = new Dictionary<int, InformacaoDaIteracao>();
        private int topo = -1;
        /// <summary>
        /// Popped slots stay in the dictionary until a later Push at the same depth overwrites
        /// them.
        /// </summary>
        public void Push(InformacaoDaIteracao item)
        { _pilha[++topo] = item; }

        /// <summary>
        /// Returns null rather than throwing when empty, which the traversal relies on to stop.
        /// </summary>
        public InformacaoDaIteracao Pop()
        { return (Vazia()) ? null : _pilha[topo--]; }

        public Boolean Vazia()
        { return (topo == -1); }
    }

}
