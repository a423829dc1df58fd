/*
 * Maps product groups from the grupo table, where the code is text. The constructor registers
 * table and key column with the generic CRUD base, which builds GrupoProduto objects through
 * PreencherDominioProblema. Consultar reads code, name and numeric status into an interface
 * instance.
 */
using System;
using System.Linq;
using System.Text;
using GalraRex.DominioProblema.Logistica;
using GalraRex.FachadaPersistencia.Mapeadores.Interfaces;
using GalraRex.PrototipoCriador.Criadores.Metadados.Logistica;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica;
using GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Logistica;
using JalteTia.Persistencia;
using JalteTia.Persistencia.Interfaces;

namespace GalraRex.FachadaPersistencia.Mapeadores.Logistica
{
    public class MapeadorGrupoProduto : MapeadorCRUD<GrupoProduto>, IMapeadorGrupoProduto
    {
        public MapeadorGrupoProduto()
        {
            this.Tabela = "grupo";
            this.CampoIdentificador = "codigo";
        }

        /// <summary>
        /// Always returns a new object. When no row matches, its fields keep the values the creator
        /// gave it and null is not returned. The code is compared as quoted text with quotes
        /// doubled.
        /// </summary>
        public IGrupoProduto Consultar(IGrupoProduto grupo)
        {
            IGrupoProduto novogrupo = CriadorConceitosLogistica.CrieGrupoProduto();
            StringBuilder consulta = new StringBuilder();

            consulta.Append("SELECT codigo,nome,status FROM grupo WHERE codigo = '" + grupo.Codigo?.Replace("'", "''") + "'");

            using (ICursor cursor = ObtenhaComando(consulta.ToString()).ObtenhaCursor())
            {
                if (cursor.Proximo())
                {
                    novogrupo.Codigo = cursor.ObtenhaString("codigo");
                    novogrupo.Nome = cursor.ObtenhaString("nome");
                    novogrupo.Status = cursor.ObtenhaInteiro("status");
                }
            }

            return novogrupo;
        }

        /// <summary>
        /// Fills only code and name; status is not read here.
        /// </summary>
        protected override GrupoProduto PreencherDominioProblema(ICursor cursor)
        {
            GrupoProduto grupoProduto = new GrupoProduto();
            grupoProduto.Codigo = cursor.ObtenhaString("codigo");
            grupoProduto.Nome = cursor.ObtenhaString("nome");
            return grupoProduto;
        }
    }
}
