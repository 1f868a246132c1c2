using System.IO;
using System.Web.UI;
using WebPartLibrary1;
using Xunit;

public class WebPartsTests
{
	static string Rendu(Control c)
	{
		StringWriter sw = new StringWriter();
		c.RenderControl(new HtmlTextWriter(sw));
		return sw.ToString();
	}

	[Fact]
	public void WebPart1AfficheSonTexteEncode()
	{
		WebPart1 wp = new WebPart1();
		Assert.Equal("", Rendu(wp));
		wp.Text = "<b>Prix & qualité</b>";
		Assert.Equal("&lt;b&gt;Prix &amp; qualit&#233;&lt;/b&gt;", Rendu(wp));
	}
}
