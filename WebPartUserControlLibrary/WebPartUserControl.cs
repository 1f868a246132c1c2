/*
 * Extracts an .ascx user control stored as a manifest resource in a named assembly, writes it to a
 * file in a site folder and loads that file as the web part's child control. OnLoad does the whole
 * extraction and loading and turns any exception into an error message, which RenderWebPart then
 * shows in place of the control. The part also joins SharePoint web part connections as a row
 * provider and a cell consumer. Incoming cells go to the loaded control when it implements
 * ICellConsumer, and the init and row events are built from Field, FieldDisplay and CurrentRow.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Serialization;
using Microsoft.SharePoint.Utilities;
using Microsoft.SharePoint.WebPartPages;
using System.Reflection;
using System.IO;
using System.Resources;
using System.Web.UI.HtmlControls;
using System.Security;
using System.Web;
using System.Data;
using System.Security.Principal;
using Microsoft.SharePoint.WebPartPages.Communication;

namespace WebPartUserControlLibrary
{
  [XmlRoot(Namespace = "WebPartUserControlLibrary")]
  [DefaultProperty("Text"), ToolboxData("<{0}:WebPartUserControl runat=server></{0}:WebPartUserControl>")]
  public class WebPartUserControl : Microsoft.SharePoint.WebPartPages.WebPart, IRowProvider, ICellConsumer
  {

    #region Variables Globales de la class

    /// <summary>
    /// Counts the CellConsumer connections made through PartCommunicationConnect.
    /// PartCommunicationInit raises CellConsumerInit only when this count is above zero.
    /// </summary>
    public int ConnectionCount = 0;
    /// <summary>
    /// Field and FieldDisplay are parallel arrays. Element 0 names the consumed cell, and each
    /// whole array is the provider's field list.
    /// </summary>
    public string[] Field = { "Field" };
    public string[] FieldDisplay = { "FieldDisplay" };
    /// <summary>
    /// Sent by PartCommunicationMain as the only element of the RowReady rows array.
    /// </summary>
    public DataRow CurrentRow;
    /// <summary>
    /// An empty string means loading succeeded. Any other value makes RenderWebPart write this text
    /// instead of the control.
    /// </summary>
    private string MessageErreur = "";
    private const string defaultText = "";
    private string assemblySource = "DemoLibrary1";
    private string ressourceName = "DemoLibrary1.WebUserControl1.ascx";
    /// <summary>
    /// A root-relative virtual folder that holds the extracted .ascx files. OnLoad creates it if it
    /// is missing.
    /// </summary>
    private string temp_ctrl_path = "/_ctrl_";
    System.Web.UI.UserControl dynamiqueUC;

    #endregion


    #region Déclarations des propriétés

    [WebPartStorage(Storage.Personal),
    Browsable(true),
    Category("Appearance"),
    DefaultValue("")]
    public string AssemblySource
    {
      get { return assemblySource; }
      set { assemblySource = value; }
    }

    [WebPartStorage(Storage.Personal),
    Browsable(true),
    Category("Appearance"),
    DefaultValue("")]
    public string RessourceName
    {
      get { return ressourceName; }
      set { ressourceName = value; }
    }
    public string ControlVPath
    {
      get
      {
        // With the default values this gives
        // "/_ctrl_/DemoLibrary1_DemoLibrary1.WebUserControl1.ascx". The resource name keeps its
        // .ascx extension, and LoadControl depends on that extension.
        return temp_ctrl_path + "/" + AssemblySource + "_" + RessourceName;
      }
    }
    public string ControlFileName
    {
      get
      {
        // Uses Page, so it only works once the part sits on a page.
        return Page.MapPath(ControlVPath);
      }
    }
    public WebPartUserControl()
    {

    }

    #endregion

    #region Méthodes

    // Load User Control from assembly Source
    protected override void OnLoad(EventArgs e)
    {
      try{
        MessageErreur = "";

        // Si le répertoire $ctrl_subdir$ n'existe pas il est crée
        if (!System.IO.Directory.Exists(Context.Server.MapPath(temp_ctrl_path)))
          System.IO.Directory.CreateDirectory(Context.Server.MapPath(temp_ctrl_path));


        // Chargement de la ressource UserControl
        System.IO.Stream resStream = Assembly.Load(AssemblySource).GetManifestResourceStream(RessourceName);
        // If the assembly has no such resource, resStream is null and this constructor throws. The
        // catch below turns that into the rendered message.
        StreamReader streamReader = new StreamReader(resStream);
        String contents = streamReader.ReadToEnd();
        streamReader.Close();

        // Création du UserControl temporiare depuis la ressource 
        string ctrlFile = Path.GetFullPath(ControlFileName);
        string ctrlFolder = Path.GetFullPath(Context.Server.MapPath(temp_ctrl_path)).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
        // GetDirectoryName returns a path with no trailing separator, which is why ctrlFolder is
        // trimmed. The check rejects any name whose full path leaves the folder, for example a
        // RessourceName containing "..\".
        if (!string.Equals(Path.GetDirectoryName(ctrlFile), ctrlFolder, StringComparison.OrdinalIgnoreCase))
          throw new ArgumentException("Invalid control file name: " + AssemblySource + "_" + RessourceName);
        // Réécrit seulement si le contenu change, une requête à la fois : sinon le UserControl est recompilé à chaque requête
        lock (typeof(WebPartUserControl))
          if (!File.Exists(ctrlFile) || File.ReadAllText(ctrlFile) != contents + Environment.NewLine)
          {
            // The comparison above adds a newline because WriteLine appends one, so an unchanged
            // resource does not trigger a rewrite. FileMode.Create truncates an existing file.
            FileStream fsDest = new FileStream(ctrlFile, FileMode.Create);
            StreamWriter swDest = new StreamWriter(fsDest);
            swDest.WriteLine(contents);
            swDest.Close();
          }

        // Chargement dynamique du UserCOntrol 
        dynamiqueUC = ((System.Web.UI.UserControl)Page.LoadControl(ControlVPath));
        // Adding the control to Controls lets it go through the page lifecycle and get rendered by
        // base.RenderWebPart.
        Controls.Add(dynamiqueUC);


      }
      catch (Exception ex)
      {
        // A failure at any step leaves dynamiqueUC unset or not added. Only this message is
        // rendered, HTML-encoded.
        MessageErreur = ex.Message;
      }
      // Runs whether or not loading succeeded.
      base.OnLoad(e);
    }

    // Render WebPart
    protected override void RenderWebPart(HtmlTextWriter output) 
    {
      if (MessageErreur != "")
        output.Write(SPEncode.HtmlEncode(MessageErreur));
      else
        base.RenderWebPart(output);
    }

    public event RowReadyEventHandler RowReady;

    public event RowProviderInitEventHandler RowProviderInit;

    public event CellConsumerInitEventHandler CellConsumerInit;

    public void CellReady(object sender, CellReadyEventArgs cellReadyArgs)
    {

      // When loading failed, dynamiqueUC is null, the type test is false and the cell is dropped.
      if (dynamiqueUC is ICellConsumer)
        ((ICellConsumer)dynamiqueUC).CellReady(sender, cellReadyArgs);

    }

    public void CellProviderInit(object sender, CellProviderInitEventArgs cellProviderInitArgs)
    {

    }

    public override void EnsureInterfaces()
    {
      RegisterInterface("RowProvider", "IRowProvider", -1, ConnectionRunAt.Server,this, string.Empty, "Provider Velvatix row", "Envoi de données au Consumer");
      RegisterInterface("CellConsumer", "ICellConsumer", -1, ConnectionRunAt.Server,this, string.Empty, "Customer Velvatix row", "Reseption de données");
    }
    public override ConnectionRunAt CanRunAt()
    {
      return ConnectionRunAt.Server;
    }
    public override void PartCommunicationConnect(string interfaceName, Microsoft.SharePoint.WebPartPages.WebPart connectedPart, string connectedInterfaceName, ConnectionRunAt runAt)
    {

      // Child controls are ensured first, so the user control exists before any connection data
      // flows.
      EnsureChildControls();

        if (interfaceName == "CellConsumer")
          ConnectionCount++;
    }

    public override void PartCommunicationInit()
    {
      if (ConnectionCount > 0 && CellConsumerInit != null)
      {
        CellConsumerInitEventArgs args = new CellConsumerInitEventArgs();
        args.FieldName = Field[0];
        args.FieldDisplayName = FieldDisplay[0];
        CellConsumerInit(this, args);
      }
      if (RowProviderInit != null)
      {
        RowProviderInitEventArgs args = new RowProviderInitEventArgs();
        args.FieldList = Field;
        args.FieldDisplayList = FieldDisplay;
        RowProviderInit(this, args);
      }
       

    }
    /// <summary>
    /// Gives the same init arguments that PartCommunicationInit raises, for the interface with the
    /// given name. Any other name yields null.
    /// </summary>
    public override InitEventArgs GetInitEventArgs(string interfaceName)
    {

      if (interfaceName == "CellConsumer")
      {
        EnsureChildControls();
        CellConsumerInitEventArgs args = new CellConsumerInitEventArgs();
        args.FieldName = Field[0];
        args.FieldDisplayName = FieldDisplay[0];
        return args;
      }
      else if (interfaceName == "RowProvider")
      {
        EnsureChildControls();
        RowProviderInitEventArgs args = new RowProviderInitEventArgs();
        args.FieldList = Field;
        args.FieldDisplayList = FieldDisplay;
        return args;
      }
      else
        return null;

    }
    public override void PartCommunicationMain()
    {
      if (RowReady != null)
      {
        RowReadyEventArgs args = new RowReadyEventArgs();
        // Always exactly one row. If CurrentRow is null, the array holds a single null element.
        args.Rows =new DataRow[]{CurrentRow};
        args.SelectionStatus = "Standard";
        RowReady(this, args);
      }

    }
    #endregion
  }

}
