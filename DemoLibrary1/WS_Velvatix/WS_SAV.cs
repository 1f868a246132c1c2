/*
 * Client-side SOAP proxy for a remote service, in which each remote operation is reached through a
 * synchronous method and a Begin/End pair. The synchronous method gives the operation name and an
 * argument array to the inherited Invoke, which builds a document/literal request, sends it over
 * HTTP and returns the deserialized results, with the return value at index 0. The List and Lire
 * operations return a DS_SAV typed dataset, while the Maj operations send data and return the
 * service's bool. Apart from the endpoint Url and the inherited protocol settings, nothing is kept
 * between calls, so each call is its own request.
 */
namespace DemoLibrary1.WS_Velvatix 
{
	using System.Diagnostics;
	using System.Xml.Serialization;
	using System;
	using System.Web.Services.Protocols;
	using System.Web.Services;
	using System.ComponentModel;
	using System.Data;

	
	/// <summary>
	/// DebuggerStepThrough makes the debugger step over these members; the binding attribute names
	/// the SOAP binding and namespace that every method attribute below shares.
	/// </summary>
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Web.Services.WebServiceBindingAttribute(Name="WS_SAVSoap", Namespace="http://dpe_demo.com/webservices/")]
	public class WS_SAV : System.Web.Services.Protocols.SoapHttpClientProtocol
	{	
		/// <summary>
		/// Sets the default endpoint; a caller may assign Url after construction and before a call
		/// to reach another server.
		/// </summary>
		public WS_SAV() 
		{
			this.Url = "http://localhost/DevDays2004/WS_Service/SAV.asmx";
		}
	
		/// <summary>
		/// Document/literal, wrapped: the request body is one element named after the operation,
		/// with each parameter as a child element named after the C# parameter, so renaming g would
		/// change what is sent.
		/// </summary>
		[SoapDocumentMethodAttribute("http://dpe_demo.com/webservices/ListePieces", RequestNamespace="http://dpe_demo.com/webservices/", ResponseNamespace="http://dpe_demo.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
		public DS_SAV ListePieces(System.Guid g) 
		{
			// Invoke looks this method up by the given name, so the string must match the method
			// name exactly and the array must list the arguments in parameter order; a SOAP fault
			// returned by the service is raised as a SoapException.
			object[] results = this.Invoke("ListePieces", new object[] {
																		   g});
			// results[0] holds the return value, already deserialized as DS_SAV; any out
			// parameters would follow it in the array.
			return ((DS_SAV)(results[0]));
		}
	
		/// <summary>
		/// Starts the same call without blocking; the callback runs when the response arrives, and
		/// asyncState comes back through IAsyncResult.AsyncState.
		/// </summary>
		public System.IAsyncResult BeginListePieces(System.Guid g, System.AsyncCallback callback, object asyncState) 
		{
			return this.BeginInvoke("ListePieces", new object[] {
																	g}, callback, asyncState);
		}
	
		/// <summary>
		/// Needs the IAsyncResult returned by BeginListePieces; it blocks until the call completes
		/// and rethrows any error from it, then unpacks results[0] the same way as the synchronous
		/// form.
		/// </summary>
		public DS_SAV EndListePieces(System.IAsyncResult asyncResult) 
		{
			object[] results = this.EndInvoke(asyncResult);
			return ((DS_SAV)(results[0]));
		}
	
		/// <summary>
		/// Same request shape as ListePieces: one Guid sent under the element name g and a DS_SAV
		/// returned.
		/// </summary>
		[SoapDocumentMethodAttribute("http://dpe_demo.com/webservices/ListeProduits", RequestNamespace="http://dpe_demo.com/webservices/", ResponseNamespace="http://dpe_demo.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
		public DS_SAV ListeProduits(System.Guid g) 
		{
			object[] results = this.Invoke("ListeProduits", new object[] {
																			 g});
			return ((DS_SAV)(results[0]));
		}
	
		/// <summary>
		/// The operation name passed here must be the same string the synchronous ListeProduits
		/// uses.
		/// </summary>
		public System.IAsyncResult BeginListeProduits(System.Guid g, System.AsyncCallback callback, object asyncState) 
		{
			return this.BeginInvoke("ListeProduits", new object[] {
																	  g}, callback, asyncState);
		}
	
		public DS_SAV EndListeProduits(System.IAsyncResult asyncResult) 
		{
			object[] results = this.EndInvoke(asyncResult);
			return ((DS_SAV)(results[0]));
		}
	
		/// <summary>
		/// Parameterless operation: an empty argument array is sent, and the dataset still comes
		/// back at index 0.
		/// </summary>
		[SoapDocumentMethodAttribute("http://dpe_demo.com/webservices/ListeSAV", RequestNamespace="http://dpe_demo.com/webservices/", ResponseNamespace="http://dpe_demo.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
		public DS_SAV ListeSAV() 
		{
			object[] results = this.Invoke("ListeSAV", new object[0]);
			return ((DS_SAV)(results[0]));
		}
	
		/// <summary>
		/// With no parameters, only the callback and the state object follow the empty array.
		/// </summary>
		public System.IAsyncResult BeginListeSAV(System.AsyncCallback callback, object asyncState) 
		{
			return this.BeginInvoke("ListeSAV", new object[0], callback, asyncState);
		}
	
		public DS_SAV EndListeSAV(System.IAsyncResult asyncResult) 
		{
			object[] results = this.EndInvoke(asyncResult);
			return ((DS_SAV)(results[0]));
		}
	
		/// <summary>
		/// Same parameterless read pattern as ListeSAV, under its own operation name.
		/// </summary>
		[SoapDocumentMethodAttribute("http://dpe_demo.com/webservices/ListeDemandeSAV", RequestNamespace="http://dpe_demo.com/webservices/", ResponseNamespace="http://dpe_demo.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
		public DS_SAV ListeDemandeSAV() 
		{
			object[] results = this.Invoke("ListeDemandeSAV", new object[0]);
			return ((DS_SAV)(results[0]));
		}
		
		public System.IAsyncResult BeginListeDemandeSAV(System.AsyncCallback callback, object asyncState) 
		{
			return this.BeginInvoke("ListeDemandeSAV", new object[0], callback, asyncState);
		}
		
		public DS_SAV EndListeDemandeSAV(System.IAsyncResult asyncResult) 
		{
			object[] results = this.EndInvoke(asyncResult);
			return ((DS_SAV)(results[0]));
		}
		
		/// <summary>
		/// Same parameterless read pattern, returning a DS_SAV.
		/// </summary>
		[SoapDocumentMethodAttribute("http://dpe_demo.com/webservices/ListeActionSAV", RequestNamespace="http://dpe_demo.com/webservices/", ResponseNamespace="http://dpe_demo.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
		public DS_SAV ListeActionSAV() 
		{
			object[] results = this.Invoke("ListeActionSAV", new object[0]);
			return ((DS_SAV)(results[0]));
		}
		
		public System.IAsyncResult BeginListeActionSAV(System.AsyncCallback callback, object asyncState) 
		{
			return this.BeginInvoke("ListeActionSAV", new object[0], callback, asyncState);
		}
		
		public DS_SAV EndListeActionSAV(System.IAsyncResult asyncResult) 
		{
			object[] results = this.EndInvoke(asyncResult);
			return ((DS_SAV)(results[0]));
		}
		
		/// <summary>
		/// The name sent is ListeOperationUsuelles, while the matching update below is
		/// MajOperationsUsuelles; each string must match its own method name exactly.
		/// </summary>
		[SoapDocumentMethodAttribute("http://dpe_demo.com/webservices/ListeOperationUsuelles", RequestNamespace="http://dpe_demo.com/webservices/", ResponseNamespace="http://dpe_demo.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
		public DS_SAV ListeOperationUsuelles() 
		{
			object[] results = this.Invoke("ListeOperationUsuelles", new object[0]);
			return ((DS_SAV)(results[0]));
		}

		public System.IAsyncResult BeginListeOperationUsuelles(System.AsyncCallback callback, object asyncState) 
		{
			return this.BeginInvoke("ListeOperationUsuelles", new object[0], callback, asyncState);
		}
		
		public DS_SAV EndListeOperationUsuelles(System.IAsyncResult asyncResult) 
		{
			object[] results = this.EndInvoke(asyncResult);
			return ((DS_SAV)(results[0]));
		}
		
		/// <summary>
		/// SAV.ascx.cs calls this with Guid.Empty on first load and with a client's ID_Client when
		/// the selection changes, reading the Clients table of the result.
		/// </summary>
		[SoapDocumentMethodAttribute("http://dpe_demo.com/webservices/ListeClients", RequestNamespace="http://dpe_demo.com/webservices/", ResponseNamespace="http://dpe_demo.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
		public DS_SAV ListeClients(System.Guid g) 
		{
			object[] results = this.Invoke("ListeClients", new object[] {
																			g});
			return ((DS_SAV)(results[0]));
		}
		
		public System.IAsyncResult BeginListeClients(System.Guid g, System.AsyncCallback callback, object asyncState) 
		{
			return this.BeginInvoke("ListeClients", new object[] {
																	 g}, callback, asyncState);
		}
		
		public DS_SAV EndListeClients(System.IAsyncResult asyncResult) 
		{
			object[] results = this.EndInvoke(asyncResult);
			return ((DS_SAV)(results[0]));
		}
		
		/// <summary>
		/// SAV.ascx.cs calls this with the selected client's Guid and binds the ProduitsInstalles
		/// table of the result.
		/// </summary>
		[SoapDocumentMethodAttribute("http://dpe_demo.com/webservices/ListeProduitsInstalles", RequestNamespace="http://dpe_demo.com/webservices/", ResponseNamespace="http://dpe_demo.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
		public DS_SAV ListeProduitsInstalles(System.Guid g) 
		{
			object[] results = this.Invoke("ListeProduitsInstalles", new object[] {
																					  g});
			return ((DS_SAV)(results[0]));
		}
		
		public System.IAsyncResult BeginListeProduitsInstalles(System.Guid g, System.AsyncCallback callback, object asyncState) 
		{
			return this.BeginInvoke("ListeProduitsInstalles", new object[] {
																			   g}, callback, asyncState);
		}
		
		public DS_SAV EndListeProduitsInstalles(System.IAsyncResult asyncResult) 
		{
			object[] results = this.EndInvoke(asyncResult);
			return ((DS_SAV)(results[0]));
		}

		/// <summary>
		/// Update operations send a whole DS_SAV, which is serialized to XML in the request, so the
		/// request grows with the rows the dataset holds.
		/// </summary>
		[SoapDocumentMethodAttribute("http://dpe_demo.com/webservices/MajPieces", RequestNamespace="http://dpe_demo.com/webservices/", ResponseNamespace="http://dpe_demo.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
		public bool MajPieces(DS_SAV ds) 
		{
			object[] results = this.Invoke("MajPieces", new object[] {
																		 ds});
			// The bool is unboxed from results[0] as the service returned it; a false reply is an
			// ordinary result, while HTTP or SOAP failures throw instead.
			return ((bool)(results[0]));
		}
		
		/// <summary>
		/// The dataset is captured in the argument array when the call starts, and the reply is
		/// read through EndMajPieces.
		/// </summary>
		public System.IAsyncResult BeginMajPieces(DS_SAV ds, System.AsyncCallback callback, object asyncState) 
		{
			return this.BeginInvoke("MajPieces", new object[] {
																  ds}, callback, asyncState);
		}
		
		/// <summary>
		/// Must get the IAsyncResult from BeginMajPieces; the reply is unboxed to bool as in the
		/// synchronous form.
		/// </summary>
		public bool EndMajPieces(System.IAsyncResult asyncResult) 
		{
			object[] results = this.EndInvoke(asyncResult);
			return ((bool)(results[0]));
		}
		
		/// <summary>
		/// Same send-a-dataset, get-a-bool shape as MajPieces; only the operation name differs.
		/// </summary>
		[SoapDocumentMethodAttribute("http://dpe_demo.com/webservices/MajProduits", RequestNamespace="http://dpe_demo.com/webservices/", ResponseNamespace="http://dpe_demo.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
		public bool MajProduits(DS_SAV ds) 
		{
			object[] results = this.Invoke("MajProduits", new object[] {
																		   ds});
			return ((bool)(results[0]));
		}
		
		public System.IAsyncResult BeginMajProduits(DS_SAV ds, System.AsyncCallback callback, object asyncState) 
		{
			return this.BeginInvoke("MajProduits", new object[] {
																	ds}, callback, asyncState);
		}
		
		public bool EndMajProduits(System.IAsyncResult asyncResult) 
		{
			object[] results = this.EndInvoke(asyncResult);
			return ((bool)(results[0]));
		}
		
		/// <summary>
		/// Same update shape; the DS_SAV goes out whole and the service's bool comes back at index
		/// 0.
		/// </summary>
		[SoapDocumentMethodAttribute("http://dpe_demo.com/webservices/MajSAV", RequestNamespace="http://dpe_demo.com/webservices/", ResponseNamespace="http://dpe_demo.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
		public bool MajSAV(DS_SAV ds) 
		{
			object[] results = this.Invoke("MajSAV", new object[] {
																	  ds});
			return ((bool)(results[0]));
		}
		
		public System.IAsyncResult BeginMajSAV(DS_SAV ds, System.AsyncCallback callback, object asyncState) 
		{
			return this.BeginInvoke("MajSAV", new object[] {
															   ds}, callback, asyncState);
		}
		
		public bool EndMajSAV(System.IAsyncResult asyncResult) 
		{
			object[] results = this.EndInvoke(asyncResult);
			return ((bool)(results[0]));
		}
		
		/// <summary>
		/// Same update shape as MajSAV, under its own operation name.
		/// </summary>
		[SoapDocumentMethodAttribute("http://dpe_demo.com/webservices/MajActionSAV", RequestNamespace="http://dpe_demo.com/webservices/", ResponseNamespace="http://dpe_demo.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
		public bool MajActionSAV(DS_SAV ds) 
		{
			object[] results = this.Invoke("MajActionSAV", new object[] {
																			ds});
			return ((bool)(results[0]));
		}
		
		public System.IAsyncResult BeginMajActionSAV(DS_SAV ds, System.AsyncCallback callback, object asyncState) 
		{
			return this.BeginInvoke("MajActionSAV", new object[] {
																	 ds}, callback, asyncState);
		}
		
		public bool EndMajActionSAV(System.IAsyncResult asyncResult) 
		{
			object[] results = this.EndInvoke(asyncResult);
			return ((bool)(results[0]));
		}
		
		/// <summary>
		/// Update counterpart of ListeOperationUsuelles, spelled with an extra s in its operation
		/// name.
		/// </summary>
		[SoapDocumentMethodAttribute("http://dpe_demo.com/webservices/MajOperationsUsuelles", RequestNamespace="http://dpe_demo.com/webservices/", ResponseNamespace="http://dpe_demo.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
		public bool MajOperationsUsuelles(DS_SAV ds) 
		{
			object[] results = this.Invoke("MajOperationsUsuelles", new object[] {
																					 ds});
			return ((bool)(results[0]));
		}
		
		public System.IAsyncResult BeginMajOperationsUsuelles(DS_SAV ds, System.AsyncCallback callback, object asyncState) 
		{
			return this.BeginInvoke("MajOperationsUsuelles", new object[] {
																			  ds}, callback, asyncState);
		}
		
		public bool EndMajOperationsUsuelles(System.IAsyncResult asyncResult) 
		{
			object[] results = this.EndInvoke(asyncResult);
			return ((bool)(results[0]));
		}
		
		/// <summary>
		/// Same update shape, sending a DS_SAV and returning the service's bool.
		/// </summary>
		[SoapDocumentMethodAttribute("http://dpe_demo.com/webservices/MajClients", RequestNamespace="http://dpe_demo.com/webservices/", ResponseNamespace="http://dpe_demo.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
		public bool MajClients(DS_SAV ds) 
		{
			object[] results = this.Invoke("MajClients", new object[] {
																		  ds});
			return ((bool)(results[0]));
		}
		
		public System.IAsyncResult BeginMajClients(DS_SAV ds, System.AsyncCallback callback, object asyncState) 
		{
			return this.BeginInvoke("MajClients", new object[] {
															   ds}, callback, asyncState);
		}
		
		public bool EndMajClients(System.IAsyncResult asyncResult) 
		{
			object[] results = this.EndInvoke(asyncResult);
			return ((bool)(results[0]));
		}
		
		/// <summary>
		/// Same update shape; the read counterpart is ListeProduitsInstalles, which takes a client
		/// Guid instead of a dataset.
		/// </summary>
		[SoapDocumentMethodAttribute("http://dpe_demo.com/webservices/MajProduitsInstalles", RequestNamespace="http://dpe_demo.com/webservices/", ResponseNamespace="http://dpe_demo.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
		public bool MajProduitsInstalles(DS_SAV ds) 
		{
			object[] results = this.Invoke("MajProduitsInstalles", new object[] {
																			ds});
			return ((bool)(results[0]));
		}
		
		public System.IAsyncResult BeginMajProduitsInstalles(DS_SAV ds, System.AsyncCallback callback, object asyncState) 
		{
			return this.BeginInvoke("MajProduitsInstalles", new object[] {
																	 ds}, callback, asyncState);
		}
		
		public bool EndMajProduitsInstalles(System.IAsyncResult asyncResult) 
		{
			object[] results = this.EndInvoke(asyncResult);
			return ((bool)(results[0]));
		}
		
		/// <summary>
		/// Sends an int under the element name mode; which data each value selects is up to the
		/// service.
		/// </summary>
		[SoapDocumentMethodAttribute("http://dpe_demo.com/webservices/LireDonneesSAV", RequestNamespace="http://dpe_demo.com/webservices/", ResponseNamespace="http://dpe_demo.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
		public DS_SAV LireDonneesSAV(int mode) 
		{
			object[] results = this.Invoke("LireDonneesSAV", new object[] {
																			  mode});
			return ((DS_SAV)(results[0]));
		}
		
		/// <summary>
		/// The int is boxed into the argument array exactly as in the synchronous call.
		/// </summary>
		public System.IAsyncResult BeginLireDonneesSAV(int mode, System.AsyncCallback callback, object asyncState) 
		{
			return this.BeginInvoke("LireDonneesSAV", new object[] {
																	   mode}, callback, asyncState);
		}
		
		public DS_SAV EndLireDonneesSAV(System.IAsyncResult asyncResult) 
		{
			object[] results = this.EndInvoke(asyncResult);
			return ((DS_SAV)(results[0]));
		}
		
		/// <summary>
		/// Unlike the other updates, this one takes an untyped DataSet together with a ChoixMaj
		/// value, so any DataSet can be passed; the enum value is serialized in XML by its member
		/// name.
		/// </summary>
		[SoapDocumentMethodAttribute("http://dpe_demo.com/webservices/MajDonnesSAV", RequestNamespace="http://dpe_demo.com/webservices/", ResponseNamespace="http://dpe_demo.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
		public bool MajDonnesSAV(System.Data.DataSet ds, ChoixMaj mode) 
		{
			// The order ds, then mode, must match the order of the parameters in the signature.
			object[] results = this.Invoke("MajDonnesSAV", new object[] {
																			ds,
																			mode});
			return ((bool)(results[0]));
		}
		
		/// <summary>
		/// The callback and state follow the two operation arguments, as in every Begin method
		/// here.
		/// </summary>
		public System.IAsyncResult BeginMajDonnesSAV(System.Data.DataSet ds, ChoixMaj mode, System.AsyncCallback callback, object asyncState) 
		{
			return this.BeginInvoke("MajDonnesSAV", new object[] {
																	 ds,
																	 mode}, callback, asyncState);
		}
		
		/// <summary>
		/// Blocks until the call started by BeginMajDonnesSAV finishes, then unboxes the bool at
		/// index 0.
		/// </summary>
		public bool EndMajDonnesSAV(System.IAsyncResult asyncResult) 
		{
			object[] results = this.EndInvoke(asyncResult);
			return ((bool)(results[0]));
		}
		
		/// <summary>
		/// Sends two strings under the element names id and info and returns the service's bool.
		/// </summary>
		[SoapDocumentMethodAttribute("http://dpe_demo.com/webservices/MajInfoBoitier", RequestNamespace="http://dpe_demo.com/webservices/", ResponseNamespace="http://dpe_demo.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
		public bool MajInfoBoitier(string id, string info) 
		{
			// The arguments go in the order id, then info, matching the signature.
			object[] results = this.Invoke("MajInfoBoitier", new object[] {
																			  id,
																			  info});
			return ((bool)(results[0]));
		}
		
		/// <summary>
		/// Starts the call without blocking; EndMajInfoBoitier must receive the IAsyncResult
		/// returned here.
		/// </summary>
		public System.IAsyncResult BeginMajInfoBoitier(string id, string info, System.AsyncCallback callback, object asyncState) 
		{
			return this.BeginInvoke("MajInfoBoitier", new object[] {
																	   id,
																	   info}, callback, asyncState);
		}
		
		/// <summary>
		/// Blocks if the call is still running and rethrows its error, otherwise returns the bool
		/// from results[0].
		/// </summary>
		public bool EndMajInfoBoitier(System.IAsyncResult asyncResult) 
		{
			object[] results = this.EndInvoke(asyncResult);
			return ((bool)(results[0]));
		}
	}
}
