using System.Collections.Generic;
using GalraRex.PrototipoCriador.Criadores.Metadados.Controle;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Controles;

namespace GalraRex.PrototipoCriador.Uteis.Utilitários
{
    /// <summary>
    /// Gives each entity's table name and its autocomplete field list. In every list, codigo is the
    /// identifier and exactly one field is searched. Any further field carries a fixed
    /// ValorConstante.
    /// </summary>
    public class CampoAutoCompleteUtil
    {
        #region Grupo Produtos
        public static string GetTabelaGrupoProdutos()
        {
            return "grupo";
        }
        #endregion
        #region Forma Faturamento
        public static string GetTabelaFormaFaturamento()
        {
            return "forma_faturamento";
        }
        #endregion
        #region ProdutoServico
        public static string GetTabelaProdutoServico()
        {
            return "produto";
        }
        #endregion
        #region Cliente
        public static string GetTabelaCliente()
        {
            return "cliente";
        }
        #endregion
        #region Vendedor
        /// <summary>
        /// Sellers are read from the "funcionario" table. GetCamposAutoCompleteVendedor narrows
        /// them by categoria.
        /// </summary>
        public static string GetTabelaVendedor()
        {
            return "funcionario";
        }
        #endregion

        #region Usuario
        public static string GetTabelaUsuario()
        {
            return "usuario";
        }
        #endregion

        #region Campos para Serviço
        /// <summary>
        /// Método que devolve os campos do autocomplete com as configurações
        /// para o serviço do sistema.
        /// </summary>
        /// <returns>Devolve os campos do autocomplete com as configurações
        /// para o serviço do sistema.</returns>
        public static List<ICampoAutoComplete> GetCamposAutoCompleteServico()
        {
            // A new list is built on every call, so changes a caller makes to it do not reach the
            // lists of later calls.
            var campos = new List<ICampoAutoComplete>();

            #region Campo Código
            // The same variable is reused for each field. A new object from CrieCampoAutoComplete
            // must be assigned before setting properties, or the field already added to the list
            // would be altered.
            var campo = CriadorConceitosControle.CrieCampoAutoComplete();
            campo.NomeDoCampo = "codigo";
            campo.CampoIdentificador = true;
            campo.CampoBuscaAutoComplete = false;
            // Here codigo is literal, as for Produto, Grupo and Vendedor. For Cliente,
            // FormaFaturamento and Usuario it is not.
            campo.EhLiteral = true;
            campos.Add(campo);
            #endregion

            #region Campo Descrição
            campo = CriadorConceitosControle.CrieCampoAutoComplete();
            campo.NomeDoCampo = "descricao";
            campo.CampoIdentificador = false;
            campo.CampoBuscaAutoComplete = true;
            campo.EhLiteral = true;
            campos.Add(campo);
            #endregion

            #region Campo Servico/Produto
            campo = CriadorConceitosControle.CrieCampoAutoComplete();
            // servico_produto is neither key nor search field. ValorConstante fixes it to the text
            // "Serviço" on every lookup.
            campo.NomeDoCampo = "servico_produto";
            campo.CampoIdentificador = false;
            campo.CampoBuscaAutoComplete = false;
            campo.EhLiteral = true;
            campo.ValorConstante = "Serviço";
            campos.Add(campo);
            #endregion

            return campos;
        }
        #endregion

        #region Campos para Cliente
        /// <summary>
        /// Método que devolve os campos do autocomplete com as configurações
        /// para o cliente do sistema.
        /// </summary>
        /// <returns>Devolve os campos do autocomplete com as configurações
        /// para o cliente do sistema.</returns>
        public static List<ICampoAutoComplete> GetCamposAutoCompleteCliente()
        {
            var campos = new List<ICampoAutoComplete>();

            #region Campo Código
            var campo = CriadorConceitosControle.CrieCampoAutoComplete();
            campo.NomeDoCampo = "codigo";
            campo.CampoIdentificador = true;
            campo.CampoBuscaAutoComplete = false;
            // For cliente, codigo is non-literal, while the search field razao_social is literal.
            campo.EhLiteral = false;
            campos.Add(campo);
            #endregion

            #region Campo Descrição
            campo = CriadorConceitosControle.CrieCampoAutoComplete();
            // Clients are searched by razao_social, not by a column named descricao.
            campo.NomeDoCampo = "razao_social";
            campo.CampoIdentificador = false;
            campo.CampoBuscaAutoComplete = true;
            campo.EhLiteral = true;
            campos.Add(campo);
            #endregion

            return campos;
        }
        #endregion

        #region Campos para Forma Faturamento
        /// <summary>
        /// Método que devolve os campos do autocomplete com as configurações
        /// para a forma de faturamento do sistema.
        /// </summary>
        /// <returns>Devolve os campos do autocomplete com as configurações
        /// para a forma de faturamento do sistema.</returns>
        public static List<ICampoAutoComplete> GetCamposAutoCompleteFormaFaturamento()
        {
            var campos = new List<ICampoAutoComplete>();

            #region Campo Código
            var campo = CriadorConceitosControle.CrieCampoAutoComplete();
            campo.NomeDoCampo = "codigo";
            campo.CampoIdentificador = true;
            campo.CampoBuscaAutoComplete = false;
            campo.EhLiteral = false;
            campos.Add(campo);
            #endregion

            #region Campo Descrição
            campo = CriadorConceitosControle.CrieCampoAutoComplete();
            campo.NomeDoCampo = "descricao";
            campo.CampoIdentificador = false;
            campo.CampoBuscaAutoComplete = true;
            campo.EhLiteral = true;
            campos.Add(campo);
            #endregion

            return campos;
        }
        #endregion

        #region Campos para Produto
        /// <summary>
        /// Método que devolve os campos do autocomplete com as configurações
        /// para o produto do sistema.
        /// </summary>
        /// <returns>Devolve os campos do autocomplete com as configurações
        /// para o produto do sistema.</returns>
        public static List<ICampoAutoComplete> GetCamposAutoCompleteProduto()
        {
            var campos = new List<ICampoAutoComplete>();

            #region Campo Código
            var campo = CriadorConceitosControle.CrieCampoAutoComplete();
            campo.NomeDoCampo = "codigo";
            campo.CampoIdentificador = true;
            campo.CampoBuscaAutoComplete = false;
            campo.EhLiteral = true;
            campos.Add(campo);
            #endregion

            #region Campo Descrição
            campo = CriadorConceitosControle.CrieCampoAutoComplete();
            campo.NomeDoCampo = "descricao";
            campo.CampoIdentificador = false;
            campo.CampoBuscaAutoComplete = true;
            campo.EhLiteral = true;
            campos.Add(campo);
            #endregion

            return campos;
        }
        #endregion

        #region Campos para Grupo de Produtos
        /// <summary>
        /// Método que devolve os campos do autocomplete com as configurações
        /// para o grupo de produtos do sistema.
        /// </summary>
        /// <returns>Devolve os campos do autocomplete com as configurações
        /// para o grupo de produtos do sistema.</returns>
        public static List<ICampoAutoComplete> GetCamposAutoCompleteGrupo()
        {
            var campos = new List<ICampoAutoComplete>();

            #region Campo Código
            var campo = CriadorConceitosControle.CrieCampoAutoComplete();
            campo.NomeDoCampo = "codigo";
            campo.CampoIdentificador = true;
            campo.CampoBuscaAutoComplete = false;
            campo.EhLiteral = true;
            campos.Add(campo);
            #endregion

            #region Campo Descrição
            campo = CriadorConceitosControle.CrieCampoAutoComplete();
            // Product groups are searched by nome, not by descricao as products are.
            campo.NomeDoCampo = "nome";
            campo.CampoIdentificador = false;
            campo.CampoBuscaAutoComplete = true;
            campo.EhLiteral = true;
            campos.Add(campo);
            #endregion

            return campos;
        }
        #endregion

        #region Campos para Vendedor
        /// <summary>
        /// Método que devolve os campos do autocomplete com as configurações
        /// para o vendedor do sistema.
        /// </summary>
        /// <returns>Devolve os campos do autocomplete com as configurações
        /// para o vendedor do sistema.</returns>
        public static List<ICampoAutoComplete> GetCamposAutoCompleteVendedor()
        {
            var campos = new List<ICampoAutoComplete>();

            #region Campo Código
            var campo = CriadorConceitosControle.CrieCampoAutoComplete();
            campo.NomeDoCampo = "codigo";
            campo.CampoIdentificador = true;
            campo.CampoBuscaAutoComplete = false;
            campo.EhLiteral = true;
            campos.Add(campo);
            #endregion

            #region Campo Descrição
            campo = CriadorConceitosControle.CrieCampoAutoComplete();
            campo.NomeDoCampo = "nome";
            campo.CampoIdentificador = false;
            campo.CampoBuscaAutoComplete = true;
            campo.EhLiteral = true;
            campos.Add(campo);
            #endregion

            #region Campo Tipo
            campo = CriadorConceitosControle.CrieCampoAutoComplete();
            campo.NomeDoCampo = "categoria";
            campo.CampoIdentificador = false;
            campo.CampoBuscaAutoComplete = false;
            campo.EhLiteral = false;
            // Holds three comma-separated category codes (2, 4, 5) and is marked non-literal,
            // unlike the text fields.
            campo.ValorConstante = "2,4,5";
            campos.Add(campo);
            #endregion

            return campos;
        }
        #endregion

        #region Campos para Usuario
        /// <summary>
        /// Método que devolve os campos do autocomplete com as configurações
        /// para o usuário do sistema.
        /// </summary>
        /// <returns>Devolve os campos do autocomplete com as configurações
        /// para o usuário do sistema.</returns>
        public static List<ICampoAutoComplete> GetCamposAutoCompleteUsuario()
        {
            var campos = new List<ICampoAutoComplete>();

            #region Campo Código
            var campo = CriadorConceitosControle.CrieCampoAutoComplete();
            campo.NomeDoCampo = "codigo";
            campo.CampoIdentificador = true;
            campo.CampoBuscaAutoComplete = false;
            campo.EhLiteral = false;
            campos.Add(campo);
            #endregion

            #region Campo Descrição
            campo = CriadorConceitosControle.CrieCampoAutoComplete();
            campo.NomeDoCampo = "nome";
            campo.CampoIdentificador = false;
            campo.CampoBuscaAutoComplete = true;
            campo.EhLiteral = true;
            campos.Add(campo);
            #endregion

            #region Campo Inativo
            campo = CriadorConceitosControle.CrieCampoAutoComplete();
            campo.NomeDoCampo = "inativo";
            campo.CampoIdentificador = false;
            campo.CampoBuscaAutoComplete = false;
            campo.EhLiteral = false;
            // Fixes inativo at the non-literal value 0 on every user lookup.
            campo.ValorConstante = "0";
            campos.Add(campo);
            #endregion

            return campos;
        }
        #endregion
    }
}
