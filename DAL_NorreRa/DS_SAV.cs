/*
 * Builds an empty DataSet of eight tables. The constructor creates each table through Table, which
 * types its columns and makes the first column the primary key. Produits and Clients use nested
 * DataTable subclasses that produce typed rows, and ProduitsInstalles uses one that only names its
 * columns; the other tables are plain DataTables. The properties find tables by name, so each name
 * must match the one given at construction, and each cast works only because the constructor added
 * that subclass.
 */
using System;
using System.Data;

namespace DAL_NorreRa
{
	/// <summary>
	/// DataSet typé des données SAV : une table par valeur de ChoixSynchro, avec les colonnes de
	/// la base. Seules les tables et lignes que lisent les appelants sont typées.
	/// </summary>
	public class DS_SAV : DataSet
	{
		public DS_SAV()
		{
			DataSetName = "DS_SAV";
			Table(new DataTable("Pieces"), 2, "ID_Piece", "ID_Produit", "Nom");
			Table(new ProduitsDataTable(), 2, "ID_Produit", "ID_Agence", "Nom");
			Table(new DataTable("Demande_SAV"), 1, "ID_Demande", "Libelle");
			Table(new DataTable("Action_SAV"), 1, "ID_Action", "Libelle");
			Table(new DataTable("SAV"), 1, "ID_SAV", "Libelle");
			Table(new DataTable("Op_Usuelles"), 1, "ID_Operation", "Libelle");
			Table(new ClientsDataTable(), 1, "ID_Client", "RaisonSociale", "Adresse", "CP", "Ville");
			// With nbGuid 3, ID_ProduitInstalle, ID_Client and ID_Produit are Guid columns, while
			// NomPdtInstalle, ID_Boitier and InfoBoitier are strings, so a boitier id is text.
			Table(new ProduitsInstallesDataTable(), 3, "ID_ProduitInstalle", "ID_Client", "ID_Produit", "NomPdtInstalle", "ID_Boitier", "InfoBoitier");
		}

		/// <summary>
		/// Ajoute la table : les nbGuid premières colonnes sont des Guid (la clé en tête), les
		/// autres du texte.
		/// </summary>
		private void Table(DataTable table, int nbGuid, params string[] colonnes)
		{
			for (int i = 0; i < colonnes.Length; i++)
				table.Columns.Add(colonnes[i], i < nbGuid ? typeof(Guid) : typeof(string));
			// Only the first column forms the key, so Rows.Find takes a single Guid, and adding a
			// second row with the same first value throws ConstraintException.
			table.PrimaryKey = new DataColumn[] { table.Columns[0] };
			Tables.Add(table);
		}

		public DataTable Pieces
		{
			get { return Tables["Pieces"]; }
		}

		public ProduitsDataTable Produits
		{
			// The cast succeeds because the constructor registered a ProduitsDataTable under this
			// name.
			get { return (ProduitsDataTable)Tables["Produits"]; }
		}

		public ClientsDataTable Clients
		{
			get { return (ClientsDataTable)Tables["Clients"]; }
		}

		public ProduitsInstallesDataTable ProduitsInstalles
		{
			get { return (ProduitsInstallesDataTable)Tables["ProduitsInstalles"]; }
		}

		public class ProduitsDataTable : DataTable
		{
			public ProduitsDataTable() : base("Produits") { }

			public ProduitsRow this[int index]
			{
				get { return (ProduitsRow)Rows[index]; }
			}

			/// <summary>
			/// GetRowType and NewRowFromBuilder together make NewRow, Rows.Add and Fill create
			/// ProduitsRow objects, which the indexer's cast depends on.
			/// </summary>
			protected override Type GetRowType()
			{
				return typeof(ProduitsRow);
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new ProduitsRow(builder);
			}
		}

		public class ProduitsRow : DataRow
		{
			internal ProduitsRow(DataRowBuilder builder) : base(builder) { }

			public string Nom
			{
				// A DBNull Nom gives an empty string, not null, because DBNull.ToString returns an
				// empty string.
				get { return this["Nom"].ToString(); }
			}
		}

		public class ClientsDataTable : DataTable
		{
			public ClientsDataTable() : base("Clients") { }

			public ClientsRow this[int index]
			{
				get { return (ClientsRow)Rows[index]; }
			}

			protected override Type GetRowType()
			{
				return typeof(ClientsRow);
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new ClientsRow(builder);
			}
		}

		public class ClientsRow : DataRow
		{
			internal ClientsRow(DataRowBuilder builder) : base(builder) { }

			public string RaisonSociale
			{
				get { return this["RaisonSociale"].ToString(); }
			}

			public string Adresse
			{
				get { return this["Adresse"].ToString(); }
			}

			public string CP
			{
				get { return this["CP"].ToString(); }
			}

			public string Ville
			{
				get { return this["Ville"].ToString(); }
			}
		}

		public class ProduitsInstallesDataTable : DataTable
		{
			public ProduitsInstallesDataTable() : base("ProduitsInstalles") { }

			/// <summary>
			/// This table keeps the default DataRow type and only exposes two of its columns by
			/// name.
			/// </summary>
			public DataColumn ID_ProduitInstalleColumn
			{
				get { return Columns["ID_ProduitInstalle"]; }
			}

			public DataColumn NomPdtInstalleColumn
			{
				get { return Columns["NomPdtInstalle"]; }
			}
		}
	}
}
