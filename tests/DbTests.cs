using System;
using System.IO;
using System.IO.Compression;
using System.Text;
using DB;
using UnityEngine;
using Xunit;

namespace GameTests
{
	public class DbTests
	{
		// A fresh data folder and a wiped local account: the next loadGame starts afresh.
		static string Fresh()
		{
			string dir = Path.Combine(Path.GetTempPath(), "petgame-db-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			Environment.SetEnvironmentVariable("PETGAME_DATA", dir);
			Host.Reset();
			DAO.clearDatabase();
			return dir;
		}

		// Loads the given folder again from disk (wiping memory in another folder first).
		static void Reload(string dir)
		{
			Fresh();
			Environment.SetEnvironmentVariable("PETGAME_DATA", dir);
			Host.Reset();
			DAO.loadGame(null);
		}

		[Fact]
		public void SaveThenLoadRestoresThePlayersTables()
		{
			string dir = Fresh();
			DAO.loadGame(null);
			Assert.Empty(DAO.accounts.fill());
			Assert.Equal(1, DAO.account_progress.getByid("ap_next_chest").value);
			DAO.account_progress.getByid("ap_next_chest").value = 2;
			DAO.account_progress.setDefaultValue("ap_test", 7);
			DAO.saveGame();

			Reload(dir);
			Assert.Equal(2, DAO.account_progress.getByid("ap_next_chest").value);
			Assert.Equal(7, DAO.account_progress.getByid("ap_test").value);
		}

		[Fact]
		public void CloudSaveReplacesThePlayersTables()
		{
			string dir = Fresh();
			DAO.loadGame(null);
			string json = "{\"accounts\":[{\"id\":5,\"nickname\":\"cloud\"}],\"account_progress\":[{\"id\":\"ap_next_chest\",\"value\":3}]}";
			MemoryStream ms = new MemoryStream();
			using (GZipStream gz = new GZipStream(ms, CompressionMode.Compress))
				gz.Write(Encoding.UTF8.GetBytes(json));
			DAO.setCloudSave(Convert.ToBase64String(ms.ToArray()), 5);

			Reload(dir);
			Assert.Equal("cloud", DAO.accounts.userAccount.nickname);
			Assert.Single(DAO.accounts.fill());
			Assert.Equal(3, DAO.account_progress.getByid("ap_next_chest").value);
			Assert.Null(DAO.account_progress.getByid("ap_inventory_slots"));
		}

		[Fact]
		public void StaticTablesRefuseWrites()
		{
			Fresh();
			DAO.loadGame(null);
			Cgame_balance gb = DAO.game_balance.getByid("gb_evolve_2");
			Assert.Throws<ArgumentException>(() => gb.value = 1);
			Assert.Throws<ArgumentException>(() => DAO.youtuber_list.fill()[0].name = "x");
			Assert.Throws<ArgumentException>(() => new Cyoutuber_list().id = 9);
		}

		[Fact]
		public void DownloadedStaticDataIsStoredEncryptedAndReloads()
		{
			string dir = Fresh();
			DAO.loadGame(null);
			StringBuilder rows = new StringBuilder("{\"id\":\"gb_evolve_2\",\"value\":7}");
			foreach (string k in new[] { "base", "exponent", "multiplier", "total_actions", "actions_multiplier", "actions_exponent" })
				rows.Append(",{\"id\":\"gb_experience_" + k + "\",\"value\":100}");
			string json = "{\"game_balance\":[" + rows + "]}";
			File.WriteAllText(DAO.path_est, EncDec.Encrypt(json, DAO.DataPassCrypt));
			DAO.realoadStaticData();
			Assert.DoesNotContain("gb_evolve_2", File.ReadAllText(DAO.path_est));
			Assert.Equal(7, DAO.game_balance.gb_evolve_2.value);
			Assert.Null(DAO.youtuber_list.getByid(2));
			Assert.Throws<ArgumentException>(() => DAO.game_balance.gb_evolve_2.value = 1);

			Reload(dir);
			Assert.Equal(7, DAO.game_balance.gb_evolve_2.value);
		}
	}
}
