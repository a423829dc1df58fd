/*
 * Reads customer rows from the "cliente" table and turns them into two different domain shapes.
 * PreencherDominioProblema fills a concrete Cliente directly from cursor columns for the
 * MapeadorCRUD base, which is given the table and key column in the constructor. Consultar runs
 * its own SELECT by code and passes the first row to ObtenhaCliente. ObtenhaCliente builds an
 * ICliente through the factory, picks the person type from the length of the cgc column, attaches
 * one address and one phone, and loads the city through the city facade.
 */
using JalteTia.Persistencia.ConexaoBancoDados;
using JalteTia.Persistencia.Interfaces;
using GalraRex.DominioProblema.Papel;
using JalteTia.Seguranca.Contexto;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using GalraRex.PrototipoCriador.Criadores.Metadados.Papel;
using GalraRex.PrototipoCriador.Uteis;
using GalraRex.FachadaPersistencia.Mapeadores.Criadores.Papel;
using GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Papel;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Papel;
using DradaRix.PrototipoCriador.Criadores.DominioProblema;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using GalraRex.PrototipoCriador.Interfaces.Fachada;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Financeiro;
using GalraRex.PrototipoCriador.Uteis.Enumeradores;
using GalraRex.FachadaPersistencia.Mapeadores.Criadores.Tesouraria;
using GalraRex.FachadaPersistencia.Mapeadores.Movimentacao.Representacao;
using GalraRex.FachadaPersistencia.Mapeadores.Criadores.Movimentacao;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao;

namespace GalraRex.FachadaPersistencia.Mapeadores.Papel
{
    public class MapeadorCliente : MapeadorCRUD<Cliente>, IMapeadorCliente
    {
        protected override void iniciar()
        {
           
        }
        public MapeadorCliente()
        {
            // Table and identifier column handed to the MapeadorCRUD base; the key column is the
            // same "codigo" read back in both mapping methods.
            Tabela = "cliente";
            CampoIdentificador = "codigo";
        }
        public override JalteTia.DominioProblema.Retorno Criar(Cliente objeto)
        {
            return new JalteTia.DominioProblema.Retorno(false, "");
          
        }
        public override JalteTia.DominioProblema.Retorno Editar(Cliente objeto)
        {          
            return new JalteTia.DominioProblema.Retorno(false, "");
        }

        /// <summary>
        /// Writes into the nested Pessoa, Endereco and Endereco.Cidade objects without creating
        /// them, so a new Cliente must already hold those instances or these lines throw. Nome
        /// comes from nome_fantasia here, while ObtenhaCliente fills the person's name from
        /// razao_social.
        /// </summary>
        protected override Cliente PreencherDominioProblema(ICursor cursor)
        {
            Cliente cliente = new Cliente();
            cliente.Codigo = cursor.ObtenhaLongo("codigo");
            cliente.Nome = cursor.ObtenhaString("nome_fantasia");
            cliente.RazaoSocial = cursor.ObtenhaString("razao_social");
            cliente.Telefone = cursor.ObtenhaString("telefone");
            cliente.CpfCnpj = cursor.ObtenhaString("cgc");
            cliente.CodigoProtesto = cursor.ObtenhaInteiro("codigo_protesto");
            cliente.DiasProtesto = cursor.ObtenhaInteiro("dias_protesto");
            cliente.Multa = cursor.ObtenhaDouble("multa");
            cliente.Juros = cursor.ObtenhaDouble("juros");
            cliente.ContaContabil = cursor.ObtenhaString("conta_contabil");
            cliente.Desconto = cursor.ObtenhaDouble("desconto_duplicatas");
            cliente.Pessoa.EMail = cursor.ObtenhaString("email_cobranca");
            cliente.Endereco.Cep = cursor.ObtenhaString("cep");
            cliente.Endereco.Logradouro = cursor.ObtenhaString("endereco");
            cliente.Endereco.Bairro = cursor.ObtenhaString("bairro");
            cliente.Endereco.Cidade.Nome = cursor.ObtenhaString("cidade");
            cliente.Endereco.Cidade.Uf = cursor.ObtenhaString("uf");
            // No street-number column is read, so Numero is set to an empty string.
            cliente.Endereco.Numero = "";
            return cliente;
        }

        public ICliente Consultar(long codigo)
        {
            string consulta = "SELECT * FROM cliente WHERE codigo = "+codigo.ToString();
            using (ICursor cursor = base.ObtenhaComando(consulta).ObtenhaCursor())
            {
                // Only the first matching row is used; the using block disposes the cursor even
                // when the method returns from inside it.
                if (cursor.Proximo())
                    return ObtenhaCliente(cursor);
            }

            // When no row has the code, callers get a new, unfilled customer from the factory
            // instead of null.
            return CriadorConceitosPessoa.CrieCliente();
        }

        private ICliente ObtenhaCliente(ICursor dr)
        {
            
            ICliente cliente = CriadorConceitosPessoa.CrieCliente();
            cliente.Codigo = dr.ObtenhaLongo("codigo");
            cliente.CpfCnpj = dr.ObtenhaString("cgc");
            // The trimmed cgc length chooses the person type: "12345678000199" has 14 characters,
            // more than 11, so a legal person is created; an 11-character value, an empty value or
            // null gives a natural person.
            if (!string.IsNullOrEmpty(cliente.CpfCnpj) && cliente.CpfCnpj.Trim().Length > 11)
                cliente.Pessoa = CriadorConceitosPessoa.CriePessoaJuridica();
            else
                cliente.Pessoa = CriadorConceitosPessoa.CriePessoaFisica();
            
            // The person is replaced above, so the name must be set after that choice or it would
            // be lost.
            cliente.Pessoa.Nome = dr.ObtenhaString("razao_social");
            
            IEndereco endereco = CriadorConceitosPessoa.CrieEndereco();
            endereco.Bairro.Descricao = dr.ObtenhaString("bairro");
            endereco.CEP = dr.ObtenhaString("cep");
            // The two reference columns are joined with a space, so when both are empty the
            // complement is a single space.
            endereco.Complemento = dr.ObtenhaString("ponto_referencia") + " " + dr.ObtenhaString("ponto_referencia_1");
            endereco.Logradouro = dr.ObtenhaString("endereco");
            // No number column is read; the number is fixed to 0.
            endereco.Numero = 0;
            cliente.Pessoa.Enderecos.Add(endereco);
            ITelefone telefone = CriadorConceitosPessoa.CrieTelefone();

            telefone.TelefoneCompleto = dr.ObtenhaString("telefone");
            cliente.Pessoa.Telefones.Add(telefone);
            // Each customer triggers a separate city lookup by codigo_cidade through the facade.
            cliente.Cidade = GetFachadaCidade().ObtenhaCidade(dr.ObtenhaLongo("codigo_cidade"));

            return cliente;          
        }

        private DradaRix.PrototipoCriador.Interfaces.Fachada.IFachadaCidade GetFachadaCidade()
        {
            // A new facade instance is created on every call.
            return DradaRix.PrototipoCriador.Criadores.Fachada.CriadorFachadaCidade.CrieFachadaCidade();
        }
    }
}
