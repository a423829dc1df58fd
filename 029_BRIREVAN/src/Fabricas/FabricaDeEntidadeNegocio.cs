/*
 * Single shared factory that builds the layout model (fields, records, blocks, documents) and the
 * value tree that holds a document's data. Each method packs its arguments into an object array
 * and lets Activator.CreateInstance choose a constructor of the concrete type. The array order and
 * the runtime types must therefore match that constructor. A mismatch shows up as
 * MissingMethodException at run time rather than as a compile error.
 */
using System;
using JalteTia.Enumeradores.Apresentacao;
using JalteTia.Enumeradores.DominioProblema;
using JalteTia.Utilitarios.Criadores;
using BRIREVAN.Enumeradores;
using BRIREVAN.Formatacao;
using BRIREVAN.InterfacesNegocio;
using BRIREVAN.Ajudantes;
using BRIREVAN.Interfaces;


namespace BRIREVAN.Fabricas
{
    public class FabricaDeEntidadeNegocio
    {
        /// <summary>
        /// Created once when the class is initialised; the field is not readonly, so a subclass can
        /// replace the shared instance.
        /// </summary>
        protected static FabricaDeEntidadeNegocio InstanciaSolitaria = new FabricaDeEntidadeNegocio();

        public static FabricaDeEntidadeNegocio ObtenhaInstancia()
        {
            return InstanciaSolitaria;
        }

        public ICampo CrieCampo(string numero, string mnemonico, string descricao, EnumeradorFormato formato, string tamanho, string posini, string posfin, string decimais, 
                                EnumeradorObrigatoriedade entrada, EnumeradorObrigatoriedade saida, DelagateFromatacao.DelegateFormatador formatador, string registro)
        {
            var parametros = new object[] {numero, mnemonico, descricao, formato, tamanho, posini, posfin, decimais, entrada, saida, formatador, registro};
            return (ICampo)  Activator.CreateInstance(typeof(Negocio.Campo), parametros);
        }

        public IRegistro CrieRegistro(string identificador, string descricao, int nivel, EnumeradorMultiplicidade multiplicidade, IBloco bloco)
        {
            var parametros = new object[] { identificador, descricao, nivel, multiplicidade, bloco};
            // The argument order matches Registro's constructor: mnemonic, description, level,
            // multiplicity, block.
            return (IRegistro)Activator.CreateInstance(typeof(Negocio.Registro), parametros);
        }

        public IBloco CrieBloco(string identificador, string descricao, EnumeradorOrdenacao ordem)
        {
            var parametros = new object[] {identificador, descricao, ordem};
            return (IBloco)  Activator.CreateInstance(typeof(Negocio.Bloco), parametros);
        }

        /// <summary>
        /// The concrete type comes from implementacao and must have a public constructor taking a
        /// string description and an EnumeradorTipoDocumento.
        /// </summary>
        public IDocumento CrieDocumento(string descricao,EnumeradorTipoDocumento tipo, Type implementacao, string layout)
        {
            var parameros = new object[] {descricao, tipo};
            return (IDocumento)Activator.CreateInstance(implementacao, parameros); 
        }

        public IDadosInformacaoDigital CrieDadosInformacaoDigital(IRegistro referencia, IRegistro pai)
        {
            var parameros = new object[] {referencia, pai};
            return (IDadosInformacaoDigital)Activator.CreateInstance(typeof(Negocio.EstruturaHierarquicaDocumento.DadosInformacaoDigital), parameros);
        }

        public IValorRegistro CrieValorRegistro()
        {
            // Uses the parameterless constructor, which gives a record value with no fields yet.
            return (IValorRegistro)Activator.CreateInstance(typeof(Negocio.EstruturaHierarquicaDocumento.ValorRegistro));
        }

        public IValorCampo CrieValorCampo(String valor, ICampo referencia, Boolean oculto)
        {
            object[] parameros = new object[] {valor, referencia, oculto};
            return (IValorCampo) Activator.CreateInstance(typeof (Negocio.EstruturaHierarquicaDocumento.ValorCampo), parameros);
        }
        
        
    }
    
}
