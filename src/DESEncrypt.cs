using System.Text;
using System.IO;
using System.Security.Cryptography;

public class DESEncrypt
{
	private DESCryptoServiceProvider des = null;
	private ICryptoTransform encrpty = null;
	private ICryptoTransform decrypt = null;

	public DESEncrypt(string key, string iv)
	{
		des = new DESCryptoServiceProvider();
		des.Key = System.Text.Encoding.ASCII.GetBytes(key);
		des.IV = System.Text.Encoding.ASCII.GetBytes(iv);
		encrpty = des.CreateEncryptor();
		decrypt = des.CreateDecryptor();
	}

	/// <summary>
	/// Encrypt
	/// </summary>
	/// <param name="inputByteArray">Array of bytes to encrypt</param>
	/// <param name="ms">MemoryStream</param>
	public void Encrypt(byte[] inputByteArray, Stream ms)
	{
		CryptoStream cs = new CryptoStream(ms, encrpty, CryptoStreamMode.Write);
		cs.Write(inputByteArray, 0, inputByteArray.Length);
		cs.FlushFinalBlock();
	}

	public void EncryptMS(byte[] inputByteArray, MemoryStream ms)
	{
		ms.SetLength(0);
		ms.Seek(0, SeekOrigin.Begin);
		Encrypt(inputByteArray, ms);
	}

	/// <summary>
	/// Decrypt
	/// </summary>
	/// <param name="inputByteArray">encrypted Array of bytes to be decrypted</param>
	/// <param name="ms">MemoryStream</param>
	public void Decrypt(byte[] inputByteArray, Stream ms)
	{
		CryptoStream cs = new CryptoStream(ms, decrypt, CryptoStreamMode.Write);
		cs.Write(inputByteArray, 0, inputByteArray.Length);
		cs.FlushFinalBlock();
	}

	public void DecryptMS(byte[] inputByteArray, MemoryStream ms)
	{
		ms.SetLength(0);
		ms.Seek(0, SeekOrigin.Begin);
		Decrypt(inputByteArray, ms);
	}

	public void Dipsose()
	{
		if (des != null)
		{
			des.Dispose();
			encrpty.Dispose();
			decrypt.Dispose();
			des = null;
			encrpty = null;
			decrypt = null;
		}
	}
}
