using System;
using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;

namespace Boitier
{
    public class TestBoitier
    {
        #region Variables

        string path = @"MyID.txt";

        #endregion
        #region Constructeur

        public TestBoitier()
        {
        }
        #endregion
        #region Fonctions

        #region Services Web

        [WebMethod(MessageName = "SetID")]
        public void SetId(string id)
        {
            string resultat = EcrireID(id);
            if (resultat != "OK") throw new Exception(resultat);
        }

        [WebMethod(MessageName = "GetInformation")]
        public string GetInformation(string id)
        {
            string s = "FALSE_ID";
            string delim = ";";

            s = LireId() + delim;
            s += "Ready" + delim;
            s += "4500" + delim;
            s += "10" + delim;
            s += "5" + delim;
            s += "28/11/2003" + delim;
            s += @"http://www.service-device.example/WS/WS_SAV.asmx";

            return s;
        }
        #endregion

        #region Outils
        private string EcrireID(string s)
        {
            try
            {
                if (System.IO.File.Exists(path)) System.IO.File.Delete(path);

                using (System.IO.StreamWriter objFichier = new System.IO.StreamWriter(path))
                {
                    objFichier.WriteLine(s);
                }
                return "OK";
            }
            catch (Exception ex)
            {
                return ex.Message;
            }

        }

        private string LireId()
        {
            string readText = "";
            if (System.IO.File.Exists(path))
            {
                using (System.IO.StreamReader objFichier = new System.IO.StreamReader(path))
                {
                    readText = objFichier.ReadLine();
                }
            }
            return readText;
        }
        #endregion

        #endregion
    }
}

namespace WS_NorreRa
{
    /// <summary>
    /// Description résumée de Global.
    /// </summary>
    public class Global : System.Web.HttpApplication
    {
        /// <summary>
        /// Variable de conception requise.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public Global()
        {
            InitializeComponent();
        }

        protected void Application_Start(Object sender, EventArgs e)
        {

        }

        protected void Session_Start(Object sender, EventArgs e)
        {

        }

        protected void Application_BeginRequest(Object sender, EventArgs e)
        {

        }

        protected void Application_EndRequest(Object sender, EventArgs e)
        {

        }

        protected void Application_AuthenticateRequest(Object sender, EventArgs e)
        {

        }

        protected void Application_Error(Object sender, EventArgs e)
        {

        }

        protected void Session_End(Object sender, EventArgs e)
        {

        }

        protected void Application_End(Object sender, EventArgs e)
        {

        }

        #region Code généré par le Concepteur de composants

        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }
}

namespace WS_NorreRa
{
    using System;
    using System.Data;
    using System.Web;
    using System.Web.Services;
    using DAL_NorreRa;

    [WebService(Namespace = "http://dpe_demo.com/webservices/")]
    public class WS_SAV : System.Web.Services.WebService
    {

        public WS_SAV()
        {
            //CODEGEN: Cet appel est requis par le Concepteur de services Web ASP.NET
            InitializeComponent();
        }

        #region Code généré par le Concepteur de composants            

        //REMARQUE : la procédure suivante est requise par le Concepteur de composants Web Services
        //Elle peut être modifiée en utilisant le Concepteur de composants Web Services. 
        //Ne la modifiez pas en utilisant l'éditeur de code.
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
        }

        /// <summary>
        /// Libérer les ressources utilisées.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Services Web SAV

        /// <summary>
        /// Retourne la liste des pièces par équipement.
        /// </summary>
        /// <param name="g">Identifiant d'un équipement.</param>
        /// <returns>Dataset des données.</returns>
        [WebMethod]
        public DS_SAV ListePieces(Guid g)
        {
            SAV_Data sav = new SAV_Data();
            DS_SAV ds = new DS_SAV();
            ds.Merge(sav.LireDonneesSAV(ChoixSynchro.Pieces, g));
            return ds;
        }

        /// <summary>
        /// Retourne la liste des produits contenu dans la base de données.
        /// </summary>
        /// <param name="g">Guid de l'agence.</param>
        /// <returns>Dataset des données.</returns>
        [WebMethod]
        public DS_SAV ListeProduits(Guid g)
        {
            SAV_Data sav = new SAV_Data();
            DS_SAV ds = new DS_SAV();
            ds.Merge(sav.LireDonneesSAV(ChoixSynchro.Produits, g));
            return ds;
        }

        /// <summary>
        /// retourne la liste des interventions.
        /// </summary>
        /// <returns>Dataset des données.</returns>
        [WebMethod]
        public DS_SAV ListeSAV()
        {
            SAV_Data sav = new SAV_Data();
            DS_SAV ds = new DS_SAV();
            ds.Merge(sav.LireDonneesSAV(ChoixSynchro.SAV));
            return ds;
        }

        /// <summary>
        /// Retourne les données de demande SAV.
        /// </summary>
        /// <returns>Dataset des données.</returns>
        [WebMethod]
        public DS_SAV ListeDemandeSAV()
        {
            SAV_Data sav = new SAV_Data();
            DS_SAV ds = new DS_SAV();
            ds.Merge(sav.LireDonneesSAV(ChoixSynchro.Demande_SAV));
            return ds;
        }

        /// <summary>
        /// Retourne les données des actions SAV.
        /// </summary>
        /// <returns>Dataset des données.</returns>
        [WebMethod]
        public DS_SAV ListeActionSAV()
        {
            SAV_Data sav = new SAV_Data();
            DS_SAV ds = new DS_SAV();
            ds.Merge(sav.LireDonneesSAV(ChoixSynchro.Action_SAV));
            return ds;
        }

        /// <summary>
        /// Retourne la liste des opérations usuelles.
        /// </summary>
        /// <returns>Dataset des données.</returns>
        [WebMethod]
        public DS_SAV ListeOperationUsuelles()
        {
            SAV_Data sav = new SAV_Data();
            DS_SAV ds = new DS_SAV();
            ds.Merge(sav.LireDonneesSAV(ChoixSynchro.Op_Usuelles));
            return ds;
        }

        /// <summary>
        /// Retourne la liste des clients.
        /// </summary>
        /// <returns>Dataset des données.</returns>
        [WebMethod]
        public DS_SAV ListeClients(Guid g)
        {
            SAV_Data sav = new SAV_Data();
            DS_SAV ds = new DS_SAV();
            ds.Merge(sav.LireDonneesSAV(ChoixSynchro.Clients, g));
            return ds;
        }

        /// <summary>
        /// Retourne la liste des produitsInstalles.
        /// </summary>
        /// <returns>Dataset des données.</returns>
        [WebMethod]
        public DS_SAV ListeProduitsInstalles(Guid g)
        {
            SAV_Data sav = new SAV_Data();
            DS_SAV ds = new DS_SAV();
            ds.Merge(sav.LireDonneesSAV(ChoixSynchro.ProduitsInstalles, g));
            return ds;
        }
        #endregion

        #region Mise à jour.

        /// <summary>
        /// Mise à jour des pièces.
        /// </summary>
        /// <param name="ds">Dataset des données.</param>
        /// <returns>Booléen.</returns>
        [WebMethod]
        public bool MajPieces(DS_SAV ds)
        {
            SAV_Data sav = new SAV_Data();
            return sav.MajPieces(ds);
        }

        /// <summary>
        /// Mise à jour du référentiel produit.
        /// </summary>
        /// <param name="ds">Dataset des données à mettre à jour.</param>
        /// <returns>Booléen</returns>
        [WebMethod]
        public bool MajProduits(DS_SAV ds)
        {
            SAV_Data sav = new SAV_Data();
            return sav.MajProduits(ds);
        }

        /// <summary>
        /// Mise à jour des interventions.
        /// </summary>
        /// <param name="ds">Dataset des données du SAV.</param>
        /// <returns>Booléen</returns>
        [WebMethod]
        public bool MajSAV(DS_SAV ds)
        {
            SAV_Data sav = new SAV_Data();
            return sav.MajSAV(ds);
        }

        /// <summary>
        /// Mise à jour des actions.
        /// </summary>
        /// <param name="ds">Dataset des données d'actions.</param>
        /// <returns>Booléen</returns>
        [WebMethod]
        public bool MajActionSAV(DS_SAV ds)
        {
            SAV_Data sav = new SAV_Data();
            return sav.MajActionsSAV(ds);
        }

        /// <summary>
        /// Mise à jour des opérations usuelles.
        /// </summary>
        /// <param name="ds">Dataset des données d'opération usuelles.</param>
        /// <returns>Booléen</returns>
        [WebMethod]
        public bool MajOperationsUsuelles(DS_SAV ds)
        {
            SAV_Data sav = new SAV_Data();
            return sav.MajOperationsUsuelles(ds);
        }

        /// <summary>
        /// Mise à jour des clients.
        /// </summary>
        /// <param name="ds">Dataset des données clients.</param>
        /// <returns>Booléen</returns>
        [WebMethod]
        public bool MajClients(DS_SAV ds)
        {
            SAV_Data sav = new SAV_Data();
            return sav.MajClients(ds);
        }

        /// <summary>
        /// Mise à jour des produits installés.
        /// </summary>
        /// <param name="ds">Dataset des données.</param>
        /// <returns>Booléen</returns>
        [WebMethod]
        public bool MajProduitsInstalles(DS_SAV ds)
        {
            SAV_Data sav = new SAV_Data();
            return sav.MajProduitsInstalles(ds);
        }
        #endregion

        #region Services Web SAV génériques
        /// <summary>
        /// Retourne les données SAV. 0=pièces, 1=produits, 2=demande, 3=action, 4=interventions, 5=opérations usuelles.
        /// </summary>
        /// <param name="mode">Type de données à lire.</param>
        /// <returns>Dataset des données.</returns>
        [WebMethod]
        public DS_SAV LireDonneesSAV(int mode)
        {
            DS_SAV ds = new DS_SAV();
            SAV_Data dta = new SAV_Data();
            switch ((ChoixSynchro)mode)
            {
                case ChoixSynchro.Pieces:
                    ds.Merge(dta.LireDonneesSAV(ChoixSynchro.Pieces));
                    break;
                case ChoixSynchro.Produits:
                    ds.Merge(dta.LireDonneesSAV(ChoixSynchro.Produits));
                    break;
                case ChoixSynchro.Demande_SAV:
                    ds.Merge(dta.LireDonneesSAV(ChoixSynchro.Demande_SAV));
                    break;
                case ChoixSynchro.Action_SAV:
                    ds.Merge(dta.LireDonneesSAV(ChoixSynchro.Action_SAV));
                    break;
                case ChoixSynchro.Op_Usuelles:
                    ds.Merge(dta.LireDonneesSAV(ChoixSynchro.Op_Usuelles));
                    break;
                case ChoixSynchro.SAV:
                    ds.Merge(dta.LireDonneesSAV(ChoixSynchro.SAV));
                    break;
            }
            return ds;
        }

        /// <summary>
        /// Mise à jour de la base de données.
        /// </summary>
        /// <param name="ds">Dataset des données.</param>
        /// <param name="mode">Mode de mise à jour</param>
        /// <returns>Booléen de mise à jour.</returns>
        [WebMethod]
        public bool MajDonnesSAV(DataSet ds, ChoixMaj mode)
        {
            SAV_Data sav = new SAV_Data();
            DS_SAV mds = ds as DS_SAV;
            if (mds == null && ds != null)
            {
                mds = new DS_SAV();
                mds.Merge(ds);
            }
            return sav.MajDonneesSAV(mds, mode);
        }

        /// <summary>
        /// Mets à jour les données du boitier.
        /// </summary>
        /// <param name="id">Identifiant du boitier</param>
        /// <param name="info">Informations diverses du boitier.</param>
        /// <returns>Réponse OK ou pas.</returns>
        [WebMethod]
        public bool MajInfoBoitier(string id, string info)
        {
            SAV_Data sav = new SAV_Data();
            return sav.MajDonneesWifi(id, info);
        }
        #endregion
    }
}
