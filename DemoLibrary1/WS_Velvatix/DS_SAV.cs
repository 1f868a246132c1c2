namespace DemoLibrary1.WS_Velvatix
{
	/// <summary>
	/// Le DataSet typé du service, sous le nom que lui donne le client SOAP.
	/// </summary>
	public class DS_SAV : DAL_NorreRa.DS_SAV
	{
	}
}
