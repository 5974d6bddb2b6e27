// Stand-in for the maker's command library, which can't be had: a small signature check of its own.
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace HPSACommand;

public static class Validation
{
	/// <summary>
	/// True only when the file's Authenticode signer chains to a trusted root and is named HP Inc.
	/// An unsigned file gives false.
	/// </summary>
	public static bool VerifyHPSignature(string path)
	{
		try
		{
			var signer = new X509Certificate2(X509Certificate.CreateFromSignedFile(path));
			return new X509Chain().Build(signer) && signer.GetNameInfo(X509NameType.SimpleName, false) == "HP Inc.";
		}
		catch (CryptographicException)
		{
			return false;
		}
	}
}
