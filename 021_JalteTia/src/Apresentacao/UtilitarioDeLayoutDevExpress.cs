using System.IO;
using DevExpress.Utils.Menu;
using DevExpress.XtraGrid.Localization;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using JalteTia.Utilitarios;

namespace JalteTia.Apresentacao
{
    /// <summary>
    /// Utilitâro De Layout DevExpress
    /// </summary>
    public class UtilitarioDeLayoutDevExpress
    {

        public static void SalveLayoutEmStream(GridView grid, Stream stream)
        {
            grid.SaveLayoutToStream(stream);
            // Rewinds so the caller can read the saved layout from the start.
            stream.Seek(0, SeekOrigin.Begin);
        }

        /// <summary>
        /// Recupera Layout de xml
        /// </summary>
        /// <param name="grid">Grid</param>
        /// <param name="nomeArquivoXml">Nome do arquivo xml</param>
        public static void RecupereLayout(GridView grid, string nomeArquivoXml)
        {
            string pastaConfiguracao = UtilitarioSistema.PastaConfiguracao;
            string pastaLayoutsUI = string.Format("{0}\\layouts_ui", pastaConfiguracao);
            // For example, nomeArquivoXml "clientes" gives
            // <PastaConfiguracao>\layouts_ui\clientes.xml.
            string nomeArquivoLayout = string.Format("{0}\\{1}.xml", pastaLayoutsUI, nomeArquivoXml);
            // A missing file is not an error; the grid keeps its current layout.
            if (File.Exists(nomeArquivoLayout))
            {
                grid.RestoreLayoutFromXml (nomeArquivoLayout);
            }
        }

        public static void RestaurarLayoutDeStream(GridView grid, Stream stream)
        {
            grid.RestoreLayoutFromStream(stream);
            // Rewinds so the same stream can restore another grid or be read again.
            stream.Seek(0, SeekOrigin.Begin);
        }

        /// <summary>
        /// Salva Layout em xml
        /// </summary>
        /// <param name="grid">Grid</param>
        /// <param name="nomeArquivoXml">Nome do arquivo xml</param>
        public static void SalveLayout(GridView grid, string nomeArquivoXml)
        {
            string pastaConfiguracao = UtilitarioSistema.PastaConfiguracao;
            string pastaLayoutsUI = string.Format("{0}\\layouts_ui", pastaConfiguracao);

            string nomeArquivoLayout = string.Format("{0}\\{1}.xml", pastaLayoutsUI, nomeArquivoXml);

            // The layouts_ui folder is created on the first save, so callers need not create it.
            if (!Directory.Exists(pastaLayoutsUI))
            {
                Directory.CreateDirectory(pastaLayoutsUI);
            }

            grid.SaveLayoutToXml(nomeArquivoLayout);
        }

        /// <summary>
        /// Obtenha o Item do menu por Caption.
        /// </summary>
        /// <param name="menu">Menu</param>
        /// <param name="id">Id</param>
        /// <returns>Item de Menu</returns>
        private static DXMenuItem ObtenhaItemPorStringId(DXPopupMenu menu, GridStringId id)
        {
            // Matches by caption in the active grid localization, so the item is found whatever
            // the UI language. Returns null when no item has that caption.
            foreach (DXMenuItem item in menu.Items)
                if (item.Caption == GridLocalizer.Active.GetLocalizedString(id)) return item;
            return null;
        }

        /// <summary>
        /// Retira a caixa de agrupamento do menu de contexto da coluna
        /// </summary>
        /// <param name="e">Argumentos</param>
        public static void RetiraCaixaDeAgrupamentoDoMenuDeContexto(GridMenuEventArgs e)
        {
            // Other menu types are left untouched.
            if (e.MenuType == GridMenuType.Column)
            {
                DXMenuItem item = ObtenhaItemPorStringId(e.Menu, GridStringId.MenuColumnGroupBox);
                if (item != null)
                {
                    // Hidden and disabled so the item can neither be seen nor triggered.
                    item.Visible = false;
                    item.Enabled = false;
                }
            }
        }
    }
}
