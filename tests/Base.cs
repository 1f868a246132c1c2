using System;
using Npgsql;

/// <summary>
/// Accès direct à la base démarrée par serveurs.sh, pour les tables que le service n'écrit pas.
/// </summary>
static class Base
{
	public static void Executer(string sql, Guid id)
	{
		using (NpgsqlConnection cn = new NpgsqlConnection("Host=127.0.0.1;Port=5433;Database=sav;Username=postgres"))
		{
			NpgsqlCommand cmd = new NpgsqlCommand(sql, cn);
			cmd.Parameters.AddWithValue("id", id);
			cn.Open();
			cmd.ExecuteNonQuery();
		}
	}
}
