/*
 * Computes MD5 digests: text is UTF-8 encoded, hashed by the byte overload, and returned as hex.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace Com.Altatro.SecurityUtil {
	public sealed class MD5EncryptService {
		private MD5EncryptService() {
		}

		public static String Encrypt(String src) {
			byte[] bs = Encoding.UTF8.GetBytes(src);
			bs = MD5EncryptService.Encrypt(bs);

			// BitConverter gives uppercase hex pairs joined by dashes, such as "0A-1B-...".
			return System.BitConverter.ToString(bs);
		}

		public static byte[] Encrypt(byte[] src) {
			using (System.Security.Cryptography.MD5CryptoServiceProvider md5Hasher = new MD5CryptoServiceProvider()) {
				return md5Hasher.ComputeHash(src);
			}
		}
	}
}
