using System;
using System.Security.Cryptography;
using System.Text;

/// <summary>
/// Symmetric text encryption (AES-CBC; the key is derived from the password with PBKDF2 and a
/// random salt). The result is base64 of salt + IV + cipher text.
/// </summary>
public static class EncDec
{
	static Aes create(string pass, byte[] salt)
	{
		Aes aes = Aes.Create();
		aes.Key = Rfc2898DeriveBytes.Pbkdf2(pass, salt, 10000, HashAlgorithmName.SHA256, 32);
		return aes;
	}

	public static string Encrypt(string text, string pass)
	{
		byte[] salt = RandomNumberGenerator.GetBytes(16);
		using (Aes aes = create(pass, salt))
		{
			byte[] iv = aes.IV;
			byte[] data = aes.EncryptCbc(Encoding.UTF8.GetBytes(text), iv);
			byte[] all = new byte[32 + data.Length];
			salt.CopyTo(all, 0);
			iv.CopyTo(all, 16);
			data.CopyTo(all, 32);
			return Convert.ToBase64String(all);
		}
	}

	public static string Decrypt(string text, string pass)
	{
		byte[] all = Convert.FromBase64String(text);
		using (Aes aes = create(pass, all[0..16]))
			return Encoding.UTF8.GetString(aes.DecryptCbc(all.AsSpan(32), all.AsSpan(16, 16)));
	}
}
