using System;
using System.Configuration;
using System.Data;
using System.Data.Common;
using Npgsql;

namespace DAL_NorreRa
{
	/// <summary>
	/// Lecture et mise à jour des données SAV dans la base PostgreSQL. La chaîne de connexion est
	/// le réglage ConnexionSAV de l'application. Le nom de chaque valeur de ChoixSynchro est celui
	/// de sa table.
	/// </summary>
	public class SAV_Data
	{
		// Colonne filtrée par le Guid, pour chaque mode ; null : la table entière.
		private static readonly string[] colonneFiltre = { "ID_Produit", "ID_Agence", null, null, null, null, "ID_Client", "ID_Client" };

		private NpgsqlConnection Connexion()
		{
			return new NpgsqlConnection(ConfigurationManager.AppSettings["ConnexionSAV"]);
		}

		public DS_SAV LireDonneesSAV(ChoixSynchro mode)
		{
			return LireDonneesSAV(mode, Guid.Empty);
		}

		/// <summary>
		/// Lit la table du mode, filtrée par g sauf si g est Guid.Empty. Les pièces d'un produit
		/// viennent avec la ligne de ce produit.
		/// </summary>
		public DS_SAV LireDonneesSAV(ChoixSynchro mode, Guid g)
		{
			DS_SAV ds = new DS_SAV();
			using (NpgsqlConnection cn = Connexion())
			{
				Lire(cn, ds, mode, g == Guid.Empty ? null : colonneFiltre[(int)mode], g);
				if (mode == ChoixSynchro.Pieces && g != Guid.Empty)
					Lire(cn, ds, ChoixSynchro.Produits, "ID_Produit", g);
			}
			return ds;
		}

		private void Lire(NpgsqlConnection cn, DS_SAV ds, ChoixSynchro table, string colonne, Guid g)
		{
			string sql = "SELECT * FROM \"" + table + "\"";
			if (colonne != null)
				sql += " WHERE \"" + colonne + "\" = @g";
			NpgsqlDataAdapter da = new NpgsqlDataAdapter(sql, cn);
			da.SelectCommand.Parameters.AddWithValue("g", g);
			da.Fill(ds, table.ToString());
		}

		/// <summary>
		/// Enregistre les lignes ajoutées, modifiées et supprimées de la table ; false si la base
		/// refuse.
		/// </summary>
		private bool Maj(DS_SAV ds, ChoixSynchro table)
		{
			try
			{
				using (NpgsqlConnection cn = Connexion())
				{
					NpgsqlDataAdapter da = new NpgsqlDataAdapter("SELECT * FROM \"" + table + "\"", cn);
					new NpgsqlCommandBuilder(da);
					da.Update(ds, table.ToString());
				}
				return true;
			}
			catch (DbException)
			{
				return false;
			}
			catch (DBConcurrencyException)
			{
				return false;
			}
		}

		public bool MajPieces(DS_SAV ds)
		{
			return Maj(ds, ChoixSynchro.Pieces);
		}

		public bool MajProduits(DS_SAV ds)
		{
			return Maj(ds, ChoixSynchro.Produits);
		}

		public bool MajSAV(DS_SAV ds)
		{
			return Maj(ds, ChoixSynchro.SAV);
		}

		public bool MajActionsSAV(DS_SAV ds)
		{
			return Maj(ds, ChoixSynchro.Action_SAV);
		}

		public bool MajOperationsUsuelles(DS_SAV ds)
		{
			return Maj(ds, ChoixSynchro.Op_Usuelles);
		}

		public bool MajClients(DS_SAV ds)
		{
			return Maj(ds, ChoixSynchro.Clients);
		}

		public bool MajProduitsInstalles(DS_SAV ds)
		{
			return Maj(ds, ChoixSynchro.ProduitsInstalles);
		}

		public bool MajDonneesSAV(DS_SAV ds, ChoixMaj mode)
		{
			if (mode == ChoixMaj.ActionSAV)
				return MajActionsSAV(ds);
			return MajClients(ds);
		}

		/// <summary>
		/// Écrit les informations du boîtier sur le produit installé qui le porte ; false si
		/// aucun produit installé n'a ce boîtier.
		/// </summary>
		public bool MajDonneesWifi(string id, string info)
		{
			using (NpgsqlConnection cn = Connexion())
			{
				NpgsqlCommand cmd = new NpgsqlCommand("UPDATE \"ProduitsInstalles\" SET \"InfoBoitier\" = @info WHERE \"ID_Boitier\" = @id", cn);
				cmd.Parameters.AddWithValue("info", info);
				cmd.Parameters.AddWithValue("id", id);
				cn.Open();
				return cmd.ExecuteNonQuery() > 0;
			}
		}
	}
}
