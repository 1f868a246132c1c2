// Remplaçant simple de l'hôte SharePoint (ce n'est pas SharePoint) : la classe de base des
// Web Parts, l'attribut de stockage, l'encodage HTML. Seuls les membres appelés par le projet.
using System;
using System.Web;
using System.Web.UI;
using Microsoft.SharePoint.WebPartPages.Communication;

namespace Microsoft.SharePoint.WebPartPages
{
	public enum Storage { Personal }

	public enum ConnectionRunAt { Server }

	[AttributeUsage(AttributeTargets.Property)]
	public sealed class WebPartStorageAttribute : Attribute
	{
		public WebPartStorageAttribute(Storage storage) { }
	}

	/// <summary>
	/// Base des Web Parts : le rendu passe par RenderWebPart, qui rend les contrôles enfants.
	/// Les connexions sont faites par la page hôte.
	/// </summary>
	public class WebPart : Control
	{
		protected override void Render(HtmlTextWriter writer)
		{
			RenderWebPart(writer);
		}

		protected virtual void RenderWebPart(HtmlTextWriter output)
		{
			RenderChildren(output);
		}

		protected virtual void RegisterInterface(string interfaceName, string interfaceType, int maxConnections, ConnectionRunAt runAtOptions, object interfaceObject, string interfaceClientReference, string menuLabel, string description)
		{
		}

		public virtual void EnsureInterfaces() { }

		public virtual ConnectionRunAt CanRunAt() { return ConnectionRunAt.Server; }

		public virtual void PartCommunicationConnect(string interfaceName, WebPart connectedPart, string connectedInterfaceName, ConnectionRunAt runAt) { }

		public virtual void PartCommunicationInit() { }

		public virtual InitEventArgs GetInitEventArgs(string interfaceName) { return null; }

		public virtual void PartCommunicationMain() { }
	}
}

namespace Microsoft.SharePoint.Utilities
{
	public class SPEncode
	{
		public static string HtmlEncode(string s)
		{
			return HttpUtility.HtmlEncode(s);
		}
	}
}
