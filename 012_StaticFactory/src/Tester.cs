/*
 * Checks that the static factory HashAlgorithm.Create maps names to expected concrete classes,
 * then hashes one fixed input with four algorithms and writes each digest as Base64 to debug
 * output.
 */
using System;
using System.Diagnostics;
using System.Security.Cryptography;

namespace StaticFactory {
	class Tester {
		
		
		[STAThread]
		static void Main(string[] args) {
			ICryptoTransform ct = HashAlgorithm.Create("SHA1");
			// Debug.Assert and Debug.WriteLine run only when DEBUG is defined, so release builds
			// skip these checks.
			Debug.Assert(ct.GetType().FullName == "System.Security.Cryptography.SHA1CryptoServiceProvider");
			
			ct = HashAlgorithm.Create("MD5");
			Debug.Assert(ct.GetType().FullName == "System.Security.Cryptography.MD5CryptoServiceProvider");
			 
			ct = HashAlgorithm.Create("SHA256");
			Debug.WriteLine(ct.GetType().FullName);
			Debug.Assert(ct.GetType().FullName == "System.Security.Cryptography.SHA256Managed");

			Main2();
		}

		static void Main2()  {
			// The literal must stay valid Base64, or FromBase64String throws.
			byte[] inputBytes = Convert.FromBase64String("FACTORIA");

			//here, we hash the input with a few known hash algorithm types and write out the result of each.
			foreach (string curHashType in new string[]{"SHA1", "SHA256", "MD5", "SHA512"})
			{
				HashAlgorithm hasher = HashAlgorithm.Create(curHashType);
				byte[] output = hasher.ComputeHash(inputBytes);
				string res = Convert.ToBase64String(output);
				System.Diagnostics.Debug.WriteLine(res);
				// Clear releases this pass's hasher, since each pass creates a new one.
				hasher.Clear();
			}
		}
	}
}
