/*
 * Builds read queries over five kinds of invoice header tables and maps each result row to an NFe
 * with its recipient and city. A numeric tipoNFe from 0 to 4 selects the header table, the partner
 * table and the filter. ObtenhaSelectEspecificoComCompleto dispatches to one of two SELECT
 * builders that alias their columns to the same names, so PreencherDominioProblema can read any
 * type. ObtenhaNFe runs that select with a single-note filter, while EfetuaConsultaGenerica runs
 * it without one and appends the generic filtering.
 */
using GalraRex.DominioProblema.Consultas;
using GalraRex.DominioProblema.Movimentacao;
using GalraRex.DominioProblema.Papel;
using JalteTia.DominioProblema;
using JalteTia.Persistencia.Interfaces;
using System;
using System.Collections.Generic;
using System.Text;

namespace GalraRex.FachadaPersistencia.Mapeadores.Movimentacao
{
    /// <summary>
    /// Mapeador de NFe
    /// </summary>
    public class MapeadorNFe : MapeadorCRUD<NFe>
    {
        public MapeadorNFe()
        {
            // Table and key column handed to the MapeadorCRUD base; the queries built in this
            // class name their tables directly instead.
            Tabela = "movimento_nfe";
            CampoIdentificador = "id_nfe";
        }

        /// <summary>
        /// Each CampoDB must match an alias defined in the selects below: MNF for the header, MN
        /// for movimento_nfe, PS for the partner. For tipoNFe 0, EfetuaConsultaGenerica remaps
        /// MN.num_nfe and MNF.numero_nf, because the purchase select has no MN join and calls its
        /// number column numero.
        /// </summary>
        public List<DicionarioConsulta> ObtenhaCamposConsultaGenerica()
        {
            var listaCampos = new List<DicionarioConsulta>();
            listaCampos.Add(new DicionarioConsulta { Rotulo = "Número", CampoDB = "MNF.numero_nf", TipoDado = DradaRix.PrototipoCriador.Uteis.Enumeradores.ETipoDado.INTEIRO });
            listaCampos.Add(new DicionarioConsulta { Rotulo = "Chave de acesso", CampoDB = "MN.num_nfe", TipoDado = DradaRix.PrototipoCriador.Uteis.Enumeradores.ETipoDado.TEXTO });
            listaCampos.Add(new DicionarioConsulta { Rotulo = "Data emissão", CampoDB = "MNF.data_de_emissao", TipoDado = DradaRix.PrototipoCriador.Uteis.Enumeradores.ETipoDado.DATA });

            listaCampos.Add(new DicionarioConsulta { Rotulo = "Código destinatário", CampoDB = "PS.codigo", TipoDado = DradaRix.PrototipoCriador.Uteis.Enumeradores.ETipoDado.INTEIRO });
            listaCampos.Add(new DicionarioConsulta { Rotulo = "Nome destinatário", CampoDB = "PS.razao_social", TipoDado = DradaRix.PrototipoCriador.Uteis.Enumeradores.ETipoDado.TEXTO });
            listaCampos.Add(new DicionarioConsulta { Rotulo = "CPF/CNPJ destinatário", CampoDB = "PS.cgc", TipoDado = DradaRix.PrototipoCriador.Uteis.Enumeradores.ETipoDado.INTEIRO });

            return listaCampos;
        }


        /// <summary>
        /// Returns the header SELECT for tipoNFe, optionally followed by a WHERE that picks one
        /// note; any tipoNFe outside 0 to 4 yields an empty string. Purchase notes (0) are matched
        /// by access key with single quotes doubled, so ab'c becomes 'ab''c'. Every other type is
        /// matched by id_nfe.
        /// </summary>
        private string ObtenhaSelectEspecificoComCompleto(long IdNFe, string chaveAcesso, int tipoNFe, bool inserirCondicao)
        {
            var builderSql = new StringBuilder();
            switch (tipoNFe)
            {  
                case 0: //NFe de compra 
                    builderSql.Append(ObtenhaSelectGenericoCabecalhoCompra("movimento_cabecalho_nota_fiscal_entrada", tipoNFe));
                    if(inserirCondicao)
                        builderSql.Append(" WHERE MNF.chave_acesso_nfe = '" + (chaveAcesso ?? "").Replace("'", "''") + "' ");
                    break;
                // Types 1 and 3 read the same exit table and differ only by saida_dev, 'S' for
                // sales and 'D' for returns. The join in ObtenhaSelectGenericoCabecalho already
                // applies that test, so unfiltered generic queries keep the two apart as well.
                case 1: //Nota fiscal de venda
                    builderSql.Append(ObtenhaSelectGenericoCabecalho("movimento_cabecalho_nota_fiscal_saida", tipoNFe));
                    if (inserirCondicao)
                        builderSql.Append(" WHERE MNF.saida_dev = 'S' AND MN.id_nfe = " + IdNFe);
                    break;
                case 2: //NFe de devolucao
                    builderSql.Append(ObtenhaSelectGenericoCabecalho("movimento_cabecalho_nota_fiscal_devolvida", tipoNFe));
                    if (inserirCondicao)
                        builderSql.Append(" WHERE MN.id_nfe = " + IdNFe);
                    break;
                case 3: //Nota fiscal de devolucao
                    builderSql.Append(ObtenhaSelectGenericoCabecalho("movimento_cabecalho_nota_fiscal_saida", tipoNFe));
                    if (inserirCondicao)
                        builderSql.Append(" WHERE MNF.saida_dev = 'D' AND MN.id_nfe = " + IdNFe);
                    break;
                case 4:
                    builderSql.Append(ObtenhaSelectGenericoCabecalho("movimento_cabecalho_nota_fiscal_cancelada", tipoNFe));
                    if (inserirCondicao)
                        builderSql.Append(" WHERE MN.id_nfe = " + IdNFe);
                    break;

            }

            return builderSql.ToString();
        }


        /// <summary>
        /// Builds the SELECT shared by types 1 to 4, joining the header to movimento_nfe, the
        /// partner and its city. The literal Tipo column carries tipoNFe back as text, so 2 becomes
        /// ('2'), and PreencherDominioProblema reads it as an integer.
        /// </summary>
        private string ObtenhaSelectGenericoCabecalho(string tabela, int tipoNFe)
        {
            var builderSql = new StringBuilder();

            string pesoCampo = "MNF.peso_bruto";
            string tabelaRelacao = "cliente";
            string emissaoPropria = " (true) as EmissaoPropria ";
            string condicaoSaida = tipoNFe == 1 ? " AND MNF.saida_dev = 'S' " : tipoNFe == 3 ? " AND MNF.saida_dev = 'D' " : "";

            // Returned notes (2) use no gross weight column here, so PesoTotal is the literal 0.
            // EmissaoPropria comes from emissao_dev instead of being fixed to true.
            if (tipoNFe == 2)
            {
                pesoCampo = "0";
                emissaoPropria= " (CASE WHEN MNF.emissao_dev = 1 THEN 'true' ELSE 'false' END) as EmissaoPropria ";
            }

            // For type 3 the partner is looked up in fornecedor, still matched on
            // codigo_do_cliente.
            if (tipoNFe == 3)
                tabelaRelacao = "fornecedor";


            builderSql.Append(" SELECT('"+tipoNFe+ "') as Tipo,"+ emissaoPropria + ", (MNF.numero_nf) as NumeroNFe," +
            "(MNF.data_de_emissao) as DataEmissao,(MN.num_nfe) as ChaveAcesso,(MN.id_nfe) as IDNFe,(MNF.total_da_nota) as ValorTotal,("+ pesoCampo + ") as PesoTotal, " +

            " (PS.codigo) as CodigoDestinatario,(PS.razao_social) as NomeDestinatario,(PS.cgc) as CPFouCNPJDestinatario, " +
            " (CC.codigo) as CodigoCidadeDestinatario,(CC.cidade) as CidadeDestinatario,(CC.estado) as EstadoDestinatario,(CC.codigo_municipio) as CodigoMunicipio " +
            " FROM "+tabela+" MNF " +
            " INNER JOIN movimento_nfe MN ON MN.id_nfe = MNF.id_nfe " + condicaoSaida +
            " INNER JOIN "+ tabelaRelacao + " PS ON PS.codigo = MNF.codigo_do_cliente "+
            " INNER JOIN cadastro_cidades CC ON CC.codigo = PS.codigo_cidade ");
            return builderSql.ToString();
        }



        /// <summary>
        /// Purchase notes come only from the entry table, so there is no movimento_nfe join. IDNFe
        /// is the literal 0, the access key comes from chave_acesso_nfe, and the join to fornecedor
        /// drops rows whose key is the empty string.
        /// </summary>
        private string ObtenhaSelectGenericoCabecalhoCompra(string tabela, int tipoNFe)
        {
            var builderSql = new StringBuilder();

            builderSql.Append(" SELECT('" + tipoNFe + "') as Tipo,(CASE WHEN impresso_nf = 1 THEN true ELSE false END) as EmissaoPropria,(MNF.numero) as NumeroNFe," +
            "(MNF.data_de_emissao) as DataEmissao,(MNF.chave_acesso_nfe) as ChaveAcesso,(0) as IDNFe,(MNF.total_da_nota) as ValorTotal,(MNF.peso_bruto) as PesoTotal, " +

            " (PS.codigo) as CodigoDestinatario,(PS.razao_social) as NomeDestinatario,(PS.cgc) as CPFouCNPJDestinatario, " +
            " (CC.codigo) as CodigoCidadeDestinatario,(CC.cidade) as CidadeDestinatario,(CC.estado) as EstadoDestinatario,(CC.codigo_municipio) as CodigoMunicipio " +
            " FROM " + tabela + " MNF " +
            " INNER JOIN fornecedor PS ON PS.codigo = MNF.codigo_do_fornecedor AND MNF.chave_acesso_nfe <> '' " +
            " INNER JOIN cadastro_cidades CC ON CC.codigo = PS.codigo_cidade ");
            return builderSql.ToString();
        }



        public NFe ObtenhaNFe(long IdNFe, string chaveAcesso, int tipoNFe)
        {
            var builderSql = new StringBuilder();

            // The NFe is created before the query runs, so when no row matches the caller gets an
            // empty NFe rather than null. When several rows match, the loop keeps the last one.
            NFe nfe = new NFe();

            builderSql.Append(ObtenhaSelectEspecificoComCompleto(IdNFe, chaveAcesso,tipoNFe, true));

            using (ICursor cursor = ObtenhaComando(builderSql.ToString()).ObtenhaCursor())
            {
                while (cursor.Proximo())
                {
                    nfe = PreencherDominioProblema(cursor);
                }
            }
            return nfe;
        }

        public List<NFe> EfetuaConsultaGenerica(ConsultaGenerica parametros, int tipoNFe)
        {
            var lista = new List<NFe>();
            var builderSql = new StringBuilder();

            // Changes the caller's ConsultaGenerica in place. For purchases, fields offered by
            // ObtenhaCamposConsultaGenerica are renamed to the entry table's columns; for example,
            // MNF.numero_nf becomes MNF.numero.
            if (tipoNFe == 0 && parametros.CampoDb == "MN.num_nfe")
                parametros.CampoDb = "MNF.chave_acesso_nfe";

            if (tipoNFe == 0 && parametros.CampoDb == "MNF.numero_nf")
                parametros.CampoDb = "MNF.numero";

            // The select is built without its own WHERE, so the text from ObterFiltragem follows
            // the joins directly. The id 0 and the empty key are not used when no condition is
            // inserted.
            builderSql.Append(ObtenhaSelectEspecificoComCompleto(0, "", tipoNFe,false));
            builderSql.Append(ObterFiltragem(parametros));
            
            using (ICursor cursor = ObtenhaComando(builderSql.ToString()).ObtenhaCursor())
            {
                while (cursor.Proximo())
                {
                    lista.Add(PreencherDominioProblema(cursor));
                }
            }
            return lista;

        }
        
        public override Retorno Criar(NFe objeto)
        {
            var Descricao = "descricao";
            var builderSql = new StringBuilder();

            return CriarRegistro(Descricao, builderSql.ToString());
        }

        public override Retorno Editar(NFe objeto)
        {
            var builderSql = new StringBuilder();               
            return EditarRegistro(builderSql.ToString(), objeto.Codigo);
        }

        

        /// <summary>
        /// Reads the column aliases shared by both SELECT builders, so it serves every tipoNFe. For
        /// purchase notes Codigo is 0, because IDNFe is a literal in that select.
        /// </summary>
        protected override NFe PreencherDominioProblema(ICursor cursor)
        {
            var nota = new NFe();
            nota.Codigo = cursor.ObtenhaLongo("IDNFe");
            nota.Numero = cursor.ObtenhaLongo("NumeroNFe");
            nota.DataEmissao = cursor.ObtenhaData("DataEmissao");
            nota.ChaveAcesso = cursor.ObtenhaString("ChaveAcesso");
            nota.TipoNFe = cursor.ObtenhaInteiro("Tipo");
            nota.EmissaoPropria = cursor.ObtenhaBoleano("EmissaoPropria");
            nota.ValorTotal = cursor.ObtenhaDouble("ValorTotal");
            // PesoTotal is read as text and parsed with Double.Parse under the current culture.
            // When the text is null or empty, Peso keeps its default. The literal 0 of returned
            // notes parses to 0.
            if (!string.IsNullOrEmpty(cursor.ObtenhaString("PesoTotal")))
            {
                nota.Peso = Double.Parse(cursor.ObtenhaString("PesoTotal"));
            }
            // In this method the recipient is built as a Cliente even when the row came from
            // fornecedor, which happens for types 0 and 3.
            nota.Destinatario = new Cliente();
            nota.Destinatario.Codigo = cursor.ObtenhaLongo("CodigoDestinatario");
            nota.Destinatario.RazaoSocial = cursor.ObtenhaString("NomeDestinatario");
            nota.Destinatario.CpfCnpj = cursor.ObtenhaString("CPFouCNPJDestinatario");
            nota.Destinatario.Cidade.Codigo = cursor.ObtenhaLongo("CodigoCidadeDestinatario");
            nota.Destinatario.Cidade.Nome = cursor.ObtenhaString("CidadeDestinatario");
            nota.Destinatario.Cidade.Estado.Sigla = cursor.ObtenhaString("EstadoDestinatario");
            nota.Destinatario.Cidade.CodigoMunicipioIbge = cursor.ObtenhaString("CodigoMunicipio");           
            return nota;
        }
    }

}
