/*
 * Builds random alphanumeric strings from one shared cryptographic generator, drawing character
 * codes by rejection sampling and optionally putting a separator between fixed-size groups.
 */
using System;
using System.Security.Cryptography;

namespace Com.Altatro.SecurityUtil {
	public sealed class RandomValueService {
		private static readonly RandomNumberGenerator g_random = RandomNumberGenerator.Create();

		private static int NextInt(int minValue, int maxValue) {
			uint range = (uint)(maxValue - minValue);
			// Draws at or above limit are redrawn so every result in the range is equally likely;
			// range 75 gives limit uint.MaxValue - 45.
			uint limit = uint.MaxValue - (uint.MaxValue % range);
			byte[] buffer = new byte[4];
			uint value;

			do {
				g_random.GetBytes(buffer);
				value = BitConverter.ToUInt32(buffer, 0);
			} while(value >= limit);

			return minValue + (int)(value % range);
		}

		public static string GetRandomString(int length, bool startWithWord, int groupSize, string separator) {
			String str = "";

			for(int nI = 0; nI < length;) {
				int nChar = NextInt(48, 123);

				// Codes 48 to 122 run from '0' to 'z'; punctuation codes between them are redrawn
				// without advancing nI.
				if((nChar >= 58 && nChar <= 64) || (nChar >= 91 && nChar <= 96)) {
					continue;
				}

				if(startWithWord && nI == 0 && nChar >= 48 && nChar <= 57) {
					continue;
				}

				if(groupSize != -1 && groupSize != 0) {
					// With groupSize 4 or -4, the separator goes before characters 4, 8 and so on.
					if(nI != 0 && nI % Math.Abs(groupSize) == 0) {
						str += separator;
					}
				}

				str += (char)nChar;
				++nI;
			}

			return str;
		}
	}
}
