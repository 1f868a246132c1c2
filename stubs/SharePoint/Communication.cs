// Remplaçant simple de l'hôte SharePoint (ce n'est pas SharePoint) : interfaces, délégués et
// arguments des connexions entre Web Parts. Seuls les membres appelés par le projet.
using System;
using System.Data;

namespace Microsoft.SharePoint.WebPartPages.Communication
{
	public class InitEventArgs : EventArgs { }

	public class RowProviderInitEventArgs : InitEventArgs
	{
		public string[] FieldList;
		public string[] FieldDisplayList;
	}

	public class CellConsumerInitEventArgs : InitEventArgs
	{
		public string FieldName;
		public string FieldDisplayName;
	}

	/// <summary>
	/// This stub leaves the class empty, whereas SharePoint's CellProviderInitEventArgs carries
	/// FieldName and FieldDisplayName.
	/// </summary>
	public class CellProviderInitEventArgs : InitEventArgs { }

	public class RowReadyEventArgs : EventArgs
	{
		public DataRow[] Rows;
		public string SelectionStatus;
	}

	public class CellReadyEventArgs : EventArgs
	{
		public object Cell;
	}

	public delegate void RowReadyEventHandler(object sender, RowReadyEventArgs rowReadyEventArgs);
	public delegate void RowProviderInitEventHandler(object sender, RowProviderInitEventArgs rowProviderInitEventArgs);
	public delegate void CellConsumerInitEventHandler(object sender, CellConsumerInitEventArgs cellConsumerInitEventArgs);

	public interface IRowProvider
	{
		event RowReadyEventHandler RowReady;
		event RowProviderInitEventHandler RowProviderInit;
	}

	public interface ICellConsumer
	{
		event CellConsumerInitEventHandler CellConsumerInit;
		void CellReady(object sender, CellReadyEventArgs cellReadyArgs);
		void CellProviderInit(object sender, CellProviderInitEventArgs cellProviderInitArgs);
	}
}
