using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using JalteTia.Seguranca.Interfaces;
using JalteTia.Utilitarios.Criadores;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Papel;
using IEmail = GalraRex.PrototipoCriador.Interfaces.DominioProblema.Papel.IEmail;

namespace DradaRix.PrototipoCriador.Criadores.DominioProblema
{
    /// <summary>
    /// Criador concreto com a finalidade de criar conceitos válidos do domínio do problema para o componente
    /// Pessoa.
    /// </summary>    
    public class CriadorConceitosPessoa : CriadorAbstrato
    {
        /// <summary>
        /// Cria um telefone padrão
        /// </summary>
        /// <returns>Telefone criado</returns>
        public static ITelefone CrieTelefone()
        {
            // Each method returns whatever the base creator resolves for its interface. Nothing
            // here sets default field values, so "padrão" means what the resolved implementation
            // puts in its constructor.
            return Crie<ITelefone>();
        }

        /// <summary>
        /// Cria um endereco padrão
        /// </summary>
        /// <returns>Endereco criado</returns>
        public static IEndereco CrieEndereco()
        {
            return Crie<IEndereco>();
        }
    

        /// <summary>
        /// Cria um pessoa fisica padrão
        /// </summary>
        /// <returns>pessoa fisica criado</returns>
        public static IPessoaFisica CriePessoaFisica()
        {
            return Crie<IPessoaFisica>();
        }

        /// <summary>
        /// Cria um pessoa juridica padrão
        /// </summary>
        /// <returns>pessoa juridica criada</returns>
        public static IPessoaJuridica CriePessoaJuridica()
        {
            return Crie<IPessoaJuridica>();
        }

        /// <summary>
        /// Cria um estado padrão
        /// </summary>
        /// <returns>estado criado</returns>
        public static IEstado CrieEstado()
        {
            return Crie<IEstado>();
        }

        /// <summary>
        /// Cria um pais padrão
        /// </summary>
        /// <returns>pais criado</returns>
        public static IPais CriePais()
        {
            return Crie<IPais>();
        }

        /// <summary>
        /// Cria um bairro padrão
        /// </summary>
        /// <returns>bairro criado</returns>
        public static IBairro CrieBairro()
        {
            return Crie<IBairro>();
        }

        /// <summary>
        /// Cria um cidade padrão
        /// </summary>
        /// <returns>cidade criado</returns>
        public static ICidade CrieCidade()
        {
            return Crie<ICidade>();
        }

        /// <summary>
        /// Cria uma credencial padrão vazia;
        /// </summary>
        public ICredencial CrieCredencial()
        {
            // This overload is an instance method, unlike the rest of the class. Calling it needs
            // an object, while the overload with login and password is static.
            return Crie<ICredencial>();
        }

        /// <summary>
        /// Cria uma credencial
        /// </summary>
        public static ICredencial CrieCredencial(string login, string senha)
        {
            // The login and password are passed as arguments to Crie, so the resolved credential
            // type must have a constructor that accepts two strings.
            return Crie<ICredencial>(login, senha);
        }

        /// <summary>
        /// The vendor and client interfaces come from the GalraRex namespace but are created
        /// through the same base-class mapping.
        /// </summary>
        public static IVendedor CrieVendedor()
        {
            return Crie<IVendedor>();
        }

        public static ICliente CrieCliente()
        {
            return Crie<ICliente>();
        }

        /// <summary>
        /// The e-mail type is resolved the same way; its kinds are listed in ETipoEmail.
        /// </summary>
        public static IEmail CrieEmail()
        {
            return Crie<IEmail>();
        }
    }
}
