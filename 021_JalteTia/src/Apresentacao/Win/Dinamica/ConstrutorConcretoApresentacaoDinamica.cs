/*
 * Builds a dynamic Windows form from a controller's presentation structure. ObtenhaFormulario
 * first picks the form class from the structure's type. MontaApresentacao then fills the form's
 * controls table with one label and one editor per field, sizes the form from that table and fixes
 * its border. Editors come from MapaComponenteApresentacaoWin, which names each one after its
 * field.
 */
using JalteTia.Apresentacao.Dinamica;
using JalteTia.Apresentacao.Win.Controles;
using System.Windows.Forms;
using JalteTia.Apresentacao.Win.Controles.Agrupadores;
using JalteTia.Apresentacao.Dinamica.Intefaces;

namespace JalteTia.Apresentacao.Win.Dinamica
{
    public class ConstrutorConcretoApresentacaoDinamica : ConstrutorAbstratoApresentacaoDinamica
    {
        /// <summary>
        /// Build dinâmico da tela.
        /// </summary>
        /// <param name="controlador">Controlador que contém a estrutura necessária para ser montada uma tela.</param>
        public override FormularioBaseApresentacaoDinamica ObtenhaFormulario(ControladorAbstratoApresentacaoDinamica controlador)
        {
            FormularioBaseApresentacaoDinamica form = ObtenhaTipoFormulario(controlador);
            // Filling runs after the form is created because it writes into that form's
            // PnlControles table.
            MontaApresentacao(controlador.Estrutura, form);
            return form;
        }

        private void MontaApresentacao(EstruturaApresentacao estruturaApresentacao, FormularioBaseApresentacaoDinamica form)
        {
            // Layout is suspended while rows are added and resumed once, with a full layout pass,
            // at the end.
            form.SuspendLayout();
            form.Text = estruturaApresentacao.Titulo;
            int linha = 0;
            
            // A null field list leaves the table empty, but the title and the window sizing below
            // still apply.
            if (estruturaApresentacao.Campos != null)
            {
                foreach (CampoInformacao campo in estruturaApresentacao.Campos)
                {
                    Control controle = MapaComponenteApresentacaoWin.ObtenhaControle(campo);
                    
                    // Width is ten pixels per unit of Tamanho up to 50, and 400 above it: 20 gives
                    // 200, and 60 gives 400.
                    controle.Width = campo.Tamanho > 50 ? 400 : campo.Tamanho * 10;
                    

                    // adiciona label
                    SbLabel lbl = new SbLabel 
                            { 
                                Name = "lbl" + campo.Nome, 
                                Visible = true, 
                                Text = campo.Descricao + ":",
                                AutoSize = true,
                                Marcado= false
                            };

                    // Right-anchored labels and left-anchored editors meet at the boundary between
                    // column 0 and column 1.
                    lbl.Anchor = AnchorStyles.Right;
                    controle.Anchor = AnchorStyles.Left;

                    form.PnlControles.Controls.Add(lbl, 0, linha);
                    form.PnlControles.Controls.Add(controle, 1, linha);
                    
                    linha++;

                }
            }
            
            // The form is sized from the filled table plus margins of 200 and 100 pixels, then
            // made non-resizable and given no maximize button.
            form.Width = form.PnlControles.Width + 200;
            form.Height = form.PnlControles.Height+ 100;
            form.FormBorderStyle = FormBorderStyle.FixedSingle;
            form.MaximizeBox = false;
            

            form.ResumeLayout(true);
        }

        private static FormularioBaseApresentacaoDinamica ObtenhaTipoFormulario(ControladorAbstratoApresentacaoDinamica controlador)
        {
            // Only CRUD gets the CRUD form; Processo and any other identifier produce the process
            // form.
            switch (controlador.Estrutura.Tipo.Identificador)
            {
                case (int)TipoFormularioApresentacao.CRUD: 
                    {
                       return new FormularioApresentacaoDinamicaCRUD(controlador);
                    } 
                case (int)TipoFormularioApresentacao.Processo:
                    {
                        return new FormularioApresentacaoDinamicaProcesso(controlador);
                    }
            }
            return new FormularioApresentacaoDinamicaProcesso(controlador);
        }
    }
}
