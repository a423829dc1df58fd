using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using JalteTia.DominioProblema.Valorados;
using JalteTia.Excecoes.LigacaoObjetos;
using JalteTia.Apresentacao.Pesquisa.TiposDados;
using JalteTia.Enumeradores;

namespace JalteTia.DominioProblema.LigacaoObjetos
{
    public class LigadorObjeto
    {
        

        #region Propriedades Privadas Estáticas

        #region objSinc
        /// <summary>
        /// Guards the shared static _ObjetoPrincipal, which every bind call overwrites before
        /// resolving a path.
        /// </summary>
        private static object objSinc = new object();
        #endregion

        #region _ObjetoPrincipal
        private static object _ObjetoPrincipal;
        #endregion

        #region "_DicionarioDeTipos"
        private static Dictionary<string, object> _DicionarioDeTipos;
        #endregion

        #endregion

        #region Métodos Estáticos
        
        /// <summary>
        /// Retorna o valor a propriedade informada do objeto passado.
        /// porém, será considerado o valor como String
        /// </summary>
        /// <param name="objPrincipal"></param>
        /// <param name="propriedade"></param>
        /// <returns>Retorna o Valor da Propriedade Informada, será tratado como String</returns>
        public static string ObtenhaValorDaPropriedade(object objPrincipal, string propriedade)
        {
            // Sets the shared root object under the lock.
            lock (objSinc)
            {
                _ObjetoPrincipal = objPrincipal;

                ObjetoLigacao objBind = ObtenhaObjetoParaBind(propriedade);               //esta função carrega o objeto pertinente ao bind

                // Returns null rather than "" when the property value is null.
                object obj = objBind.Objeto.GetType().InvokeMember(objBind.NomeDaPropriedade, BindingFlags.GetProperty, Type.DefaultBinder, objBind.Objeto, null);
                if (obj == null) return null;
                return obj.ToString();
            }
        }

        /// <summary>
        /// Recebe um objeto e uma propriedade, sendo que esta propriedade é a sub-
        /// propriedade do primeiro, e seta esse valor nele.
        /// </summary>
        /// <param name="objPrincipal">Objeto datasource dos componentes</param>
        /// <param name="propriedade">Nome da propriedade dentro do objeto source 
        /// para realizar o bind. Pode ser composta. Não pode ser vazio! Ex.: Propriedade = "emailpessoa.email"</param>
        /// <param name="valor">Valor a ser inserido no objeto dinamicamente, é do tipo 
        /// OBJECT e o conversor que determina se será aceito dentro do campo.</param>
        public static void SetValorParaPropriedade(object objPrincipal, string propriedade, object valor)
        {
            lock (LigadorObjeto.objSinc)
            { 
                //Colocando Propriedade
                _ObjetoPrincipal = objPrincipal; 
                ObjetoLigacao objBind = ObtenhaObjetoParaBind(propriedade);
                //Invocando o método correto com o perfeito tipo informado                
                objBind.Objeto.GetType().InvokeMember(objBind.NomeDaPropriedade,
                                                      BindingFlags.SetProperty, Type.DefaultBinder, objBind.Objeto,
                                                      new object[] {ParseParaTipoCorreto(objBind.Objeto, objBind.NomeDaPropriedade, propriedade, valor)}, null);
            }
        }

        private static ObjetoLigacao ObtenhaObjetoComposto(string propriedade)
        {
            // Every segment except the last is read as a property in turn; the last is returned as
            // the target name. "a.b.c" reads a, then b, and targets c.
            object[] propriedades = propriedade.Split('.');
            int iElementos = propriedades.Length - 1;
            object objetoLocalizado;
            object objetoAux;

            objetoLocalizado = _ObjetoPrincipal.GetType().InvokeMember(propriedades[0].ToString(), BindingFlags.GetProperty, Type.DefaultBinder, _ObjetoPrincipal, null);
            for (int objeto = 1; objeto < iElementos; objeto++)
            {
                // This check can never be true inside the loop's bound.
                if (objeto == iElementos)
                    break;
                objetoAux = objetoLocalizado.GetType().InvokeMember(propriedades[objeto].ToString(), BindingFlags.GetProperty, Type.DefaultBinder, objetoLocalizado, null);

                objetoLocalizado = objetoAux;
            }
            return new ObjetoLigacao(objetoLocalizado, propriedades[iElementos].ToString());
        }
        
        private static bool EhPropriedadeComposta(string propriedade)
        {
            return propriedade.Contains(".");
        }

        /// <summary>
        /// Default values used when an empty string is assigned; SabreData's default is 31/12/9999.
        /// With a null or missing entry the empty string is passed to the type's converter as it is.
        /// </summary>
        private static void CarregueDicionarioDeTipos()
        {
            _DicionarioDeTipos = new Dictionary<string, object>();
            _DicionarioDeTipos.Add("System.String", string.Empty);
            _DicionarioDeTipos.Add("System.Decimal", decimal.Zero);
            _DicionarioDeTipos.Add("System.Double", 0d);
            _DicionarioDeTipos.Add("System.Single", 0f);
            _DicionarioDeTipos.Add("System.Int16", (Int16) 0);
            _DicionarioDeTipos.Add("System.Int32", 0);
            _DicionarioDeTipos.Add("System.Int64", 0L);
            _DicionarioDeTipos.Add("System.Byte", (byte) 0);
            _DicionarioDeTipos.Add("System.Boolean", false);
            _DicionarioDeTipos.Add("JalteTia.DominioProblema.Valorados.SabreCPF", new SabreCPF());
            _DicionarioDeTipos.Add("JalteTia.DominioProblema.Valorados.SabreData", new SabreData());
            _DicionarioDeTipos.Add("JalteTia.DominioProblema.Valorados.SabreHora", null);
            

        }

        private static object ObtenhaValorPadraoDoTipo(string tipo)
        {
            object valor = null;
            if(_DicionarioDeTipos == null)
                CarregueDicionarioDeTipos();
            _DicionarioDeTipos.TryGetValue(tipo, out valor);
            return valor;
        }

        /// <summary>
        /// Values whose type namespace begins with System are converted. Other objects, such as the
        /// Valorados types, are passed through as they are.
        /// </summary>
        private static bool EhTipodeDadosDoSistema(object valor)
        {
            return valor.GetType().ToString().Split('.')[0].ToUpper().Equals("SYSTEM");
        }

        /// <summary>
        /// Este metodo converte o objeto Valor (que vem como Object) para o tipo presente na
        /// propriedade nativa a ele.
        /// Caso o tipo seja tipo primitivo, é feito o parse nativo
        /// Se o tipo for do Valorados, é realizado uma conversão especial.
        /// </summary>
        /// <param name="Objeto">Objeto que possuirá a Propriedade</param>
        /// <param name="NomePropriedade">Nome da Propriedade que estará no Objeto.</param>
        /// <param name="Valor">Valor atribuído</param> 
        /// <returns>Valor convertido para o tipo correto.</returns>
        private static object ParseParaTipoCorreto(object Objeto, string NomePropriedade, string NomeCompletoPropriedade, object Valor)
        {
            if (!EhTipodeDadosDoSistema(Valor))
                return Valor;
            
            TypeConverter tipoConversao = null;
            string NomeClasseAux = "";
            string ObtenhaNomeCompletoPropriedade = _ObjetoPrincipal.GetType().Name + "." + NomeCompletoPropriedade;

            try
            {
                //Obtendo tipo de propriedade original
                Type info = Objeto.GetType();
                PropertyInfo propriedade = info.GetProperty(NomePropriedade);
                Type tipo = propriedade.PropertyType;

                // An empty string is replaced by the text of the target type's default, e.g. "0"
                // for Int32, before conversion, when the type has a known default.
                if (Valor.ToString() == string.Empty)
                {
                    object valorPadrao = ObtenhaValorPadraoDoTipo(tipo.FullName);
                    if (valorPadrao != null)
                        Valor = valorPadrao.ToString();
                }

                NomeClasseAux = tipo.Name;

                //Obtendo conversor.
                tipoConversao = TypeDescriptor.GetConverter(tipo);

                //Convertendo para o tipo certo.
                return tipoConversao.ConvertFrom(Valor);

            }
            catch (NullReferenceException)
            {
                throw new ApplicationException("A Propriedade " + ObtenhaNomeCompletoPropriedade + " não Existe, ou está com Referência Nula.");
            }
            catch(Exception)
            {
                throw new TipoIncorretoLigacaoException(NomeClasseAux);
            }
        }

        private static ObjetoLigacao ObtenhaObjetoParaBind(string propriedade)
        {
            if (EhPropriedadeComposta(propriedade))
                return ObtenhaObjetoComposto(propriedade);
            return new ObjetoLigacao(_ObjetoPrincipal, propriedade);
        }
        #endregion

        #region Métodos Públicos Estáticos

        /// <summary>
        /// Verifica se determinada propriedade existe em determinado objeto
        /// </summary>
        /// <param name="Objeto">Objeto em que será verificado a propriedade</param>
        /// <param name="propriedade">Propriedade a ser verificada</param>
        /// <returns>Retorna o valor da propriedade se existir</returns>
        public static string ExistePropriedadeNoObjeto(object Objeto, string propriedade)
        {
            lock (objSinc)
            {
                return ExistePropriedadeNoObjetoProtegido(Objeto,propriedade);
            }
        }

        #endregion

        #region Métodos Protegidos Estáticos

        /// <summary>
        /// Any failure, including a missing path, comes back as an empty string, the same as an
        /// empty value.
        /// </summary>
        protected static string ExistePropriedadeNoObjetoProtegido(object Objeto, string propriedade)
        {
            if (Objeto == null || string.IsNullOrEmpty(propriedade))
                return string.Empty;

            try
            {
                return ObtenhaValorDaPropriedade(Objeto, propriedade);
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        #endregion
    }

    #region ObjetoLigacao
    /// <summary>
    /// Classe auxiliar de LigadorObjeto
    /// Usado para propriedades compostas, no caso de ter no mínimo 2 propriedades
    /// Ex.:
    ///     "xxxxxxx.endereco.pais.quantidade"
    ///     com isso, serão jogados dois objetos aqui, "pais" e "quantidade", este último é
    ///     a propriedade realmente alvo do binder ou operação. 
    /// </summary>
    class ObjetoLigacao
    {
        #region Propriedades Privadas

        private object _objeto;
        private string _nomeProp;

        #endregion

        #region Construtores
        /// <summary>
        /// Construtor
        /// </summary>
        public ObjetoLigacao(object objeto, string nomePropriedade)
        {
            _objeto = objeto;
            _nomeProp = nomePropriedade;
        }
        #endregion

        #region Propriedades Públicas


        /// <summary>
        /// Objeto que contém o objeto
        /// Pode ser o objeto datasource, objeto aninhado em uma propriedade Composta, ou subobjeto
        /// A classe derivada será a responsável por informal qual é objeto que contém o binder.
        /// </summary>
        public object Objeto
        {
            get { return _objeto; }
            set { _objeto = value; }
        }

        /// <summary>
        /// Nome da Propriedade
        /// Será sempre somente o nome da propriedade alvo da operação no final da propriedade, se
        /// composta
        /// </summary>
        public string NomeDaPropriedade
        {
            get { return _nomeProp; }
            set { _nomeProp = value; }
        }

        #endregion
    }

    #endregion
}
