/*
 * Declares two enums listing update choices and synchronisation targets, with no logic.
 */
using System.Data.SqlClient;

namespace DAL_NorreRa
{
    public enum ChoixMaj
    {
        ActionSAV,
        InfoClient
    }

    public enum ChoixSynchro
    {
        /// <summary>
        /// Members are numbered from zero in this order.
        /// </summary>
        Pieces, Produits, Demande_SAV, Action_SAV, SAV, Op_Usuelles, Clients, ProduitsInstalles
    }
}
