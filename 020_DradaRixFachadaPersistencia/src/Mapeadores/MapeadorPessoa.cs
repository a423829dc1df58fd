/*
 * Stores and loads people in a relational database (PostgreSQL, given its use of `currval` and
 * `pg_get_serial_sequence`) by building SQL text and running it through the command and cursor
 * objects of the base mapper. A person is a base `pessoa` row plus one subtype row, either
 * `pessoafisica` or `pessoajuridica`, sharing the same `codigo`. Phones and addresses live in
 * their own tables and are tied to the person through the `telefonepessoa` and `enderecopessoa`
 * link tables, which are handled by the phone and address mappers. Writes always go in order: the
 * base row first, then the subtype row, then the links, because every later step needs the
 * person's `codigo`. Reads rebuild the subtype object first and then fill in the base fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using JalteTia;
using JalteTia.Enumeradores;
using JalteTia.Persistencia;
using JalteTia.Persistencia.ConexaoBancoDados;
using JalteTia.Persistencia.Interfaces;
using DradaRix.FachadaPersistencia.Mapeadores.Interfaces;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using DradaRix.PrototipoCriador.Criadores.DominioProblema;
using DradaRix.PrototipoCriador.Uteis.Enumeradores;

namespace DradaRix.FachadaPersistencia.Mapeadores
{
    /// <summary>
    /// Implements the person mapper on top of `MapeadorAbstrato`, which supplies `ObtenhaComando`
    /// for running SQL and reading cursors.
    /// </summary>
    public class MapeadorPessoa : MapeadorAbstrato, IMapeadorPessoa
    {
        /// <summary>
        /// Compared against `TipoPessoa.Identificador` to choose the subtype table: 1 means
        /// `pessoafisica`.
        /// </summary>
        private const short CODIGO_PESSOA_FISICA = 1;
        /// <summary>
        /// Compared against `TipoPessoa.Identificador`: 2 means `pessoajuridica`. Any other value
        /// skips the subtype table entirely.
        /// </summary>
        private const short CODIGO_PESSOA_JURIDICA = 2;

        protected override void iniciar(){ }

        /// <summary>
        /// Inserts a new person and returns the same instance with `Codigo` filled in. Its subtype
        /// row, addresses and phones are written after the base row.
        /// </summary>
        public IPessoa Salvar(IPessoa Pessoa)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("INSERT INTO pessoa (nome, datanascimento, email, tipopessoa) values ('");
            // A null or `DateTime.MinValue` birth date is written as an unquoted SQL `NULL`. A
            // null name becomes `''`, because C# concatenation treats null as an empty string.
            sql.Append(Escape(Pessoa.Nome) + "', " + ObtenhaDataToBD(Pessoa.DataNascimento) + ", '");
            sql.Append(Escape(Pessoa.EMail) + "', " + short.Parse(Pessoa.TipoPessoa.Id.ToString()).ToString() + ")");

            ObtenhaComando(sql.ToString()).Execute();

            // `currval` reads the sequence value produced by the INSERT just run. It must
            // therefore come right after that INSERT on the same connection, and before any
            // subtype or link rows are written, since those rows use this code.
            Pessoa.Codigo = ObtenhaUltimoCodigo();

            switch (Pessoa.TipoPessoa.Identificador)
            {
                case CODIGO_PESSOA_FISICA: SalvarPessoaFisica(Pessoa); break;
                case CODIGO_PESSOA_JURIDICA: SalvarPessoaJuridica(Pessoa); break;
            }

            // Addresses and phones are linked only after `Codigo` is known. A null list leaves
            // that kind of link untouched.
            InserirEnderecos(Pessoa);
            InserirTelefones(Pessoa);

            return Pessoa;           
        }

        /// <summary>
        /// Returns the person whose `codigo` matches, loaded together with its addresses and
        /// phones, or null if no row is found.
        /// </summary>
        public IPessoa Consultar(long id)
        {
            StringBuilder sql = new StringBuilder();

            sql.Append("SELECT * ");
            sql.Append("FROM pessoa ");
            sql.Append("WHERE codigo = " + id.ToString());

            using (ICursor dr = ObtenhaComando(sql.ToString()).ObtenhaCursor())
            {
                IPessoa pessoa = null;

                if (dr.Proximo())
                {
                    // The flag `true` makes `ObtenhaBMO` also load the address and phone lists.
                    pessoa = ObtenhaBMO(dr, true);
                    return pessoa;
                }
            }

            return null;            
        }

        /// <summary>
        /// Updates the base row, the subtype row and both link sets for `Pessoa.Codigo`. This works
        /// even when the person's type has changed, because the subtype helpers move the row
        /// between tables.
        /// </summary>
        public IPessoa Alterar(IPessoa Pessoa)
        {
            StringBuilder sql = new StringBuilder();

            sql.Append("UPDATE pessoa SET nome = '" + Escape(Pessoa.Nome) + "', ");
            sql.Append("datanascimento = " + ObtenhaDataToBD(Pessoa.DataNascimento) + ", email = '" + Escape(Pessoa.EMail) + "', ");
            sql.Append("tipopessoa = " + short.Parse(Pessoa.TipoPessoa.Id.ToString()).ToString());
            sql.Append(" WHERE codigo = " + Pessoa.Codigo.ToString());

            IComando cmd = ObtenhaComando(sql.ToString());
            cmd.Execute();

            // If the type changed (for example from legal to natural person),
            // `AlterarPessoaFisica` deletes the old `pessoajuridica` row and inserts a
            // `pessoafisica` row instead of updating.
            switch (Pessoa.TipoPessoa.Identificador)
            {
                case CODIGO_PESSOA_FISICA: AlterarPessoaFisica(Pessoa); break;
                case CODIGO_PESSOA_JURIDICA: AlterarPessoaJuridica(Pessoa); break;
            }

            AtualizarTelefones(Pessoa);
            AtualizarEnderecos(Pessoa);
            
            return Pessoa;
        }

        /// <summary>
        /// Expects four arguments. `args[0]` is the search value, `args[1]` an `EFiltrosPesquisa`,
        /// `args[2]` anything whose text parses as a bool (whether to load addresses and phones),
        /// and `args[3]` an optional `ETipoPessoa`. For example `{"Ana", Nome, false, Fisica}`
        /// builds `... FROM pessoa p WHERE p.tipopessoa = 1 AND  p.nome LIKE '%Ana%' ORDER BY
        /// p.nome`.
        /// </summary>
        public IList<IPessoa> ObtenhaTodos(params object[] args)
        {
            IList<IPessoa> lista = new List<IPessoa>();

            // Holds `" AND "` only once the type condition has been written, so the filter
            // condition is joined to it and otherwise starts the WHERE clause by itself.
            string clausulaAndOr = "";
            StringBuilder sql = new StringBuilder();
            StringBuilder where = new StringBuilder();
            StringBuilder orderBy = new StringBuilder();
            // A non-`ETipoPessoa` or null fourth argument leaves `tpPessoa` null, and the type
            // condition is then skipped.
            ETipoPessoa tpPessoa = args[3] is ETipoPessoa ? (ETipoPessoa)args[3] : null;

            sql.Append("SELECT p.codigo, p.nome, p.datanascimento, p.email, p.tipopessoa ");
            sql.Append("FROM pessoa p");

            where.Append(" WHERE ");

            if(!EnumeradorAbstrato<ETipoPessoa>.IsNull(tpPessoa))
            { 
                where.Append("p.tipopessoa = ").Append(tpPessoa.Equals(ETipoPessoa.Fisica) ? 1 : 2);
                clausulaAndOr = " AND ";
            }

            // Name search uses a substring `LIKE` match. CPF and CNPJ searches use exact equality
            // on a joined subtype table, so they only return people that have that subtype row.
            if (args[1].Equals(EFiltrosPesquisa.Nome))
            {
                string nome = args[0].ToString();
                where.Append(clausulaAndOr).Append(" p.nome LIKE '%" + Escape(nome) + "%'");
                orderBy.Append(" ORDER BY p.nome");
            }
            else if (args[1].Equals(EFiltrosPesquisa.CPF))
            {
                string cpf = args[0].ToString();
                sql.Append(" INNER JOIN pessoafisica pf ON p.codigo = pf.codigo");
                where.Append(clausulaAndOr).Append(" pf.cpf = '" + Escape(cpf) + "'");
                orderBy.Append(" ORDER BY pf.cpf");
            }
            else
            {
                string cnpj = args[0].ToString();
                sql.Append(" INNER JOIN pessoajuridica pj ON p.codigo = pj.codigo");
                where.Append(clausulaAndOr).Append(" pj.cnpj = '" + Escape(cnpj) + "'");
                orderBy.Append(" ORDER BY pj.cnpj");
            }

            // Joins were appended to `sql` before this point, so the final text is SELECT, FROM,
            // joins, WHERE and ORDER BY, in that order.
            using (ICursor dr = ObtenhaComando((sql.Append(where).Append(orderBy)).ToString()).ObtenhaCursor())
            {
                while (dr.Proximo())
                {
                    IPessoa Pessoa = ObtenhaBMO(dr, Boolean.Parse(args[2].ToString()));
                    lista.Add(Pessoa);
                }
            }            

            return lista;
        }       
       
        /// <summary>
        /// Replaces all phone links of the person. The old links are deleted first; then each phone
        /// is inserted if its code is not found, or updated if it is, and linked again. A phone
        /// listed twice gets two link INSERTs.
        /// </summary>
        private void InserirTelefones(IPessoa Pessoa)
        {
            if (Pessoa.Telefones == null)
                return;

            ITelefone telefone;

            string sql = "DELETE FROM telefonepessoa WHERE codigopessoa = " + Pessoa.Codigo.ToString();
            ObtenhaComando(sql).Execute();

            foreach(ITelefone t in Pessoa.Telefones)
            {
                // `ObtenhaTelefone` looks the phone up by `Codigo`, so a new phone with an unset
                // code takes the insert branch.
                telefone = GetMapeadorTelefone().ObtenhaTelefone(t);

                if (telefone == null)
                {
                    telefone = GetMapeadorTelefone().SalvarTelefone(t);
                }
                else
                {
                    telefone = GetMapeadorTelefone().AlterarTelefone(t);
                }

                // Uses the code returned by the phone mapper. After `SalvarTelefone` this is the
                // newly generated code.
                sql = "INSERT INTO telefonepessoa (codigotelefone, codigopessoa) VALUES (" +
                    telefone.Codigo.ToString() + ", " + Pessoa.Codigo.ToString() + ")";

                ObtenhaComando(sql).Execute();
            }               
        }

        /// <summary>
        /// Replaces the person's address links the same way: delete all links, then insert or
        /// update each address by its code and link it again.
        /// </summary>
        private void InserirEnderecos(IPessoa Pessoa)
        {
            if (Pessoa.Enderecos == null)
                return;

            IEndereco endereco;
            
            string sql = "DELETE FROM enderecopessoa WHERE codigopessoa = " + Pessoa.Codigo.ToString();
            ObtenhaComando(sql).Execute();

            foreach (IEndereco e in Pessoa.Enderecos)
            {
                endereco = GetMapeadorEndereco().ObtenhaEndereco(e);

                if (endereco == null)
                {
                    endereco = GetMapeadorEndereco().SalvarEndereco(e);
                }
                else
                {
                    endereco = GetMapeadorEndereco().AlterarEndereco(e);
                }

                sql = "INSERT INTO enderecopessoa (codigoendereco, codigopessoa) VALUES (" +
                    endereco.Codigo.ToString() + ", " + Pessoa.Codigo.ToString() + ")";

                ObtenhaComando(sql).Execute();                
            }                    
        }
      
        /// <summary>
        /// Performs the same steps as `InserirTelefones` and is used by `Alterar`. A null
        /// `Telefones` list keeps the existing links, while an empty list removes them all.
        /// </summary>
        private void AtualizarTelefones(IPessoa Pessoa)
        {
            if (Pessoa.Telefones == null)
                return;
                        
            ITelefone telefone;
            string sql = "DELETE FROM telefonepessoa WHERE codigopessoa = " + Pessoa.Codigo.ToString();
            ObtenhaComando(sql).Execute();

            foreach(ITelefone t in Pessoa.Telefones)
            {
                telefone = GetMapeadorTelefone().ObtenhaTelefone(t);

                if(telefone == null)
                {
                    telefone = GetMapeadorTelefone().SalvarTelefone(t);
                }
                else
                {
                    telefone = GetMapeadorTelefone().AlterarTelefone(t);
                }

                sql = "INSERT INTO telefonepessoa (codigotelefone, codigopessoa) VALUES (" +
                    telefone.Codigo.ToString() + ", " + Pessoa.Codigo.ToString() + ")";

                ObtenhaComando(sql).Execute();                
            }                    
        }

        /// <summary>
        /// Performs the same steps as `InserirEnderecos` and is used by `Alterar`. A null list
        /// keeps the existing links, while an empty list removes them all.
        /// </summary>
        private void AtualizarEnderecos(IPessoa Pessoa)
        {
            if (Pessoa.Enderecos == null)
                return;

            IEndereco endereco;

            string sql = "DELETE FROM enderecopessoa WHERE codigopessoa = " + Pessoa.Codigo.ToString();
            ObtenhaComando(sql).Execute();

            foreach (IEndereco e in Pessoa.Enderecos)
            {
                endereco = GetMapeadorEndereco().ObtenhaEndereco(e);
                if (endereco == null)
                {
                    endereco = GetMapeadorEndereco().SalvarEndereco(e);
                }
                else
                {
                    endereco = GetMapeadorEndereco().AlterarEndereco(e);
                }

                sql = "INSERT INTO enderecopessoa (codigoendereco, codigopessoa) VALUES (" +
                    endereco.Codigo.ToString() + ", " + Pessoa.Codigo.ToString() + ")";

                ObtenhaComando(sql).Execute();                
            }           
        }

        /// <summary>
        /// Builds a person from the current cursor row. The subtype object, with its own fields
        /// already read, comes first; the base columns are copied onto it afterwards.
        /// </summary>
        private IPessoa ObtenhaBMO(ICursor dr, bool obterEnderecosTelefones)
        {
            IPessoa pessoa = EstrategiaCriacaoPessoa(dr);

            pessoa.Codigo = dr.ObtenhaLongo("codigo");
            pessoa.Nome = dr.ObtenhaString("nome");
            pessoa.DataNascimento = ObtenhaDataFromBD(dr.ObtenhaData("datanascimento"));
            pessoa.EMail = dr.ObtenhaString("email");
            pessoa.TipoPessoa = EnumeradorAbstrato<ETipoPessoa>.ObtenhaItem(dr.ObtenhaShort("tipopessoa"));

            // The child lists are read by separate queries per person, so a list of N people with
            // the flag set runs two extra queries for each of them.
            if(obterEnderecosTelefones)
            {
                pessoa.Enderecos = ObtenhaEnderecos(pessoa);
                pessoa.Telefones = ObtenhaTelefones(pessoa);
            }

            return pessoa;
        }

        /// <summary>
        /// Chooses the concrete person type from the row's `tipopessoa` value. A value that maps to
        /// no `ETipoPessoa` item falls back to natural person.
        /// </summary>
        private IPessoa EstrategiaCriacaoPessoa(ICursor dr)
        {
            ETipoPessoa t = EnumeradorAbstrato<ETipoPessoa>.ObtenhaItem(dr.ObtenhaShort("tipopessoa"));
            if (EnumeradorAbstrato<ETipoPessoa>.IsNull(t))
                t = ETipoPessoa.Fisica;

            switch (t.Identificador)
            {
                            case CODIGO_PESSOA_FISICA: return ObtenhaBMOPessoaFisica(dr);
                            case CODIGO_PESSOA_JURIDICA: return ObtenhaBMOPessoaJuridica(dr);
            }

            // Reached only if the identifier is neither 1 nor 2.
            return null;
        }

        /// <summary>
        /// Reads the `pessoafisica` row for the outer cursor's current `codigo`. Because `dr` must
        /// still be positioned on that row, this runs while the outer cursor is open. Returns null
        /// if no subtype row exists.
        /// </summary>
        private IPessoa ObtenhaBMOPessoaFisica(ICursor dr)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("SELECT codigo, sexo, cpf ");
            sql.Append("FROM pessoafisica ");
            sql.Append("WHERE codigo = " + dr.ObtenhaLongo("codigo").ToString());

            using (ICursor drF = ObtenhaComando(sql.ToString()).ObtenhaCursor())
            {
                IPessoa pessoa = null;

                if (drF.Proximo())
                {
                    pessoa = CriadorConceitosPessoa.CriePessoaFisica();
                    ((IPessoaFisica)pessoa).Sexo = EnumeradorAbstrato<ESexo>.
                        ObtenhaItem(drF.ObtenhaShort("sexo"));
                    ((IPessoaFisica)pessoa).CPF = drF.ObtenhaLongo("cpf");

                    return pessoa;
                }
            }

            return null;
        }

        /// <summary>
        /// Reads the `pessoajuridica` row for the outer cursor's current `codigo` in the same way,
        /// returning null if none exists.
        /// </summary>
        private IPessoa ObtenhaBMOPessoaJuridica(ICursor dr)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("SELECT codigo, nomefantasia, cnpj ");
            sql.Append("FROM pessoajuridica ");
            sql.Append("WHERE codigo = " + dr.ObtenhaLongo("codigo").ToString());

            using (ICursor drJ = ObtenhaComando(sql.ToString()).ObtenhaCursor())
            {
                IPessoa pessoa = null;

                if (drJ.Proximo())
                {
                    pessoa = CriadorConceitosPessoa.CriePessoaJuridica();
                    ((IPessoaJuridica)pessoa).NomeFantasia = drJ.ObtenhaString("nomefantasia");
                    ((IPessoaJuridica)pessoa).CNPJ = drJ.ObtenhaLongo("cnpj");

                    return pessoa;
                }
            }

            return null;
        }

        /// <summary>
        /// Gets the address codes from the link table, then asks the address mapper for each full
        /// address, passing a new object that holds only the code.
        /// </summary>
        private IList<IEndereco> ObtenhaEnderecos(IPessoa pessoa)
        {
            IList<IEndereco> lista = new List<IEndereco>();
            
            StringBuilder sql = new StringBuilder();
            sql.Append("SELECT codigoendereco AS codigo FROM enderecopessoa WHERE codigopessoa = "
                    + pessoa.Codigo.ToString());

            IMapeadorEndereco mapeador = GetMapeadorEndereco();

            using (ICursor dr = ObtenhaComando(sql.ToString()).ObtenhaCursor())
            {
                while (dr.Proximo())
                {
                    IEndereco endereco = CriadorConceitosPessoa.CrieEndereco();
                    endereco.Codigo = dr.ObtenhaLongo("codigo");
                    // Whatever the address mapper returns replaces the stub and is added to the
                    // list as is.
                    endereco = mapeador.ObtenhaEndereco(endereco);

                    lista.Add(endereco);
                }
            }

            return lista;
        }

        /// <summary>
        /// Gets the phone codes from the link table, then loads each full phone through
        /// `MapeadorTelefone.ObtenhaTelefone`.
        /// </summary>
        private IList<ITelefone> ObtenhaTelefones(IPessoa pessoa)
        {
            IList<ITelefone> lista = new List<ITelefone>();

            StringBuilder sql = new StringBuilder();
            sql.Append("SELECT codigotelefone AS codigo FROM telefonepessoa WHERE codigopessoa = "
                    + pessoa.Codigo.ToString());

            IMapeadorTelefone mapeador = GetMapeadorTelefone();

            using (ICursor dr = ObtenhaComando(sql.ToString()).ObtenhaCursor())
            {
                while (dr.Proximo())
                {
                    ITelefone telefone = CriadorConceitosPessoa.CrieTelefone();
                    telefone.Codigo = dr.ObtenhaLongo("codigo");
                    telefone = mapeador.ObtenhaTelefone(telefone);

                    lista.Add(telefone);
                }
            }

            return lista;
        }

        /// <summary>
        /// Requires `Pessoa` to be an `IPessoaFisica` whose `Codigo` has already been set by the
        /// base INSERT. The numeric CPF is written as quoted text.
        /// </summary>
        private void SalvarPessoaFisica(IPessoa Pessoa)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("INSERT INTO pessoafisica (codigo, sexo, cpf) values (");
            sql.Append(Pessoa.Codigo.ToString() + ", "
                + short.Parse(((IPessoaFisica)Pessoa).Sexo.Id.ToString()).ToString() + ", '");
            sql.Append(((IPessoaFisica)Pessoa).CPF.ToString() + "')");

            ObtenhaComando(sql.ToString()).Execute();
        }

        /// <summary>
        /// Requires `Pessoa` to be an `IPessoaJuridica` whose `Codigo` is set. The trade name has
        /// its quotes doubled, and the numeric CNPJ is written as quoted text.
        /// </summary>
        private void SalvarPessoaJuridica(IPessoa Pessoa)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("INSERT INTO pessoajuridica (codigo, nomefantasia, cnpj) values (");
            sql.Append(Pessoa.Codigo.ToString() + ", '" + Escape(((IPessoaJuridica)Pessoa).NomeFantasia) + "', '");
            sql.Append(((IPessoaJuridica)Pessoa).CNPJ.ToString() + "')");

            ObtenhaComando(sql.ToString()).Execute();
        }

        /// <summary>
        /// With no `pessoafisica` row for this code, the person is assumed to have switched type:
        /// any `pessoajuridica` row is removed and a new natural-person row is inserted. Otherwise
        /// the existing row is updated.
        /// </summary>
        private void AlterarPessoaFisica(IPessoa Pessoa)
        {
            if (!ExistePessoaFisica(Pessoa))
            {
                ExcluirPessoaJuridica(Pessoa);
                SalvarPessoaFisica(Pessoa);
            }
            else
            {
                StringBuilder sql = new StringBuilder();
                sql.Append("UPDATE pessoafisica SET sexo = "
                    + short.Parse(((IPessoaFisica)Pessoa).Sexo.Id.ToString()).ToString());
                sql.Append(", cpf = '" + ((IPessoaFisica)Pessoa).CPF.ToString() + "'");
                sql.Append(" WHERE codigo = " + Pessoa.Codigo.ToString());

                ObtenhaComando(sql.ToString()).Execute();
            }     
        }

        /// <summary>
        /// Mirrors `AlterarPessoaFisica`: if no legal-person row exists, the natural-person row is
        /// deleted and a legal-person row is inserted. Otherwise the existing row is updated.
        /// </summary>
        private void AlterarPessoaJuridica(IPessoa Pessoa)
        {
            if (!ExistePessoaJuridica(Pessoa))
            {
                ExcluirPessoaFisica(Pessoa);
                SalvarPessoaJuridica(Pessoa);
            }
            else
            {
                StringBuilder sql = new StringBuilder();
                sql.Append("UPDATE pessoajuridica SET nomefantasia = '" + Escape(((IPessoaJuridica)Pessoa).NomeFantasia) + "', ");
                sql.Append("cnpj = '" + ((IPessoaJuridica)Pessoa).CNPJ.ToString() + "'");
                sql.Append(" WHERE codigo = " + Pessoa.Codigo.ToString());

                ObtenhaComando(sql.ToString()).Execute();
            }
        }

        /// <summary>
        /// Obtains the phone mapper from `CriadorMapeadorAtributosPessoa` each time it is needed.
        /// </summary>
        private IMapeadorTelefone GetMapeadorTelefone()
        {
            return Mapeadores.Criadores.CriadorMapeadorAtributosPessoa.CrieMapeadorTelefone();
        }

        private IMapeadorEndereco GetMapeadorEndereco()
        {
            return Mapeadores.Criadores.CriadorMapeadorAtributosPessoa.CrieMapeadorEndereco();
        }

        /// <summary>
        /// Counts `pessoafisica` rows for the person's code, returning true for a count above zero
        /// and false if the query yields no row.
        /// </summary>
        private bool ExistePessoaFisica(IPessoa Pessoa)
        {
            string sql = "SELECT COUNT(*) AS cont FROM pessoafisica WHERE codigo = " + Pessoa.Codigo.ToString();

            using (ICursor dr = ObtenhaComando(sql).ObtenhaCursor())
            {
                if (dr.Proximo())
                {
                    return dr.ObtenhaLongo("cont") > 0;
                }
            }            

            return false;
        }

        /// <summary>
        /// Counts `pessoajuridica` rows for the person's code, in the same way as
        /// `ExistePessoaFisica`.
        /// </summary>
        private bool ExistePessoaJuridica(IPessoa Pessoa)
        {
            string sql = "SELECT COUNT(*) AS cont FROM pessoajuridica WHERE codigo = " + Pessoa.Codigo.ToString();

            using (ICursor dr = ObtenhaComando(sql).ObtenhaCursor())
            {
                if (dr.Proximo())
                {
                    return dr.ObtenhaLongo("cont") > 0;
                }
            }

            return false;
        }

        /// <summary>
        /// Removes the person with its phone and address links and its natural or legal person row.
        /// </summary>
        public void Excluir(IPessoa Pessoa)
        {
            // Rows that refer to the person's code are deleted before the `pessoa` row itself.
            // Both subtype deletes run because the person's current type is not checked.
            ExcluaPorCodigo("DELETE FROM telefonepessoa WHERE codigopessoa = :codigo", Pessoa);
            ExcluaPorCodigo("DELETE FROM enderecopessoa WHERE codigopessoa = :codigo", Pessoa);
            ExcluirPessoaFisica(Pessoa);
            ExcluirPessoaJuridica(Pessoa);
            ExcluaPorCodigo("DELETE FROM pessoa WHERE codigo = :codigo", Pessoa);
        }

        /// <summary>
        /// Runs a DELETE that contains a `:codigo` placeholder, binding it to `Pessoa.Codigo` as a
        /// parameter instead of concatenating the value into the text.
        /// </summary>
        private void ExcluaPorCodigo(string sql, IPessoa Pessoa)
        {
            IComando comando = ObtenhaComando(sql);
            comando.Parametros.Adicione("codigo", Pessoa.Codigo);
            comando.Execute();
        }

        private void ExcluirPessoaFisica(IPessoa Pessoa)
        {
            string sql = "DELETE FROM pessoafisica WHERE codigo = " + Pessoa.Codigo.ToString();
            ObtenhaComando(sql).Execute();
        }

        private void ExcluirPessoaJuridica(IPessoa Pessoa)
        {
            string sql = "DELETE FROM pessoajuridica WHERE codigo = " + Pessoa.Codigo.ToString();
            ObtenhaComando(sql).Execute();
        }

        /// <summary>
        /// Returns the sequence value last generated in this session for `pessoa.codigo`, or 0 if
        /// the query gives no row. It is only meaningful right after an INSERT into `pessoa`.
        /// </summary>
        private long ObtenhaUltimoCodigo()
        {
            string sql = "SELECT currval(pg_get_serial_sequence('pessoa', 'codigo')) AS maxcod";

            using (ICursor dr = ObtenhaComando(sql).ObtenhaCursor())
            {
                if(dr.Proximo())
                {
                    return dr.ObtenhaLongo("maxcod");
                }
            }

            return 0;
        }

        /// <summary>
        /// Converts a date to an SQL literal. For example 1990-03-05 becomes `'1990-03-05'`, while
        /// null or `DateTime.MinValue` becomes `NULL`. Only the date part is kept.
        /// </summary>
        private string ObtenhaDataToBD(DateTime? data)
        {
            if (!data.HasValue || data.Equals(DateTime.MinValue))
                return "NULL";

            return "'" + data.Value.ToString("yyyy-MM-dd") + "'";
        }

        /// <summary>
        /// Inverse of `ObtenhaDataToBD`: a `DateTime.MinValue` read from the cursor becomes null,
        /// and any other date is returned unchanged.
        /// </summary>
        private DateTime? ObtenhaDataFromBD(DateTime data)
        {
            if (data.Equals(DateTime.MinValue))
                return null;

            return data;
        }

        /// <summary>
        /// Doubles single quotes so a value can sit inside an SQL string literal, for example
        /// `O'Neil` becomes `O''Neil`. Null is returned as null.
        /// </summary>
        private static string Escape(string valor)
        {
            return valor == null ? null : valor.Replace("'", "''");
        }
    }
}
