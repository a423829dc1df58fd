/*
 * Enumeration-style class for a company's activity branch, built on EnumeradorAbstrato. It holds
 * string id constants, two constructors that forward to the base, and one static property per
 * value.
 */
using JalteTia.Enumeradores;

namespace SPED.PrototipoCriador.Uteis.Enumeradores
{
    public class ERamoAtividade: EnumeradorAbstrato<ERamoAtividade>
    {
        /// <summary>
        /// Ids are strings and jump from "4" to "9"; these are the values the properties below pass
        /// to the base constructor.
        /// </summary>
        public const string ID_INDUSTRIAL = "0";
        public const string ID_PRESTADOR_SERVICOS_OUTROS = "1";
        public const string ID_COMERCIO = "2";
        public const string ID_FINANCEIRO = "3";
        public const string ID_IMOBILIARIA = "4";
        public const string ID_OUTROS_PIS = "9";

        public ERamoAtividade(object id, string descricao) : base(id, descricao){}

        /// <summary>
        /// This overload passes only the id to the base and no description.
        /// </summary>
        public ERamoAtividade(object id) : base(id){}

        /// <summary>
        /// Each getter builds a new instance on every read, so two reads of INDUSTRIAL give
        /// distinct objects. Comparing them therefore relies on whatever equality
        /// EnumeradorAbstrato defines.
        /// </summary>
        public static ERamoAtividade INDUSTRIAL
        {
            get
            {
                return new ERamoAtividade(ID_INDUSTRIAL, "Industrial ou comparado à industrial");
            }
        }

        public static ERamoAtividade PRESTADOR_SERVICOS_OUTROS
        {
            get
            {
                return new ERamoAtividade(ID_PRESTADOR_SERVICOS_OUTROS, "Prestador servicos e outros");
            }
        }

        public static ERamoAtividade COMERCIO
        {
            get
            {
                return new ERamoAtividade(ID_COMERCIO, "Comércio");
            }
        }

        public static ERamoAtividade FINANCEIRO
        {
            get
            {
                return new ERamoAtividade(ID_FINANCEIRO, "Financeiro");
            }
        }

        public static ERamoAtividade IMOBILIARIA
        {
            get
            {
                return new ERamoAtividade(ID_IMOBILIARIA, "Imobiliária");
            }
        }

        public static ERamoAtividade OUTROS_PIS
        {
            get
            {
                return new ERamoAtividade(ID_OUTROS_PIS, "Outras avtividades para PIS");
            }
        }
    }
}
