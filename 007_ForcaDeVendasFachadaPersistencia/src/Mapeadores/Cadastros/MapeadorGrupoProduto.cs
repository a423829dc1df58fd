/*
 * Reads product groups from the "grupo" table, keyed by "codigo", and turns each row into a
 * GrupoProduto holding its code and name. ObtenhaTodos runs the base class's generic select and
 * fills one object per row. Criar and Editar return null instead of a Retorno.
 */
using ForcaDeVendas.DominioProblema.Entidades;
using ForcaDeVendas.FachadaPersistencia.Mapeadores;
using JalteTia.DominioProblema;
using JalteTia.Persistencia;
using JalteTia.Persistencia.Interfaces;
using System;
using System.Collections.Generic;

namespace ForcaDeVendas.FachadaPersistencia.Mapeadores.Cadastros
    {
    public class MapeadorGrupoProduto : MapeadorCRUD<GrupoProduto>
        {
        public MapeadorGrupoProduto()
            {
            Tabela = "grupo";
            CampoIdentificador = "codigo";

            }

        public override Retorno Criar(GrupoProduto objeto)
            {
            return null;
            }

        public override Retorno Editar(GrupoProduto objeto)
            {
            return null;
            }

        #region Preenchimento dos dados

        protected override GrupoProduto PreencherDominioProblema(ICursor cursor)
            {
            GrupoProduto pro = new GrupoProduto();
            // The group code is read as a string, not as a number.
            pro.Codigo = cursor.ObtenhaString("codigo");
            pro.Nome = cursor.ObtenhaString("nome");
            return pro;
            }

        #endregion
        /// <summary>
        /// Obtém todas as informações desse mapeador
        /// </summary>
        public new List<GrupoProduto> ObtenhaTodos()
            {
            try
                {
                List<GrupoProduto> d  = new List<GrupoProduto>();
                // The cursor is disposed when the block ends, even if filling a row throws.
                using (ICursor cursor = ObtenhaComando((ObtenhaSelectGenerico())).ObtenhaCursor())
                    {
                    while (cursor.Proximo())
                        d.Add(PreencherDominioProblema(cursor));
                    }
                // The caller gets a new list copied from the one that was filled.
                return new List<GrupoProduto>(d);
                }
            catch (Exception e)
                {
                // Any failure comes back as a plain Exception whose message includes the original
                // message; the original exception is not attached as an inner exception.
                throw new Exception("Falha ao obter registros! Erro:" + e.Message);
                }
            }
        }
    }
