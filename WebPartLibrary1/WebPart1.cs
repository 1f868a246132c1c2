/*
 * Renders a SharePoint web part that writes its Text property HTML-encoded, so markup in the value
 * shows as literal text.
 */
using Microsoft.SharePoint.Utilities;
using Microsoft.SharePoint.WebPartPages;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace WebPartLibrary1
{
    public class WebPart1 : WebPart
    {
        protected override void RenderWebPart(HtmlTextWriter output)
        {
            output.Write(SPEncode.HtmlEncode(Text));
        }

        public string Text { get; set; }

        public WebPart1()
        {
            // Starts empty, so a new part renders nothing until Text is set.
            Text = "";
        }
    }
}
