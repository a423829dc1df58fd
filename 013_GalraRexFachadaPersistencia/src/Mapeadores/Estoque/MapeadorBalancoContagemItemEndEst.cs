/*
 * Records how much of a counted line was found at each stock address, with one row per line and
 * address in tb_balanco_contagem_item_end_estoque, plus the traceability entries tied to each row.
 * Criar inserts a row and then saves its entries, and Editar adds a delta to the stored quantity
 * before saving them again. Entries are written through MapeadorBalancoContagemItemRast and read
 * back through the link table tb_balanco_contagem_item_endest_rast. The readers join
 * tb_endereco_estoque for the address name, and ObterEnderecos lists the distinct addresses used
 * in an audit.
 */
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Estoque;
using GalraRex.DominioProblema.Logistica;
using JalteTia.DominioProblema;
using JalteTia.Persistencia.Interfaces;
using System;
using System.Collections.Generic;
using System.Text;

namespace GalraRex.FachadaPersistencia.Mapeadores.Estoque
{
    /// <summary>
    /// Mapeador Balanco Contagem Item Endereco Estoque
    /// </summary>
    public class MapeadorBalancoContagemItemEndEst : MapeadorCRUD<IBalancoContagemItemEndEst>
    {
        /// <summary>
        /// Construtor
        /// </summary>
        public MapeadorBalancoContagemItemEndEst()
            : base()
        {
            this.Tabela = "tb_balanco_contagem_item_end_estoque";
            this.CampoIdentificador = "pk_id";
        }

        /// <summary>
        /// Criar
        /// </summary>
        /// <param name="objeto">Objeto de Dominio</param>
        /// <returns>Objeto Retorno</returns>
        public override Retorno Criar(IBalancoContagemItemEndEst objeto)
        {
            Retorno ret = new Retorno();
            StringBuilder str = new StringBuilder();
            StringBuilder valores = new StringBuilder();

            str.Append("fk_item_contagem, fk_endereco_estoque, quantidade, quantidade_anterior");
            valores.Append(objeto.CodigoItem.ToString() + ", ");
            // The address key is written inside quotes, unlike the other numeric values in this
            // insert.
            valores.Append("'" + objeto.CodigoEndereco.ToString() + "', ");
            // Replacing the comma turns 2,5 into 2.5 so the value stays one numeric SQL literal.
            // The same applies to QuantidadeAnterior below.
            valores.Append(objeto.Quantidade.ToString().Replace(",", "."));
            valores.Append("," + objeto.QuantidadeAnterior.ToString().Replace(",", "."));

            try
            {
                ret = base.CriarRegistro(str.ToString(), valores.ToString(), false, false);
                if (!ret.Status)
                {
                    ret.Mensagem = "Não foi possível salvar o cadastro! Motivo: " + ret.Mensagem;
                }
                else
                {
                    ret.Mensagem = "Cadastro Salvo!";
                    objeto.Codigo = ret.CodigoRegistro;
                    // Entries are saved after the insert because each one is tagged with this
                    // row's new Codigo.
                    ManterVinculoRastreabilidade(objeto);
                }

                return ret;
            }
            catch (Exception ex)
            {
                ret.Mensagem = ex.Message;
                ret.Status = false;
                return ret;
            }
        }
        /// <summary>
        /// Editar
        /// </summary>
        /// <param name="objeto">Objeto de Dominio</param>
        /// <returns>Objeto Retorno</returns>
        public override Retorno Editar(IBalancoContagemItemEndEst objeto)
        {
            Retorno ret = new Retorno();
            StringBuilder str = new StringBuilder();
            // The quantity is added rather than replaced: a stored 5 with Quantidade 3 becomes 8.
            // The parentheses keep a negative delta valid, as in quantidade + (-2).
            str.Append("quantidade = quantidade + (" + objeto.Quantidade.ToString().Replace(",", ".") + ")");

            try
            {
                ret = base.EditarRegistro(str.ToString(), objeto.Codigo, false, false);
                if (ret.Status)
                    ManterVinculoRastreabilidade(objeto);
                return ret;
            }
            catch (Exception ex)
            {
                ret.Mensagem = ex.Message;
                ret.Status = false;
                return ret;
            }
        }

        /// <summary>
        /// Preenche o dominio com o objeto persistente
        /// </summary>
        /// <param name="cursor">Cursor</param>
        /// <returns>Objeto</returns>
        protected override IBalancoContagemItemEndEst PreencherDominioProblema(ICursor cursor)
        {
            IBalancoContagemItemEndEst obj = new GalraRex.DominioProblema.Estoque.BalancoContagemItemEndEst();
            obj.Codigo = cursor.ObtenhaLongo("pk_id");
            obj.CodigoItem = cursor.ObtenhaLongo("fk_item_contagem");
            obj.CodigoEndereco = cursor.ObtenhaLongo("fk_endereco_estoque");
            // descricao comes from the tb_endereco_estoque join, so this method needs that join in
            // its query.
            obj.NomeEndereco = cursor.ObtenhaString("descricao");
            obj.Quantidade = cursor.ObtenhaDouble("quantidade");
            // Runs one more query per address row to load its entries through the link table.
            obj.Rastreabilidades = ObterRastreabilidades(obj.Codigo);
            return obj;
        }

        /// <summary>
        /// Obtem os enderços da contagem
        /// </summary>
        /// <param name="item">Codigo da Contagem</param>
        /// <returns>Retorno</returns>
        public List<IBalancoContagemItemEndEst> ObterContagensBalanco(long item)
        {
            List<IBalancoContagemItemEndEst> lista = new List<IBalancoContagemItemEndEst>();

            StringBuilder str = new StringBuilder();
            str.Append(" select * from tb_balanco_contagem_item_end_estoque ");
            str.Append(" inner join tb_endereco_estoque on fk_endereco_estoque = pk_endereco_estoque ");
            // The item argument is the line key (fk_item_contagem), so the result holds all
            // address rows of one line.
            str.Append(" where fk_item_contagem = " + item.ToString());

            try
            {
                ICursor cursor = base.ObtenhaComando(str.ToString()).ObtenhaCursor();
                if (cursor.ExisteProximo())
                {
                    while (cursor.Proximo())
                    {
                        lista.Add(PreencherDominioProblema(cursor));
                    }
                }
            }
            catch
            {
                return lista;
            }

            return lista;
        }
        /// <summary>
        /// Obtem os enderços da contagem
        /// </summary>
        /// <param name="item">Codigo da Contagem</param>
        /// <returns>Retorno</returns>
        public IBalancoContagemItemEndEst ObterEnderecoBalanco(long item, long codigo)
        {
            // A fresh object is returned when nothing matches or the query fails. If several rows
            // match, the last one read is kept.
            IBalancoContagemItemEndEst lista = new GalraRex.DominioProblema.Estoque.BalancoContagemItemEndEst();

            StringBuilder str = new StringBuilder();
            str.Append(" select * from tb_balanco_contagem_item_end_estoque ");
            str.Append(" inner join tb_endereco_estoque on fk_endereco_estoque = pk_endereco_estoque ");
            str.Append(" where fk_item_contagem = " + item.ToString() + " and fk_endereco_estoque = " + codigo.ToString());

            try
            {
                ICursor cursor = base.ObtenhaComando(str.ToString()).ObtenhaCursor();
                if (cursor.ExisteProximo())
                {
                    while (cursor.Proximo())
                    {
                        lista = PreencherDominioProblema(cursor);
                    }
                }
            }
            catch
            {
                return lista;
            }

            return lista;
        }
        private void ManterVinculoRastreabilidade(IBalancoContagemItemEndEst item)
        {
            if (item.Rastreabilidades.Count > 0)
            {
                foreach (IBalancoContagemItemRast balanco in item.Rastreabilidades)
                {
                    MapeadorBalancoContagemItemRast mapeador = new MapeadorBalancoContagemItemRast();
                    // ItemContagem gets the line key, while CodigoEndereco gets this address-count
                    // row's key, not the stock address key.
                    balanco.ItemContagem = item.CodigoItem;
                    balanco.CodigoEndereco = item.Codigo;
                    // Entries with an empty Identificador are skipped. An entry with a positive
                    // Codigo is edited; any other is created.
                    if (balanco.Identificador != "")
                    {
                        Retorno retVinculo;
                        if (balanco.Codigo > 0)
                        {
                            retVinculo = mapeador.Editar(balanco);
                        }
                        else
                        {
                            retVinculo = mapeador.Criar(balanco);
                        }
                        // The first failure stops the loop. Criar and Editar catch it and return a
                        // failed Retorno, while the address row itself is already saved.
                        if (!retVinculo.Status) { throw new Exception(retVinculo.Mensagem); }
                    }

                }

            }
        }

        /// <summary>
        /// Obtem as rastreabilidades do endereco
        /// </summary>
        /// <param name="item">Codigo do Endereco</param>
        /// <returns>Retorno</returns>
        public List<IBalancoContagemItemRast> ObterRastreabilidades(long item)
        {
            List<IBalancoContagemItemRast> lista = new List<IBalancoContagemItemRast>();

            StringBuilder str = new StringBuilder();
            // The link table ties address-count rows to traceability rows, and tb_rastreabilidade
            // supplies the description, matched on identificador.
            str.Append(" SELECT r.*, tr.descricao FROM tb_balanco_contagem_item_endest_rast er ");
            str.Append(" INNER JOIN tb_balanco_contagem_item_rastreabilidade r ON er.fk_contagem_rastreabilidade = r.pk_id ");
            str.Append(" INNER JOIN tb_rastreabilidade tr ON r.fk_rastreabilidade = tr.identificador ");
            str.Append(" WHERE er.fk_contagem_endestoque = " + item.ToString());

            try
            {
                ICursor cursor = base.ObtenhaComando(str.ToString()).ObtenhaCursor();
                if (cursor.ExisteProximo())
                {
                    while (cursor.Proximo())
                    {
                        IBalancoContagemItemRast obj = new GalraRex.DominioProblema.Estoque.BalancoContagemItemRast();
                        obj.Codigo = cursor.ObtenhaLongo("pk_id");
                        obj.Identificador = cursor.ObtenhaString("fk_rastreabilidade");
                        obj.DescricaoRastreabilidade = cursor.ObtenhaString("descricao");
                        obj.ItemContagem = cursor.ObtenhaLongo("fk_item_contagem");
                        obj.QuantidadeAtual = cursor.ObtenhaDouble("quantidade_atual");
                        obj.QuantidadeBalanco = cursor.ObtenhaDouble("quantidade_balanco");
                        // Both quantities are read from quantidade_balanco, so
                        // QuantidadeAnteriorBalanco starts equal to QuantidadeBalanco.
                        obj.QuantidadeAnteriorBalanco = cursor.ObtenhaDouble("quantidade_balanco");
                        lista.Add(obj);
                    }
                }
            }
            catch
            {
                return lista;
            }

            return lista;
        }

        /// <summary>
        /// Obtem o total de rastreabilidades do endereco na contagem
        /// </summary>
        /// <param name="item">Endereco de Estoque</param>
        /// <param name="contagem">Contagem</param>
        /// <returns>Total de Rastreabilidades</returns>
        public long ObterTotalRastreabilidades(long item, long contagem)
        {

            StringBuilder q = new StringBuilder();
            q.Append(" select count(*) as total from tb_balanco_contagem_item_endest_rast er ");
            q.Append(" INNER JOIN tb_balanco_contagem_item_end_estoque ee ON er.fk_contagem_endestoque = ee.pk_id ");
            q.Append(" INNER JOIN tb_balanco_contagem_item i ON ee.fk_item_contagem = i.pk_id");
            // Counts the traceability links of one stock address across all lines of one count.
            q.Append(" WHERE i.fk_contagem = " + contagem.ToString() + " and ee.fk_endereco_estoque = " + item.ToString());
            try
            {
                long total = 0;
                ICursor cursor = base.ObtenhaComando(q.ToString()).ObtenhaCursor();
                if (cursor.ExisteProximo())
                {
                    while (cursor.Proximo())
                    {
                        // count(*) yields one row, so total ends up holding that value. It is 0
                        // when the query fails.
                        total = cursor.ObtenhaLongo("total");
                    }
                }

                return total;
            }
            catch
            {
                return 0;
            }
        }

        public List<EnderecoEstoque> ObterEnderecos(long balanco)
        {
            List<EnderecoEstoque> enderecos = new List<EnderecoEstoque>();
            StringBuilder q = new StringBuilder();
            q.Append("SELECT fk_endereco_estoque FROM tb_balanco_contagem bc ");
            q.Append("INNER JOIN tb_balanco_contagem_item bci  ON bc.pk_id = bci.fk_contagem ");
            q.Append("INNER JOIN tb_balanco_contagem_item_end_estoque bcie  ON bci.pk_id = bcie.fk_item_contagem ");
            // GROUP BY makes each stock address used in the audit appear once.
            q.Append("WHERE bc.fk_balanco = " + balanco.ToString() + " GROUP  BY fk_endereco_estoque ");
            try
            {
                ICursor cursor = base.ObtenhaComando(q.ToString()).ObtenhaCursor();
                if (cursor.ExisteProximo())
                {
                    while (cursor.Proximo())
                    {
                        EnderecoEstoque endereco = new EnderecoEstoque();
                        // Only Codigo is filled; the other EnderecoEstoque fields are left as the
                        // constructor sets them.
                        endereco.Codigo = cursor.ObtenhaLongo("fk_endereco_estoque");
                        enderecos.Add(endereco);
                    }
                }
                return enderecos;
            }
            catch
            {
                return enderecos;
            }
        }
    }
}
