/*
 * Renders a sliding popup menu that runs entirely as client-side JavaScript. OnPreRender registers
 * a script tag that loads the external slide menu file, once per page under the ID_SCRIPT key.
 * Render then writes an inline script in the control's place. That script assigns the menu's
 * configuration globals from the properties, appends the item definitions and ends with the
 * buildMenu call. The property setters only store values in private fields, which buildConfigMenu
 * reads back at render time, turning colors into #RRGGBB strings through getHTMLColor. The include
 * is registered before rendering starts, so the tag it produces comes ahead of the inline script
 * that calls into it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using JalteTia.Globalizacao;


namespace JalteTia.Apresentacao.Web.Controles
{
    [DefaultProperty("Text"), ToolboxData("<{0}:SBMenuPopup runat=server></{0}:SBMenuPopup>")]
    public class SBMenuPopup : WebControl
    {
        #region Variaveis Get Set
        /// <summary>
        /// Set to the writer passed to the most recent Render call.
        /// </summary>
        HtmlTextWriter saida;
        /// <summary>
        /// Registration key for the include tag: every SBMenuPopup on a page shares it, so however
        /// many instances render, the page gets a single script tag.
        /// </summary>
        private const String ID_SCRIPT = "MENU_POPUP";

        /// <summary>
        /// Backing field for XMLPath; it may be null, and the XMLPath getter turns that into an
        /// empty string.
        /// </summary>
        private String caminhoXML;
        private String operador;
        public String Operador
        {
            get { return operador; }
            set { operador = value; }
        }

        #endregion

        #region Propriedades Configuração Menu
        /// <summary>
        /// The member names themselves are written into the script, because the enum value is
        /// concatenated through ToString; Target._self becomes "_self", so renaming a member
        /// changes the generated JavaScript value.
        /// </summary>
        public enum Target
        {
            _top,
            _self,
            _blank,
            _parent
        }
        /// <summary>
        /// Emitted by name as well, so HAlign.center produces the text "center" in the generated
        /// script.
        /// </summary>
        public enum HAlign
        {
            left,
            right,
            center
        }
        /// <summary>
        /// Emitted by name into hdrVAlign and barVAlign, for example VAlign.middle becomes
        /// "middle".
        /// </summary>
        public enum VAlign
        {
            top,
            middle,
            down
        }

        // Configurações Gerais
        private int xOffset = 0;
        /// <summary>
        /// These initial values are what buildConfigMenu writes whenever the matching property is
        /// never assigned, for example "YOffset = 150;".
        /// </summary>
        private int yOffset = 150;
        private int staticYOffset = 30;
        private int slideSpeed = 10;
        private int waitTime = 200;
        /// <summary>
        /// Rendered as the quoted string "yes" or "no", not as a JavaScript boolean.
        /// </summary>
        private bool menuIsStatic = true;
        private int menuWidth = 200;
        /// <summary>
        /// Only the MenuCols setter caps this at 4; the initial value here is 1.
        /// </summary>
        private int menuCols = 1;
        /// <summary>
        /// Only the red, green and blue channels reach the page; getHTMLColor drops the alpha
        /// channel.
        /// </summary>
        private Color menuBGColor = Color.Black;




        // Configurações de Cabeçalho
        private HAlign hdrHAlign = HAlign.left;
        private VAlign hdrVAlign = VAlign.middle;
        private int hdrHeight = 15;
        private string hdrFontFamily = "Verdana";
        /// <summary>
        /// Unlike the offsets and widths, the font sizes are written inside quotes, so the script
        /// receives "2" as a string.
        /// </summary>
        private int hdrFontSize = 2;
        private Color hdrFontColor = Color.White;
        private Color hdrBGColor = Color.Blue;

        //Configurações dos Links
        private Target linkTarget = Target._self;
        private HAlign linkAlign = HAlign.left;
        private string linkFontFamily = "Verdana";
        private int linkFontSize = 2;
        private Color linkBGColor = Color.White;
        private Color linkOverBGColor = Color.Salmon;
        private Color linkFontColor = Color.Green;

        // Configurações da Barra do Menu

        private VAlign barVAlign = VAlign.middle;
        private int barWidth = 30;
        private string barText = "MENU";
        private Color barBGColor = Color.BlueViolet;
        private string barFontFamily = "Verdana";
        private int barFontSize = 2;
        private Color barFontColor = Color.White;
        #endregion

        IList menuItemList = new System.Collections.ArrayList();
        string nome = String.Empty;

        #region Constructors
        public SBMenuPopup()
        {
        }
        #endregion 

        /// <summary>
        /// IsClientScriptBlockRegistered makes the first instance on the page do the registration
        /// and lets later instances skip it.
        /// </summary>
        protected override void OnPreRender(EventArgs e)
        {
            if (!this.Page.IsClientScriptBlockRegistered(ID_SCRIPT))
            {
                String script = String.Empty;
                // The relative src is resolved by the browser against the URL of the page being
                // served.
                script += "<script type='text/javascript' src='javascripts/slide_menu.js'> </script> \n";

                this.Page.RegisterClientScriptBlock(ID_SCRIPT, script);
            }
        }

        /// <summary>
        /// Builds the configuration globals first, then the items, then the buildMenu call, because
        /// buildMenu reads what the earlier lines assigned. Since base.Render is not called, no
        /// outer tag or WebControl attributes are written, only the script element.
        /// </summary>
        protected override void Render(HtmlTextWriter output)
        {
            saida = output;
            String script = String.Empty;

            script += "\n\t<script language=\"javascript\">";
            script += buildConfigMenu();
            script += "\n";
            script += buildMenuItems();
            script += "\n";
            script += onLoad();
            script += "\n\t</script>";


            output.Write(script);

        }

        /// <summary>
        /// This call runs as soon as the browser reaches the inline script, so it depends on
        /// buildMenu and ssmItems already being defined by script loaded earlier on the page.
        /// </summary>
        private String onLoad()
        {
            return "\n\t\tbuildMenu(ssmItems);";
        }
        /// <summary>
        /// Returns String.Empty on both paths: right away when XMLPath is empty, and otherwise at
        /// the end. In Render, the items section therefore adds nothing but the surrounding
        /// newlines.
        /// </summary>
        private String buildMenuItems()
        {
            String script = String.Empty;
           //Cuidado ao mexer neste método
            if (XMLPath.Equals(string.Empty))
                return script;
            
            String descMenuOpcao = Cultura.ObtenhaMensagem("7") + " ";

            
            return script;
            
        }
        /// <summary>
        /// Each setting becomes one line made of "\n\t\t" plus an assignment. Numbers are written
        /// bare, while strings, colors and enum names are quoted. With the defaults, MenuWidth
        /// gives menuWidth = 200; and MenuBGColor Black gives menuBGColor = "#000000";.
        /// </summary>
        private String buildConfigMenu()
        {
            String quebraLinha = "\n\t\t";
            String script = String.Empty;
            
            script += quebraLinha + "//Configurações gerais";
            script += quebraLinha + "XOffset = " + XOffset + ";";
            script += quebraLinha + "YOffset = " + YOffset + ";";
            script += quebraLinha + "staticYOffset = " + StaticYOffset + ";";
            script += quebraLinha + "slideSpeed = " + SlideSpeed + ";";
            script += quebraLinha + "waitTime = " + WaitTime + ";";
            script += quebraLinha + "menuBGColor = \"" + getHTMLColor(MenuBGColor) + "\";";
            script += quebraLinha + "menuIsStatic = \"" + (MenuIsStatic ? "yes" : "no") + "\";";
            script += quebraLinha + "menuWidth = " + MenuWidth + ";";
            script += quebraLinha + "menuCols = " + MenuCols + ";";

            script += quebraLinha + "//Configurações dos cabeçalhos";
            script += quebraLinha + "hdrFontFamily = \"" + HeaderFontFamily + "\";";
            script += quebraLinha + "hdrFontSize = \"" + HeaderFontSize + "\";";
            script += quebraLinha + "hdrFontColor = \"" + getHTMLColor(HeaderFontColor) + "\";";
            script += quebraLinha + "hdrBGColor = \"" + getHTMLColor(HeaderBGColor) + "\";";
            // The JavaScript name is hdrAlign, while the property is HeaderHAlign; the value is
            // the enum name, such as "left".
            script += quebraLinha + "hdrAlign = \"" + HeaderHAlign + "\";";
            script += quebraLinha + "hdrVAlign = \"" + HeaderVAlign + "\";";
            script += quebraLinha + "hdrHeight = \"" + HeaderHeight + "\";";

            script += quebraLinha + "//Configurações dos links";
            script += quebraLinha + "linkFontFamily = \"" + LinkFontFamily + "\";";
            script += quebraLinha + "linkFontSize = \"" + LinkFontSize + "\";";
            script += quebraLinha + "linkBGColor = \"" + getHTMLColor(LinkBGColor) + "\";";
            script += quebraLinha + "linkOverBGColor = \"" + getHTMLColor(LinkOverBGColor) + "\";";
            // Reads the backing field rather than the LinkFontColor property, which gives the same
            // value because that getter adds no logic.
            script += quebraLinha + "linkFontColor = \"" + getHTMLColor(linkFontColor) + "\";";
            script += quebraLinha + "linkTarget = \"" + LinkTarget + "\";";
            script += quebraLinha + "linkAlign = \"" + LinkAlign + "\";";

            script += quebraLinha + "//Configurações da Barra de Menu";
            script += quebraLinha + "barBGColor = \"" + getHTMLColor(MenuBarBGColor) + "\";";
            script += quebraLinha + "barFontFamily = \"" + MenuBarFontFamily + "\";";
            script += quebraLinha + "barFontSize = \"" + MenuBarFontSize + "\";";
            script += quebraLinha + "barFontColor = \"" + getHTMLColor(MenuBarFontColor) + "\";";
            script += quebraLinha + "barVAlign = \"" + MenuBarVAlign + "\";";
            // barWidth is written without quotes, unlike the bar font size just above it.
            script += quebraLinha + "barWidth = " + MenuBarWidth + ";";
            script += quebraLinha + "barText = \"" + MenuBarText + "\";";

            
                
            return script;
        }
        /// <summary>
        /// Joins two hex digits for each channel in R, G, B order. Color.Salmon is (250, 128, 114)
        /// and becomes "#FA8072". Named and system colors are output as hex too, never by name.
        /// </summary>
        private String getHTMLColor(Color cor)
        {
            String R = convertByteToHex(cor.R);
            String G = convertByteToHex(cor.G);
            String B = convertByteToHex(cor.B);

            return "#" + R + G + B;
        }
        /// <summary>
        /// Indexes the digit table with the high nibble (num &gt;&gt; 4) and the low nibble (num
        /// &amp; 0xF), so the result is always two uppercase characters. For 250, 250 &gt;&gt; 4 =
        /// 15 gives 'F' and 250 &amp; 15 = 10 gives 'A', which yields "FA"; 5 gives "05".
        /// </summary>
        private String convertByteToHex(byte num)
        {
            char[] baseDigits = 
            { 
            '0', '1', '2', '3', '4', '5', '6', '7', 
            '8', '9', 'A', 'B', 'C', 'D', 'E', 'F' 
            };

            return baseDigits[num >> 4].ToString() + baseDigits[num & 0xF].ToString();
        }
        #region Getters & Setters

        // Suporte ao Envio do XML
        
        [Bindable(true), Category("Menu"), DefaultValue(""), Localizable(true)]
        public String XMLPath
        {
            // Turns null into an empty string, so the XMLPath.Equals(string.Empty) check in
            // buildMenuItems never sees null.
            get { return caminhoXML == null ? String.Empty : caminhoXML; }
            set { caminhoXML = value; }
        }

        // Configurações Gerais
        [Category("Menu"), DefaultValue(0), Bindable(true), Localizable(true)]
        public int XOffset
        {
            // Like every menu property here, this one is stored in a plain field and not in
            // ViewState, so a value assigned from code-behind is lost on postback unless it is
            // assigned again on each request.
            get { return xOffset; }
            set { xOffset = value; }
        }
        [Category("Menu"), DefaultValue(150), Bindable(true), Localizable(true)]
        public int YOffset
        {
            get { return yOffset; }
            set { yOffset = value; }
        }
        [Category("Menu"), DefaultValue(30), Bindable(true), Localizable(true)]
        public int StaticYOffset
        {
            get { return staticYOffset; }
            set { staticYOffset = value; }
        }
        [Category("Menu"), DefaultValue(20), Bindable(true), Localizable(true)]
        public int SlideSpeed
        {
            get { return slideSpeed; }
            set { slideSpeed = value; }
        }
        [Category("Menu"), DefaultValue(300), Bindable(true), Localizable(true)]
        public int WaitTime
        {
            get { return waitTime; }
            set { waitTime = value; }
        }
        [Category("Menu"), DefaultValue(true), Bindable(true), Localizable(true)]
        public bool MenuIsStatic
        {
            get { return menuIsStatic; }
            set { menuIsStatic = value; }
        }
        [Category("Menu"), DefaultValue(200), Bindable(true), Localizable(true)]
        public int MenuWidth
        {
            get { return menuWidth; }
            set { menuWidth = value; }
        }
        [Category("Menu"), DefaultValue(2), Bindable(true), Localizable(true)]
        public int MenuCols
        {
            get { return menuCols; }
            // Values above 4 are capped, so 7 is stored as 4. There is no lower bound, so 0 and
            // negative numbers are kept as given.
            set { menuCols = (value > 4 ? 4 : value); }
        }
        [Category("Menu"), Bindable(true), Localizable(true)]
        public Color MenuBGColor
        {
            get { return menuBGColor; }
            set { menuBGColor = value; }
        }

        // Configurações dos cabeçalhos

        [Category("Header"), DefaultValue(0), Bindable(true), Localizable(true)]
        public HAlign HeaderHAlign
        {
            // Rendered under the script name hdrAlign.
            get { return hdrHAlign; }
            set { hdrHAlign = value; }
        }
        [Category("Header"), DefaultValue(1), Bindable(true), Localizable(true)]
        public VAlign HeaderVAlign
        {
            get { return hdrVAlign; }
            set { hdrVAlign = value; }
        }
        [Category("Header"), DefaultValue(15), Bindable(true), Localizable(true)]
        public int HeaderHeight
        {
            get { return hdrHeight; }
            set { hdrHeight = value; }
        }
        [Category("Header"), DefaultValue("verdana"), Bindable(true), Localizable(true)]
        public String HeaderFontFamily
        {
            get { return hdrFontFamily; }
            set { hdrFontFamily = value; }
        }
        [Category("Header"), DefaultValue(2), Bindable(true), Localizable(true)]
        public int HeaderFontSize
        {
            get { return hdrFontSize; }
            set { hdrFontSize = value; }
        }
        [Category("Header"), Bindable(true), Localizable(true)]
        public Color HeaderFontColor
        {
            get { return hdrFontColor; }
            set { hdrFontColor = value; }
        }
        [Category("Header"), Bindable(true), Localizable(true)]
        public Color HeaderBGColor
        {
            get { return hdrBGColor; }
            set { hdrBGColor = value; }
        }

        //Configurações dos Links
        [Category("Links"), DefaultValue(1), Bindable(true), Localizable(true)]
        public Target LinkTarget
        {
            // The enum name, for example "_blank", becomes the script's linkTarget value.
            get { return linkTarget; }
            set { linkTarget = value; }
        }
        [Category("Links"), DefaultValue(0), Bindable(true), Localizable(true)]
        public HAlign LinkAlign
        {
            get { return linkAlign; }
            set { linkAlign = value; }
        }
        [Category("Links"), DefaultValue("verdana"), Bindable(true), Localizable(true)]
        public String LinkFontFamily
        {
            get { return linkFontFamily; }
            set { linkFontFamily = value; }
        }
        [Category("Links"), DefaultValue(2), Bindable(true), Localizable(true)]
        public int LinkFontSize
        {
            get { return linkFontSize; }
            set { linkFontSize = value; }
        }
        [Category("Links"), Bindable(true), Localizable(true)]
        public Color LinkBGColor
        {
            get { return linkBGColor; }
            set { linkBGColor = value; }
        }
        [Category("Links"), Bindable(true), Localizable(true)]
        public Color LinkOverBGColor
        {
            get { return linkOverBGColor; }
            set { linkOverBGColor = value; }
        }
        [Category("Links"), Bindable(true), Localizable(true)]
        public Color LinkFontColor
        {
            get { return linkFontColor; }
            set { linkFontColor = value; }
        }

        // Configurações da Barra de Menu
        [Category("MenuBar"), DefaultValue(1), Bindable(true), Localizable(true)]
        public VAlign MenuBarVAlign
        {
            get { return barVAlign; }
            set { barVAlign = value; }
        }
        [Category("MenuBar"), DefaultValue(20), Bindable(true), Localizable(true)]
        public int MenuBarWidth
        {
            get { return barWidth; }
            set { barWidth = value; }
        }
        [Category("MenuBar"), DefaultValue("MENU"), Bindable(true), Localizable(true)]
        public String MenuBarText
        {
            // Inserted as-is between double quotes in the generated barText assignment.
            get { return barText; }
            set { barText = value; }
        }
        [Category("MenuBar"), Bindable(true), Localizable(true)]
        public Color MenuBarBGColor
        {
            get { return barBGColor; }
            set { barBGColor = value; }
        }
        [Category("MenuBar"), DefaultValue("verdana"), Bindable(true), Localizable(true)]
        public String MenuBarFontFamily
        {
            get { return barFontFamily; }
            set { barFontFamily = value; }
        }
        [Category("MenuBar"), DefaultValue(2), Bindable(true), Localizable(true)]
        public int MenuBarFontSize
        {
            get { return barFontSize; }
            set { barFontSize = value; }
        }
        [Category("MenuBar"), Bindable(true), Localizable(true)]
        public Color MenuBarFontColor
        {
            get { return barFontColor; }
            set { barFontColor = value; }
        }

        #endregion



    }
}
