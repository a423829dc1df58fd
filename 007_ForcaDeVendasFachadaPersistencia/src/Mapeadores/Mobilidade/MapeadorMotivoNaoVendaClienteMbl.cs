using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using JalteTia.Persistencia.Interfaces;
using ForcaDeVendas.DominioProblema.Mobilidade;
using JalteTia.DominioProblema;
using JalteTia.Utilitarios;
using ForcaDeVendas.DominioProblema.Interfaces;
using ForcaDeVendas.DominioProblema.Servicos;
using ForcaDeVendas.DominioProblema.Dados;
using ForcaDeVendas.DominioProblema.Enumeradores;

namespace ForcaDeVendas.FachadaPersistencia.Mapeadores.Mobilidade
{
    /// <summary>
    /// Mapeador da classe MotivoNaoVendaClienteMbl
    /// </summary>
    public class MapeadorMotivoNaoVendaClienteMbl : MapeadorCRUD<MotivoNaoVendaCliente>
    {
        /// <summary>
        /// Construtor padrão
        /// </summary>
        public MapeadorMotivoNaoVendaClienteMbl()
        {
            Tabela = "tb_motivo_naovenda_cliente_mbl";
            CampoIdentificador = "pk_motivo_nao_venda_cliente_mbl";
        }

        /// <summary>
        /// Cria um registro com os dados do motivo de não venda do cliente informado
        /// </summary>
        /// <param name="objeto">Motivo de não venda do cliente com os dados informados</param>
        /// <returns>Retorno com os dados de instrução do motivo de não venda do cliente informado</returns>
        public override Retorno Criar(MotivoNaoVendaCliente objeto)
        {
            string campos = "fk_empresa,fk_cliente,fk_motivo_naovenda,fk_vendedor,data_ocorrencia,data_processamento,"
                            + "situacao_integracao";
            StringBuilder Valores = new StringBuilder();
            // Values must stay in the column order listed above; dates are quoted as
            // yyyy-MM-dd HH:mm:ss, which the database reads the same under any date style.
            Valores.Append(objeto.Empresa.Codigo.ToString() + ",");
            Valores.Append(objeto.Cliente.Codigo.ToString() + ",");
            Valores.Append(objeto.MotivoNaoVenda.Codigo.ToString()+ ",");
            Valores.Append(objeto.Vendedor.Codigo.ToString() + ",");
            Valores.Append("'" + objeto.DataOcorrencia.ToString("yyyy-MM-dd HH:mm:ss")+ "',");
            Valores.Append("'" + objeto.DataProcessamento.ToString("yyyy-MM-dd HH:mm:ss") + "',");
            Valores.Append(objeto.SituacaoIntegracao.Identificador);
            return CriarRegistro(campos, Valores.ToString());
        }

        /// <summary>
        /// Altera os dados do motivo de não venda do cliente dpo banco de dados mobile conforme informado
        /// </summary>
        /// <param name="objeto">Motivo de não venda do cliente contendo os dados a serem alterados</param>
        /// <returns>Retorno com os dados de instrução do objeto obtido</returns>
        public override Retorno Editar(MotivoNaoVendaCliente objeto)
        {
            StringBuilder campos = new StringBuilder();
            campos.Append("fk_empresa = " + objeto.Empresa.Codigo.ToString() + ",");
            campos.Append("fk_cliente = " + objeto.Cliente.Codigo.ToString() + ",");
            campos.Append("fk_motivo_naovenda = " + objeto.MotivoNaoVenda.Codigo.ToString() + ",");
            campos.Append("fk_vendedor = " + objeto.Vendedor.Codigo.ToString() + ",");
            campos.Append("data_ocorrencia = '" + objeto.DataOcorrencia.ToString("yyyy-MM-dd HH:mm:ss") + "',");
            campos.Append("data_processamento = '" + objeto.DataProcessamento.ToString("yyyy-MM-dd HH:mm:ss") + "',");
            campos.Append("situacao_integracao = " + objeto.SituacaoIntegracao.Identificador);
            return EditarRegistro(campos.ToString(), objeto.Codigo);
        }

        /// <summary>
        /// Preenche os dados de um motivo de não venda do cliente com os dados informados
        /// </summary>
        /// <param name="cursor">Cursor com os dados retornados do banco de dados mobile conforme a execução das rotinas do comando que foi passado.</param>
        /// <returns>Retorna a classe de motivo de não venda do cliente preenchida com os dados retornados do banco de dados conforme a execução das rotinas do comando que foi passado.</returns>
        protected override MotivoNaoVendaCliente PreencherDominioProblema(ICursor cursor)
        {
            MotivoNaoVendaCliente motivonaovendacliente = new MotivoNaoVendaCliente();
            motivonaovendacliente.Codigo = cursor.ObtenhaLongo("pk_motivo_nao_venda_cliente_mbl");
            motivonaovendacliente.Empresa = new DominioProblema.Entidades.Empresa { Codigo = cursor.ObtenhaLongo("fk_empresa") };
            motivonaovendacliente.Cliente = new ClienteMbl { Codigo = cursor.ObtenhaLongo("fk_cliente") };
            motivonaovendacliente.MotivoNaoVenda = new MotivoNaoVenda { Codigo = cursor.ObtenhaLongo("fk_motivo_naovenda") };
            motivonaovendacliente.Vendedor = new DominioProblema.Entidades.Vendedor { Codigo = cursor.ObtenhaLongo("fk_vendedor") };
            motivonaovendacliente.SituacaoIntegracao = new ESituacaoIntegracao(cursor.ObtenhaShort("situacao_integracao"));
            motivonaovendacliente.DataOcorrencia = cursor.ObtenhaData("data_ocorrencia");
            motivonaovendacliente.DataProcessamento = cursor.ObtenhaData("data_processamento");
            return motivonaovendacliente;
        }

        /// <summary>
        /// Insere os motivos de não venda do cliente dentro do banco de dados mobile
        /// </summary>
        /// <param name="objeto">Lista de motivos de não venda do cliente contendo os dados a serem inseridos</param>
        /// <returns>True se inserção ocorreu com sucesso, false se ocorreu algum erro durante a inserção</returns>
        public bool Insira(IList<MotivoNaoVendaCliente> objeto)
        {
            // The result starts true, so an empty list returns true and logs no sync record.
            bool Existe = true;
            foreach (MotivoNaoVendaCliente motivonaovendacliente in objeto)
            {
                try
                {
                    // Once a record has failed, the && skips Criar for the records after it.
                    Existe = Existe && Criar(motivonaovendacliente).Status;
                }
                catch (Exception)
                {
                    // An insert that throws is retried as an edit by Codigo, and the edit's status
                    // replaces the running result, so an earlier failure can be turned back into
                    // true here.
                    Existe = Editar(motivonaovendacliente).Status;
                }
                // One sync record is written per entry, but only while the running result is true;
                // after a failure no more records are logged and the result stays false.
                MapeadorDadosSincronizacao mapDadosSync = new MapeadorDadosSincronizacao();
                Existe = Existe ? mapDadosSync.Criar(new DadosSincronizacao
                {
                    DataHora = DateTime.Now,
                    Empresa = new DominioProblema.Entidades.Empresa { Codigo = motivonaovendacliente.Empresa.Codigo },
                    TipoSincronizacaoEnum = ETipoSincronizacao.SincronizacaoMBLMDW,
                    SituacaoImportacaoEnum = ESituacaoImportacao.Concluido
                }).Status : false;
            }
            return Existe;
        }

        /// <summary>
        /// Recupera a lista de motivos de não venda do cliente cadastrados 
        /// </summary>
        /// <returns>Lista de motivos de não venda do cliente cadastrados</returns>
        public List<MotivoNaoVendaCliente> ObtenhaTodos()
        {
            List<MotivoNaoVendaCliente> motivosNaoVendas = new List<MotivoNaoVendaCliente>();
            StringBuilder comandoSql = new StringBuilder();
            comandoSql.Append("SELECT * FROM tb_motivo_naovenda_cliente_mbl");
            using (ICursor cursor = this.ObtenhaComando(comandoSql.ToString()).ObtenhaCursor())
            {
                while (cursor.Proximo())
                {
                    motivosNaoVendas.Add(PreencherDominioProblema(cursor));
                }
            }
            return motivosNaoVendas;
        }

        /// <summary>
        /// Recupera a lista de motivos de não venda cliente novos para serem enviados ao banco central
        /// </summary>
        /// <returns>Interface de fonte de dados de motivos de não venda cliente novos</returns>
        public IFonteDados<MotivoNaoVendaCliente> ObtenhaMotivosNaoVendaClientesNovosMobile()
        {
            // Only rows whose integration state is ImportadoMBLMDW are picked, and each is marked
            // Novo for sending to the central server.
            StringBuilder comandoSql = new StringBuilder();
            comandoSql.Append(" SELECT pk_motivo_nao_venda_cliente_mbl, fk_empresa, ")
                .Append(" fk_cliente, fk_motivo_naovenda, fk_vendedor, ")
                .Append(" data_ocorrencia,data_processamento, situacao_integracao ")
                .Append(" FROM tb_motivo_naovenda_cliente_mbl ")
                .Append(" WHERE situacao_integracao = ")
                .Append(ESituacaoIntegracao.ImportadoMBLMDW.Identificador);
            // This cursor is put in a using block, like the other listings, and is closed
            // when the method returns.
            IFonteDados<MotivoNaoVendaCliente> fonteDados = new FonteDados<MotivoNaoVendaCliente>();
            using (ICursor cursor = this.ObtenhaComando(comandoSql.ToString()).ObtenhaCursor())
            {
                while (cursor.Proximo())
                {
                    fonteDados.Dados.Add(new ItemFonteDados<MotivoNaoVendaCliente>()
                    {
                        Item = PreencherDominioProblema(cursor),
                        Situacao = ESituacao.Novo
                    });
                }
            }
            return fonteDados;
        }


        /// <summary>
        /// Obtém o SELECT de consulta dos motivos de não venda dos clientes
        /// </summary>
        /// <returns>String da consulta de motivos de não venda dos clientes</returns>
        private string ObtenhaSelectMovivoNaoVenda()
        {
            StringBuilder Consulta = new StringBuilder();
            Consulta.Append(" SELECT ");
            Consulta.Append(" (mnvc.data_ocorrencia) as DataOcorrencia, ");
            Consulta.Append(" (c.pk_cliente_mbl) as CodigoCliente, ");
            Consulta.Append(" (p.razao_social) as Cliente, ");
            Consulta.Append(" (v.pk_vendedor_mbl) as CodigoVendedor, ");
            Consulta.Append(" (v.nome) as Vendedor, ");
            Consulta.Append(" (mnv.pk_motivo_naovenda_mbl) as CodigoMotivoNaoVenda, ");
            Consulta.Append(" (mnv.descricao) as MotivoNaoVenda ");
            Consulta.Append(" FROM ");
            Consulta.Append(" tb_motivo_naovenda_cliente_mbl mnvc INNER JOIN ");
            Consulta.Append(" tb_motivo_naovenda_mbl mnv ");
            Consulta.Append(" ON mnvc.fk_motivo_naovenda = mnv.pk_motivo_naovenda_mbl INNER JOIN ");
            Consulta.Append(" tb_cliente_mbl c ");
            Consulta.Append(" ON mnvc.fk_cliente = c.pk_cliente_mbl INNER JOIN ");
            Consulta.Append(" tb_pessoa_mbl p ");
            Consulta.Append(" ON c.fk_pessoa = p.pk_pessoa_mbl INNER JOIN ");
            Consulta.Append(" tb_vendedor_mbl v ");
            Consulta.Append(" ON mnvc.fk_vendedor = v.pk_vendedor_mbl ");
            // The company join takes the company code from the current security context, so a
            // principal with credentials must be set whenever this select is built.
            Consulta.Append(" INNER JOIN tb_empresa E on E.pk_empresa = ");
            Consulta.Append(JalteTia.Seguranca.Contexto.ContextoPrincipal.Principal.Credencial.CodigoEmpresa);
            return Consulta.ToString();
        }

        /// <summary>
        /// Encapsula o comando de limpar dados de motivo de não venda do cliente cadastrados no banco de dados mobile
        /// </summary>
        public void LimparDados()
        {
            // This deletes every row in the table, with no filter by company or integration state.
            this.ObtenhaComando("DELETE FROM tb_motivo_naovenda_cliente_mbl").Execute();
        }
    }
}
