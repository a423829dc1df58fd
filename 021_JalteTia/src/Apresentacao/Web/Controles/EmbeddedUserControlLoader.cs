/*
 * Loads a user control whose .ascx is addressed inside an assembly and hosts it as this control's
 * child. When a request context exists, the static constructor registers a virtual path provider
 * once per application domain, so Page.LoadControl can resolve the Path built from the prefix,
 * assembly, namespace and class name. After OnInit has loaded the control, callers read or write
 * its public properties by name through reflection.
 */
using System;
using System.ComponentModel;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.IO;
using System.Reflection;
using System.Runtime.Remoting;
using System.Resources;
using System.Web.Hosting;

namespace JalteTia.Apresentacao.Web.Controles
{
    [ToolboxData("<{0}:EmbeddedUserControlLoader runat=server></{0}:EmbeddedUserControlLoader>")]
    public class EmbeddedUserControlLoader : WebControl
    {

        /// <summary>
        /// Shared by every instance, so changing it alters the Path that every loader computes from
        /// then on.
        /// </summary>
        static string mResourcePrefix = "EmbeddedWebResource";

        static EmbeddedUserControlLoader()
        {
            if (!IsDesignMode)
            {
                HostingEnvironment.RegisterVirtualPathProvider(new AssemblyResourceProvider());
            }
        }

        /// <summary>
        /// Having no current HTTP context is taken as running in a designer.
        /// </summary>
        private static bool IsDesignMode
        {
            get { return (HttpContext.Current == null); }
        }

        static public string ResourcePrefix
        {
            get { return mResourcePrefix; }
            set { mResourcePrefix = value; }
        }
        
        private string mAssemblyName = "";


        [Bindable(true)]
        [Category("Behavior")]
        [Localizable(true)]
        public string AssemblyName
        {
            get { return mAssemblyName; }
            set { mAssemblyName = value; }
        }

        private string mControlNamespace = "";

        [Bindable(true)]
        [Category("Behavior")]
        [Localizable(true)]
        public string ControlNamespace
        {
            get { return mControlNamespace; }
            set { mControlNamespace = value; }
        }

        private string mControlClassName = "";

        [Bindable(true)]
        [Category("Behavior")]
        [Localizable(true)]
        public string ControlClassName
        {
            get { return mControlClassName; }
            set { mControlClassName = value; }
        }

        public string Path
        {
            get 
            {
                // For prefix "EmbeddedWebResource", assembly "Ctl", namespace "A.B" and class "X"
                // this gives "/EmbeddedWebResource/Ctl.dll/A.B.X.ascx".
                return string.Format("/{0}/{1}.dll/{2}.{3}.ascx",
                    ResourcePrefix, AssemblyName, ControlNamespace, ControlClassName);
            }
        }

        Control c;

        protected override void OnInit(EventArgs e)
        {
            // The loaded control is kept in a field and is added to Controls.
            c = Page.LoadControl(Path);
            Controls.Add(c);
            base.OnInit(e);
        }

        protected override void RenderContents(HtmlTextWriter output)
        {          
            // In the designer nothing is loaded, so the computed path is shown instead.
            if (IsDesignMode)
            {
                output.Write(Path);
            }
            else
                base.RenderContents(output);
        }

        /// <summary>
        /// Looks up a public instance property by exact name on the loaded control's runtime type.
        /// An unknown name leaves p null and the call throws, as does calling before OnInit has set
        /// c.
        /// </summary>
        public void SetControlProperty(string propName, object value)
        {
            PropertyInfo p = c.GetType().GetProperty(propName);
            p.SetValue(c, value, null);
        }

        public object GetControlProperty(string propName)
        {
            PropertyInfo p = c.GetType().GetProperty(propName);
            return p.GetValue(c, null);
        }
    }
}
