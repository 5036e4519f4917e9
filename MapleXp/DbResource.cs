using System;
using System.IO;
using Mono.Data.Sqlite;

namespace MapleXp
{
	/// <summary>
	/// Serves the bundled empty database: a SQLite file built from the schema script embedded in
	/// the assembly (manifest resource "MapleXp.EmptyDb.sql").
	/// </summary>
	public sealed class DbResource
	{
		private DbResource()
		{
		}

		/// <summary>The content of an empty database file, with the schema and nothing else.</summary>
		public static Stream GetDbResource()
		{
			string script;
			using ( StreamReader streamReader = new StreamReader( typeof(DbResource).Assembly.GetManifestResourceStream( "MapleXp.EmptyDb.sql" ) ) )
				script = streamReader.ReadToEnd();

			string path = Path.GetTempFileName();
			try
			{
				SqliteConnectionStringBuilder builder = new SqliteConnectionStringBuilder();
				builder.DataSource = path;
				using ( SqliteConnection connection = new SqliteConnection( builder.ConnectionString ) )
				{
					connection.Open();
					using ( SqliteCommand command = connection.CreateCommand() )
					{
						command.CommandText = script;
						command.ExecuteNonQuery();
					}
				}
				return new MemoryStream( File.ReadAllBytes( path ) );
			}
			finally
			{
				File.Delete( path );
			}
		}
	}
}
