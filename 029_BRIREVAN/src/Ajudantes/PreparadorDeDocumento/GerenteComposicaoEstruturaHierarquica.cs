/*
 * Builds and measures the tree of data rows held by a document. AdicioneInformacao takes raw rows
 * whose first column names a layout record. It checks each row against that record's
 * multiplicidade and fields, wraps each accepted row in a data node, and appends the node either
 * to the document's block list or to the parent node's descendants. The NumeroLinhas overloads
 * count those nodes, recursing through descendants. One shared instance is exposed through
 * Instancia, and its Documento must be set first because every method reads it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using BRIREVAN.Ajudantes.Estrategias;
using BRIREVAN.Interfaces;
using BRIREVAN.InterfacesNegocio;
using BRIREVAN.Constantes;
using BRIREVAN.Enumeradores;
using BRIREVAN.Fabricas;
using BRIREVAN.Excecoes;

namespace BRIREVAN.Ajudantes.PreparadorDeDocumento
{
    public class GerenteComposicaoEstruturaHierarquica 
    {
        private IDocumento _documento;

        public IDocumento Documento
        {
            get { return _documento; }
            set { _documento = value; }
        }
        public Formatacao.DelagateFromatacao.DelegateSeparador ObtenhaSeparador()
        {
            return Documento.Separador;
        }

        /// <summary>
        /// Sums the counts of every block of the document, so the total includes stored rows at any
        /// depth.
        /// </summary>
        public int NumeroLinhas()
        {
            int total = 0;

            foreach (var blc in _documento.Blocos)
            {
                total+= NumeroLinhas(blc);
            }
            return total;
        }

        /// <summary>
        /// Counts the block's top-level rows plus all their descendants, and a block with no entry
        /// in DadosBlocos counts 0. Example: two rows, where the first has three children with one
        /// grandchild each and the second has an empty list, gives 2 + (3 + 3) + 0 = 8.
        /// </summary>
        public int NumeroLinhas(IBloco bloco)
        {

            if (!_documento.DadosBlocos.ContainsKey(bloco.Identificador)) 
                return 0;

            IList<IDadosInformacaoDigital> lstDados = _documento.DadosBlocos[bloco.Identificador];
            int total = 0;
            if (lstDados != null)
            {
                total = lstDados.Count;
                // Each top-level row's Descendentes is read without a null check, so it must hold
                // at least an empty list.
                foreach (var iDadosInformacaoDigital in lstDados)
                    total += ContaRegistrosRecursivo(iDadosInformacaoDigital.Descendentes);
            }

            return total;
        }

        /// <summary>
        /// Adds the list's own count to the recursive counts of each entry's descendants, and
        /// entries whose Descendentes is null or empty add nothing more.
        /// </summary>
        private int ContaRegistrosRecursivo(IList<IDadosInformacaoDigital> lst)
        {
            int total = lst.Count;
            foreach (var dadosInformacaoDigital in lst)
            {
                if (dadosInformacaoDigital.Descendentes != null && dadosInformacaoDigital.Descendentes.Count > 0)
                {
                    total += ContaRegistrosRecursivo(dadosInformacaoDigital.Descendentes);
                }
            } 
            return total;
        }

        public int NumeroLinhas(IRegistro registro)
        {
            return _documento.ObtenhaDadosRegistro(registro).Count;
        }
        
        /// <summary>
        /// The single instance is created eagerly, so every caller shares whichever document was
        /// assigned to Documento last.
        /// </summary>
        private static readonly GerenteComposicaoEstruturaHierarquica _instancia = new GerenteComposicaoEstruturaHierarquica();

        public static GerenteComposicaoEstruturaHierarquica Instancia
        {
            get { return _instancia; }
        }
        
        /// <summary>
        /// Returns only the rows accepted here, in input order, while also appending each one to
        /// its place in the document tree. A null input returns an empty list, and rows that fail
        /// ValideRegistro are dropped without notice.
        /// </summary>
        public IList<IDadosInformacaoDigital> AdicioneInformacao(IList<ArrayList> registros,IDadosInformacaoDigital dadoPai)
        {
            IList<IDadosInformacaoDigital> chain = new List<IDadosInformacaoDigital>();
            IList<IDadosInformacaoDigital> Lista = new List<IDadosInformacaoDigital>();
            if (registros==null) return chain;
            foreach (var registro in registros)
            {
                // Column 0 of each raw row carries the identifier used to look up the row's layout
                // record.
                var registroreferencia = _documento.ObtenhaRegistro(registro[0].ToString());
                // The check counts every row in the batch, whatever record each row names. Any
                // batch of two or more rows therefore throws once it reaches a row whose record is
                // Unico.
                ConferirCompatibilidadeLayout(registroreferencia, registros);
                // Top-level records (with no Ancestral) attach to the block list obtained from the
                // document, while child records attach to dadoPai.Descendentes, so dadoPai must be
                // non-null for them.
                chain = (registroreferencia.Ancestral == null ? _documento.ObtenhaDadosBloco(registroreferencia) : dadoPai.Descendentes);
                if (ValideRegistro(registro,registroreferencia))
                {
                    var DadoPadrao =FabricaDeEntidadeNegocio.ObtenhaInstancia().CrieDadosInformacaoDigital(registroreferencia,registroreferencia.Ancestral);
                    DadoPadrao.Valor = FabricaDeEntidadeNegocio.ObtenhaInstancia().CrieValorRegistro();
                    DadoPadrao.Ancestral = dadoPai;
                    // Each layout field reads the column at Numero - 1, so field numbers are
                    // one-based; field 1 reads column 0, the identifier column.
                    foreach (var campo in registroreferencia.Campos)
                        DadoPadrao.Valor.AdicioneValorCampo(campo.Numero, FabricaDeEntidadeNegocio.ObtenhaInstancia().CrieValorCampo(registro[campo.Numero-1].ToString(), campo, false));

                    // Columns beyond the layout's field count are kept without a field reference.
                    // Example: 4 fields and a 6-column row store columns 4 and 5 under keys 5 and
                    // 6.
                    for (int counter = registroreferencia.Campos.Count(); counter < registro.Count; counter++)
                        DadoPadrao.Valor.AdicioneValorCampo(counter + 1, FabricaDeEntidadeNegocio.ObtenhaInstancia().CrieValorCampo(registro[counter].ToString(),null,true));
                    
                    Lista.Add(DadoPadrao);

                    // When there is no target list, the row is still returned in the result but
                    // only reported on the console, not stored in the tree.
                    if (chain != null) chain.Add(DadoPadrao);
                    else Console.WriteLine("Tentativa de inserir uma informação  \\r\\n sem um registro de referencia pai!");
                }
            }
            return Lista;
        }

        /// <summary>
        /// Rejects a batch of more than one row when the record is Unico, or when it is UmParaUm
        /// and top-level. Other multiplicidades and single-row batches pass.
        /// </summary>
        private void ConferirCompatibilidadeLayout(IRegistro registro , IList<ArrayList> registros)
        {
            if (registros.Count > 1 && registro.Multiplicidade.Equals(EnumeradorMultiplicidade.Unico)) throw new RegistroIncompativelException(registro.Identificador);
            if (registros.Count > 1 && registro.Multiplicidade.Equals(EnumeradorMultiplicidade.UmParaUm) && registro.Ancestral == null) throw new RegistroIncompativelException(registro.Identificador);

        }

        private IList<IDadosInformacaoDigital> ObtenhaDescedentes(IRegistro reg, IList<IDadosInformacaoDigital> dados)
        {
            AgregadoAbstrato<IDadosInformacaoDigital> agregado = new AgregadoConcreto<IDadosInformacaoDigital>(dados.ToList());

            IteradorAbstrato<IDadosInformacaoDigital> itr = agregado.CreateIterator();

            return ObtenhaDescendentesRecursivo(reg, itr.First(), itr);

        }

        private IList<IDadosInformacaoDigital> ObtenhaDescendentesRecursivo(IRegistro registro, IDadosInformacaoDigital item,
                                                                            IteradorAbstrato<IDadosInformacaoDigital> itr)
        {
            if (item.Referencia.Equals(registro)) return item.Descendentes;
            if (itr.HasNext())return ObtenhaDescendentesRecursivo(registro, itr.Next(), itr);
            if (item.Descendentes.Count > 0)
            {
                AgregadoConcreto<IDadosInformacaoDigital> ag = new AgregadoConcreto<IDadosInformacaoDigital>(item.Descendentes.ToList());
                IteradorAbstrato<IDadosInformacaoDigital> ite = ag.CreateIterator();
                return ObtenhaDescendentesRecursivo(registro, ite.First(), ite);    
            }
            return null;
        }

        /// <summary>
        /// An empty value fails only when the field's Saida is Obrigatorio; any non-empty value
        /// passes.
        /// </summary>
        private bool ValideInformacao(object informacao, ICampo campo)
        {
            return !string.IsNullOrEmpty(informacao.ToString()) || !campo.Saida.Equals(JalteTia.Enumeradores.DominioProblema.EnumeradorObrigatoriedade.Obrigatorio);
        }

        /// <summary>
        /// A row shorter than the layout or with an empty mandatory field is refused; extra columns
        /// beyond the layout are kept (AdicioneInformacao stores them without a field). Fields numbered
        /// beyond the row length are reported to the console and skipped instead of read.
        /// </summary>
        private bool ValideRegistro(ArrayList registro, IRegistro referencia)
        {
            // Example: with 5 fields and a 4-column row, ok starts false and stays false, while
            // field 5 is logged as out of bounds.
            bool ok = registro.Count >= referencia.Campos.Count();
            foreach (var campo in referencia.Campos)
            {
                if (campo.Numero <= registro.Count)
                    ok &= ValideInformacao(registro[campo.Numero-1], campo);
                else Console.WriteLine("O numero do campo está fora dos limites do Array :" + campo.Mnemonico + "-" + campo.Descricao);
            }
            return ok;
        }
    }
}
